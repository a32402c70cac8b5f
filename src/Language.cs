namespace DataWipe
{
    /// <summary>
    /// The hidden-string lookup. Nothing is decoded: the id is returned as text, as the other
    /// hidden strings of the program read.
    /// </summary>
    internal static class Language
    {
        public static string Read(int id)
        {
            return id.ToString();
        }
    }
}
