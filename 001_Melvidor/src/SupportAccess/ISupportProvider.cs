/*
 * Contract that gives a SupportModel plus a list of Point3 and a list of TriangleIndices.
 */
using Melvidor.Support;

namespace SupportAccess
{
    public interface ISupportProvider
    {
        SupportModel GetSupportModel();

        System.Collections.Generic.List<Melvidor.Data.Point3> PointsView();

        System.Collections.Generic.List<Melvidor.Data.TriangleIndices> TrianglesView();
    }
}
