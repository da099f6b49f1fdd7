namespace PrintSettingsStorage
{
    /// <summary>
    /// The order of the outer walls that older settings files are upgraded to: a set "outer walls
    /// first" flag becomes OutsideInside (1), a cleared one InsideOutside (0).
    /// </summary>
    public enum OuterWallsOrder
    {
        InsideOutside,
        OutsideInside,
    }
}
