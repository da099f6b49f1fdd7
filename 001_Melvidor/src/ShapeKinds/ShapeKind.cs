namespace ShapeKinds
{
    /// <summary>
    /// The numeric value of Square is fixed at 3.
    /// </summary>
    public enum ShapeKind
    {
        Square = 3,
    }
}
