namespace Melvidor.Data
{
    /// <summary>
    /// How a cell of the analysed mesh (one triangle) compares with the wall thickness asked for.
    /// The page receives each as its byte value.
    /// </summary>
    public enum WallCell : byte
    {
        OTHER = 0,
        SPECIFIED = 1,
        SMALLER_THAN_SPECIFIED = 2,
    }

    /// <summary>
    /// Outcome codes of an analysis run.
    /// </summary>
    public static class ResultCode
    {
        public enum ServiceStateReturnValue
        {
            SERVICESTATE_RETURNVALUE_NONE = 0,
            SERVICESTATE_RETURNVALUE_WARNING_CANCELED,
        }
    }

    /// <summary>
    /// The analysed mesh and one cell value for each of its triangles, in triangle order.
    /// </summary>
    public class ThinWallResult
    {
        public ResultCode.ServiceStateReturnValue returnValue;
        public Model3 mesh;
        public WallCell[] corrects;
    }
}
