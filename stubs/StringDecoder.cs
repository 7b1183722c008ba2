// Stand-in for the program's hidden string table. It decodes nothing: each string's number is
// given back as its text, so that the callers (AesCipher) run.
internal static class StringDecoder
{
    public static string bu(int id)
    {
        return id.ToString();
    }
}
