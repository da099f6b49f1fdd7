namespace Melvidor.Configuration
{
    /// <summary>
    /// Ids of the default material groups and of the printer that the settings treat apart.
    /// </summary>
    public static class ConfigurationHelper
    {
        // The group whose integer code is 1 selects the external single-material profiles, and
        // IsExternalMaterial counts this same group as external.
        public const string ExternalMaterialGroupId = "0";

        public const string ExternalMaterialGroupName = "External";

        public const string InnerMaterialGroupId = "1";

        public const string InnerMaterialGroupName = "Inner";

        /// <summary>
        /// Printer with the cooler platform range (0 to 90) and no deformation scan; the Classic
        /// settings name it by the same id.
        /// </summary>
        public const string MachineCore = "1042";
    }

    /// <summary>
    /// Ids of the material groups and infill that the settings single out.
    /// </summary>
    public static class Resources
    {
        public const string Orange = "Orange";

        public const string PvaId = "Z-PVA";

        public const string Solid = "Solid";
    }

    /// <summary>
    /// Infill ids of older settings, read as bytes and mapped to a density percent.
    /// </summary>
    public enum InfillDensityValues : byte
    {
        Infill10 = 10,
        Infill30 = 30,
        Infill50 = 50,
        Infill70 = 70,
        InfillSolid = 100
    }
}
