// Stand-in for the program's hidden file-name strings (Z_STRING.s_*): their data is not in the
// tree. Each property returns its own key name; no table, no plain text.
public static class Z_STRING
{
    public static string s_SolviTecLast10ConnectedPrinters => nameof(s_SolviTecLast10ConnectedPrinters);
}
