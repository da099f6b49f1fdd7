namespace Melvidor.Shared.Abstracts.View.Services.Project;

/// <summary>
/// Names of the events the preview service broadcasts to the page through FireEvent.
/// </summary>
public static class SolviTecJsEvents
{
    public const string ReplicateInfo = nameof(ReplicateInfo);

    public const string SimpleInfo = nameof(SimpleInfo);
}
