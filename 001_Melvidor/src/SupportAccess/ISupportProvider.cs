using Melvidor.Support;

namespace SupportAccess
{
    /// <summary>
    /// Gives access to the current SupportModel.
    /// </summary>
    public interface ISupportProvider
    {
        SupportModel GetSupportModel();
    }
}
