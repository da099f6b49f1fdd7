namespace Melvidor.Shared.Abstracts.View.Services.Project;

/// <summary>
/// Names the page's services and events that the support service addresses.
/// </summary>
public static class SharedConstants
{
    /// <summary>
    /// The page's model service, the one the support service's own calls name "modelData".
    /// </summary>
    public const string ModelData = "modelData";

    /// <summary>
    /// Event broadcast when support editing starts ("supportEditing").
    /// </summary>
    public const string SupportStateChanged = "SupportStateChanged";
}
