/*
 * Joins values into one string with the separator between them, so {1,2,3} with "," gives "1,2,3".
 */
using System.Text;

public class Array_Extended
{
    public Array_Extended()
    {
    }

    public static string implode(int[] pieces, string glue)
    {
        StringBuilder sb = new StringBuilder(255);

        foreach (int piece in pieces)
        {
            sb.Append(piece);
            sb.Append(glue);
        }

        // Each piece is followed by glue, so the last glue.Length characters are cut off; an empty
        // array leaves the builder empty and returns an empty string.
        return sb.Length == 0 ? string.Empty : sb.ToString().Substring(0, sb.Length - glue.Length);
    }

    public static string implode(string[] pieces, string glue)
    {
        StringBuilder sb = new StringBuilder(255);

        foreach (string piece in pieces)
        {
            sb.Append(piece);
            sb.Append(glue);
        }
        
        return sb.Length == 0 ? string.Empty : sb.ToString().Substring(0, sb.Length - glue.Length);
    }
}
