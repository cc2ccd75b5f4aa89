// Stand-in for the Conversive PHP Serialization Library (not served by any registry):
// reads and writes values in the format of PHP's serialize()/unserialize(), so that
// session files, option files and settings written by the PHP side can be shared.
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace Conversive.PHPSerializationLibrary
{
    public class Serializer
    {
        public Serializer()
        {
        }

        // ---- writing ----

        public string Serialize(object value)
        {
            StringBuilder sb = new StringBuilder();
            writeValue(sb, value);
            return sb.ToString();
        }

        private void writeValue(StringBuilder sb, object value)
        {
            if (value == null || value is DBNull)
            {
                sb.Append("N;");
                return;
            }
            if (value is string || value is char)
            {
                writeString(sb, value.ToString());
                return;
            }
            if (value is IDictionary)
            {
                IDictionary dict = (IDictionary)value;
                sb.Append("a:").Append(dict.Count).Append(":{");
                foreach (DictionaryEntry entry in dict)
                {
                    writeKey(sb, entry.Key);
                    writeValue(sb, entry.Value);
                }
                sb.Append("}");
                return;
            }
            if (value is ICollection)
            {
                ICollection list = (ICollection)value;
                sb.Append("a:").Append(list.Count).Append(":{");
                int i = 0;
                foreach (object item in list)
                {
                    sb.Append("i:").Append(i++).Append(";");
                    writeValue(sb, item);
                }
                sb.Append("}");
                return;
            }

            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Boolean:
                    sb.Append((bool)value ? "b:1;" : "b:0;");
                    return;
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    sb.Append("i:").Append(Convert.ToString(Convert.ToDecimal(value), CultureInfo.InvariantCulture)).Append(";");
                    return;
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    sb.Append("d:").Append(formatDouble(Convert.ToDouble(value, CultureInfo.InvariantCulture))).Append(";");
                    return;
            }

            // Anything else (dates, guids, ...) goes over as its text.
            writeString(sb, Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        private void writeKey(StringBuilder sb, object key)
        {
            if (key is int || key is long || key is short || key is byte)
            {
                sb.Append("i:").Append(Convert.ToInt64(key)).Append(";");
            }
            else
            {
                writeString(sb, Convert.ToString(key, CultureInfo.InvariantCulture));
            }
        }

        private void writeString(StringBuilder sb, string s)
        {
            sb.Append("s:").Append(Encoding.UTF8.GetByteCount(s)).Append(":\"").Append(s).Append("\";");
        }

        private string formatDouble(double d)
        {
            if (double.IsNaN(d)) return "NAN";
            if (double.IsPositiveInfinity(d)) return "INF";
            if (double.IsNegativeInfinity(d)) return "-INF";
            return d.ToString("R", CultureInfo.InvariantCulture);
        }

        // ---- reading ----
        // The text is read as UTF-8 bytes, because the length of an s: value counts bytes.
        // Input that is not in the format gives null, as unserialize() gives false in PHP.

        private byte[] data;
        private int pos;

        public object Deserialize(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            data = Encoding.UTF8.GetBytes(text);
            pos = 0;
            try
            {
                return readValue();
            }
            catch (FormatException)
            {
                return null;
            }
            finally
            {
                data = null;
            }
        }

        private object readValue()
        {
            char type = nextChar();
            if (type == 'N')
            {
                expect(';');
                return null;
            }
            expect(':');
            switch (type)
            {
                case 'b':
                    string b = readUntil(';');
                    if (b != "0" && b != "1") throw new FormatException("bad bool " + b);
                    return b == "1";
                case 'i':
                    return parseInteger(readUntil(';'));
                case 'd':
                    return parseDouble(readUntil(';'));
                case 's':
                    return readString();
                case 'a':
                    return readArray();
                default:
                    throw new FormatException("unknown type " + type);
            }
        }

        private string readString()
        {
            int length = parseLength(readUntil(':'));
            expect('"');
            if (pos + length > data.Length) throw new FormatException("string runs past the end");
            string s = Encoding.UTF8.GetString(data, pos, length);
            pos += length;
            expect('"');
            expect(';');
            return s;
        }

        private object readArray()
        {
            int count = parseLength(readUntil(':'));
            expect('{');
            ArrayList keys = new ArrayList(count);
            ArrayList values = new ArrayList(count);
            bool isList = true;
            for (int i = 0; i < count; i++)
            {
                object key = readValue();
                if (!(key is int || key is long || key is string)) throw new FormatException("bad array key");
                if (!(key is int) || (int)key != i) isList = false;
                keys.Add(key);
                values.Add(readValue());
            }
            expect('}');

            if (isList)
            {
                return values;
            }
            Hashtable table = new Hashtable(count);
            for (int i = 0; i < count; i++)
            {
                table[keys[i]] = values[i];
            }
            return table;
        }

        private object parseInteger(string s)
        {
            long l;
            if (!long.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l))
                throw new FormatException("bad integer " + s);
            if (l >= int.MinValue && l <= int.MaxValue) return (int)l;
            return l;
        }

        private double parseDouble(string s)
        {
            if (s == "NAN") return double.NaN;
            if (s == "INF") return double.PositiveInfinity;
            if (s == "-INF") return double.NegativeInfinity;
            double d;
            if (!double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                throw new FormatException("bad double " + s);
            return d;
        }

        private int parseLength(string s)
        {
            int n;
            if (!int.TryParse(s, NumberStyles.None, CultureInfo.InvariantCulture, out n))
                throw new FormatException("bad length " + s);
            return n;
        }

        private char nextChar()
        {
            if (pos >= data.Length) throw new FormatException("unexpected end");
            return (char)data[pos++];
        }

        private void expect(char c)
        {
            if (nextChar() != c) throw new FormatException("expected " + c + " at " + (pos - 1));
        }

        // Returns the ASCII text up to the stop character and steps past it.
        private string readUntil(char stop)
        {
            int start = pos;
            while (pos < data.Length && data[pos] != stop) pos++;
            if (pos >= data.Length) throw new FormatException("missing " + stop);
            string s = Encoding.ASCII.GetString(data, start, pos - start);
            pos++;
            return s;
        }
    }
}
