// Stand-in for the J# class library's java.util.zip, java.io and java.util.Enumeration
// (vjslib, not served by any registry): the Java-style streams and zip classes that
// Zip.ZipUtils uses, with the zip work handed to System.IO.Compression.ZipArchive.
// Only names that do not clash with System.IO are defined (no File, Path, IOException...).
using System;
using System.Collections.Generic;
using System.IO.Compression;

namespace java.util
{
    public interface Enumeration
    {
        bool hasMoreElements();
        object nextElement();
    }
}

namespace java.io
{
    // A stream of bytes to read; read() gives -1 at the end, like Java.
    public class InputStream
    {
        internal System.IO.Stream stream;

        internal InputStream(System.IO.Stream stream)
        {
            this.stream = stream;
        }

        public virtual int read(sbyte[] b, int off, int len)
        {
            if (stream == null)
            {
                throw new System.IO.IOException("Stream closed");
            }
            if (len == 0)
            {
                return 0;
            }
            byte[] buf = new byte[len];
            int n = stream.Read(buf, 0, len);
            if (n <= 0)
            {
                return -1;
            }
            Buffer.BlockCopy(buf, 0, b, off, n);
            return n;
        }

        // Bytes that can be read without waiting (what is left of a file, 0 when unknown).
        public virtual int available()
        {
            if (stream == null || !stream.CanSeek)
            {
                return 0;
            }
            return (int)Math.Min(int.MaxValue, Math.Max(0, stream.Length - stream.Position));
        }

        public virtual void close()
        {
            if (stream != null)
            {
                stream.Dispose();
                stream = null;
            }
        }
    }

    public class FileInputStream : InputStream
    {
        /// <summary>
        /// A missing or unreadable file throws System.IO exceptions such as
        /// System.IO.FileNotFoundException here, where Java throws java.io.FileNotFoundException.
        /// </summary>
        public FileInputStream(string name)
            : base(System.IO.File.OpenRead(name))
        {
        }
    }

    // A stream of bytes to write; flush() after close() does nothing.
    public class OutputStream
    {
        internal System.IO.Stream stream;

        internal OutputStream(System.IO.Stream stream)
        {
            this.stream = stream;
        }

        public virtual void write(sbyte[] b, int off, int len)
        {
            if (stream == null)
            {
                throw new System.IO.IOException("Stream closed");
            }
            byte[] buf = new byte[len];
            Buffer.BlockCopy(b, off, buf, 0, len);
            stream.Write(buf, 0, len);
        }

        public virtual void flush()
        {
            if (stream != null)
            {
                stream.Flush();
            }
        }

        public virtual void close()
        {
            if (stream != null)
            {
                stream.Dispose();
                stream = null;
            }
        }
    }

    public class FileOutputStream : OutputStream
    {
        public FileOutputStream(string name)
            : base(System.IO.File.Create(name))
        {
        }
    }

    // Reads characters from a byte stream. The charset is ISO-8859-1, one character per
    // byte, so that copying through a reader and writer keeps binary files intact.
    public class InputStreamReader
    {
        private InputStream input;
        private readonly sbyte[] buf = new sbyte[8192];
        private int pos;
        private int len;

        /// <summary>
        /// The charset here is always ISO-8859-1, unlike Java, where this one-argument constructor
        /// uses the platform default charset.
        /// </summary>
        public InputStreamReader(InputStream input)
        {
            this.input = input;
        }

        // The next character, or -1 at the end.
        public int read()
        {
            if (pos >= len)
            {
                len = input.read(buf, 0, buf.Length);
                pos = 0;
                if (len <= 0)
                {
                    len = 0;
                    return -1;
                }
            }
            return (byte)buf[pos++];
        }

        // True when a character can be read without waiting.
        public bool ready()
        {
            return pos < len || input.available() > 0;
        }

        public void close()
        {
            input.close();
        }
    }

    // Writes characters to a byte stream as ISO-8859-1 (see InputStreamReader);
    // characters outside it are written as '?'.
    public class OutputStreamWriter
    {
        private OutputStream output;
        private readonly sbyte[] buf = new sbyte[8192];
        private int len;

        /// <summary>
        /// The charset is fixed here as well, where Java's one-argument constructor uses the
        /// platform default charset.
        /// </summary>
        public OutputStreamWriter(OutputStream output)
        {
            this.output = output;
        }

        public void write(int c)
        {
            if (len == buf.Length)
            {
                writeBuffer();
            }
            c &= 0xFFFF;
            buf[len++] = (sbyte)(byte)(c > 0xFF ? '?' : c);
        }

        public void flush()
        {
            writeBuffer();
            output.flush();
        }

        public void close()
        {
            flush();
            output.close();
        }

        private void writeBuffer()
        {
            if (len > 0)
            {
                output.write(buf, 0, len);
                len = 0;
            }
        }
    }
}

namespace java.util.zip
{
    public class ZipEntry
    {
        private const int STORED = 0;

        private readonly string name;
        private int method = -1;
        internal ZipArchiveEntry archiveEntry;

        public ZipEntry(string name)
        {
            // A null name throws ArgumentNullException here, where Java throws
            // NullPointerException.
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            this.name = name;
        }

        public string getName()
        {
            return name;
        }

        public bool isDirectory()
        {
            return name.EndsWith("/");
        }

        // 8 = deflated, 0 = stored.
        public void setMethod(int method)
        {
            // An invalid method throws ArgumentException here, where Java throws
            // IllegalArgumentException.
            if (method != 8 && method != STORED)
            {
                throw new ArgumentException("invalid compression method");
            }
            this.method = method;
        }

        internal CompressionLevel level
        {
            get { return method == STORED ? CompressionLevel.NoCompression : CompressionLevel.Optimal; }
        }
    }

    // A zip file opened for reading.
    public class ZipFile
    {
        private ZipArchive archive;

        public ZipFile(string name)
        {
            // A file that is not a zip throws InvalidDataException from ZipArchive here, where
            // Java throws ZipException.
            archive = new ZipArchive(System.IO.File.OpenRead(name), ZipArchiveMode.Read);
        }

        public java.util.Enumeration entries()
        {
            // After close() the archive is null, so entries() and getInputStream throw
            // NullReferenceException here, where Java throws IllegalStateException.
            List<object> list = new List<object>();
            foreach (ZipArchiveEntry e in archive.Entries)
            {
                ZipEntry entry = new ZipEntry(e.FullName);
                entry.archiveEntry = e;
                list.Add(entry);
            }
            return new ListEnumeration(list);
        }

        public java.io.InputStream getInputStream(ZipEntry entry)
        {
            ZipArchiveEntry e = entry.archiveEntry != null && entry.archiveEntry.Archive == archive
                ? entry.archiveEntry
                : archive.GetEntry(entry.getName());
            if (e == null)
            {
                return null;
            }
            return new EntryInputStream(e.Open());
        }

        public void close()
        {
            if (archive != null)
            {
                archive.Dispose();
                archive = null;
            }
        }

        private class EntryInputStream : java.io.InputStream
        {
            public EntryInputStream(System.IO.Stream s)
                : base(s)
            {
            }
        }

        private class ListEnumeration : java.util.Enumeration
        {
            private readonly List<object> items;
            private int next;

            public ListEnumeration(List<object> items)
            {
                this.items = items;
            }

            public bool hasMoreElements()
            {
                return next < items.Count;
            }

            public object nextElement()
            {
                if (next >= items.Count)
                {
                    throw new InvalidOperationException("no more elements");
                }
                return items[next++];
            }
        }
    }

    // Writes a zip file entry by entry into another output stream;
    // close() finishes the zip and closes that stream.
    public class ZipOutputStream : java.io.OutputStream
    {
        private java.io.OutputStream output;
        private ZipArchive archive;

        public ZipOutputStream(java.io.OutputStream output)
            : base(null)
        {
            if (output.stream == null)
            {
                throw new System.IO.IOException("Stream closed");
            }
            this.output = output;
            archive = new ZipArchive(output.stream, ZipArchiveMode.Create, true);
        }

        public void putNextEntry(ZipEntry entry)
        {
            if (archive == null)
            {
                throw new System.IO.IOException("Stream closed");
            }
            closeEntry();
            // Unlike Java, a STORED entry needs no size or CRC set beforehand, and a name already
            // written is accepted again; Java's putNextEntry throws ZipException in both cases.
            stream = archive.CreateEntry(entry.getName(), entry.level).Open();
        }

        public void closeEntry()
        {
            if (stream != null)
            {
                stream.Dispose();
                stream = null;
            }
        }

        public override void write(sbyte[] b, int off, int len)
        {
            if (stream == null)
            {
                throw new System.IO.IOException(archive == null ? "Stream closed" : "no current ZIP entry");
            }
            base.write(b, off, len);
        }

        public override void close()
        {
            if (archive == null)
            {
                return;
            }
            closeEntry();
            archive.Dispose();
            archive = null;
            output.close();
        }
    }
}
