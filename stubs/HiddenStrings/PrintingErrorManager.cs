// Stand-in for the program's localized error texts (PrintingErrorManager.E_*): their data is not
// in the tree. Each property returns its own key name; no table, no plain text.
public static class PrintingErrorManager
{
    public static string E_SlicingExceededSafeArea => nameof(E_SlicingExceededSafeArea);
}
