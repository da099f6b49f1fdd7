/*
 * Names two applications with fixed integer values: Solvitec 0, ClinicalSuite 1.
 */
namespace Melvidor.API.Enums
{
    public enum ApplicationType
    {
        Solvitec = 0,
        ClinicalSuite = 1
    }
}
