/*
 * Plugs DefaultValuesProvider into a configuration builder; each Build call returns a new provider
 * instance.
 */
using Microsoft.Extensions.Configuration;
using AppConfiguration;

namespace ConfigurationSources
{
    public class DefaultValuesConfigurationSource : IConfigurationSource
    {
        public IConfigurationProvider Build(IConfigurationBuilder builder) => new DefaultValuesProvider();
    }
}
