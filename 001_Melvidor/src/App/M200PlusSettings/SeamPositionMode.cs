namespace App.M200PlusSettings
{
    /// <summary>
    /// Seam types by name, as LayerPathFactory.CreatePath reads the number.
    /// </summary>
    public static class SeamPositionMode
    {
        /// <summary>
        /// Every layer's seam starts at the same chosen point (FixedStartSeamGenerator).
        /// </summary>
        public const int Aligned = 2;
    }
}
