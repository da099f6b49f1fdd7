using Loading.Data;

namespace Loading.Contracts
{
    /// <summary>
    /// One operation: load, given the PrintSettings3 to use.
    /// </summary>
    public interface ILoader
    {
        void Load(PrintSettings3 settings);
    }
}
