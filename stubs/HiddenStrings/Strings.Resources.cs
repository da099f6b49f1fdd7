// Stand-in for the program's localized resource strings (Strings.Resources.LOC_*): their data is
// not in the tree. Each property returns its own key name; no table, no plain text.
public static partial class Strings
{
    public static class Resources
    {
        public static string LOC_Progress_Slicing => nameof(LOC_Progress_Slicing);

        public static string LOC_Progress_GeneratePath => nameof(LOC_Progress_GeneratePath);

        public static string LOC_Progress_SlicingSupport => nameof(LOC_Progress_SlicingSupport);

        public static string LOC_Progress_Printing => nameof(LOC_Progress_Printing);

        public static string LOC_Progress_PartialData => nameof(LOC_Progress_PartialData);

        public static string LOC_Exception_ModelCrossBedMetal => nameof(LOC_Exception_ModelCrossBedMetal);

        public static string LOC_Exception_Overflow => nameof(LOC_Exception_Overflow);

        public static string LOC_KeyName_DisplayMessage => nameof(LOC_KeyName_DisplayMessage);
    }
}
