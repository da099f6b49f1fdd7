/*
 * Values run implicitly from AppInitialization = 0 up to Stage_11 = 16, so inserting a member
 * shifts the number of every later member.
 */
namespace Melvidor.SolviTecWinWpf.Enums
{
    public enum LaunchControlStep
    {
        AppInitialization,
        AppInitializationCompleted,
        AppStartup,
        AppStartupCompleted,
        CreatingMainWindow,
        MainWindowCreated,
        Stage_1,
        Stage_2,
        Stage_3,
        Stage_4,
        Stage_5,
        Stage_6,
        Stage_7,
        Stage_8,
        Stage_9,
        Stage_10,
        Stage_11
    }
}
