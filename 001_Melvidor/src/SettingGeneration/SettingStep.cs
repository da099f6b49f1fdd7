namespace SettingGeneration
{
    /// <summary>
    /// One step of a printer's setting sequence: the extruder roles (model, support and the
    /// separators between them), the wall, floor and infill steps, the erosion steps and the sides.
    /// </summary>
    public enum SettingStep
    {
        None,
        Model,
        Support,
        ModelSeparator,
        SupportSeparator,
        OuterWalls,
        InnerWalls,
        Floors,
        Infill,
        ModelErosion,
        SupportErosion,
        Left,
        Right,
        Margin,
    }
}
