namespace Zip
{
    /// <summary>
    /// Declares two delegates: one returns a java.util.Enumeration, the other tests a ZipEntry and
    /// returns a bool.
    /// </summary>
    public delegate java.util.Enumeration EnumerationMethod();

    public delegate bool FilterEntryMethod(java.util.zip.ZipEntry e);
}
