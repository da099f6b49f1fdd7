/*
 * Contract for named objects with a settable scale factor that expose their points and center and
 * take an adjustment.
 */
using System.Collections.Generic;

namespace Scaling;

public interface IScalable
{
    string Name { get; }
    double Scale { get; set; }

    [System.Runtime.CompilerServices.SpecialName]
    List<Melvidor.Data.Point3> GetPoints();

    [System.Runtime.CompilerServices.SpecialName]
    Melvidor.Data.Point3 GetCenter();

    void ApplyAdjustment(MusJTEduAHRR8cfe7DT.Adjustment adjustment);
}
