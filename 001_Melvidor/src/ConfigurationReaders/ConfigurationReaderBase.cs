namespace ConfigurationReaders
{
    /// <summary>
    /// Base of the readers that take settings from outside the profile files, such as the
    /// command line.
    /// </summary>
    public abstract class ConfigurationReaderBase
    {
    }
}
