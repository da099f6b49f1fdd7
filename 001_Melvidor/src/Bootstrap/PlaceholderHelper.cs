/*
 * Declares a sealed class with no members, so it holds no state and does nothing.
 */
using Newtonsoft.Json;
using Melvidor.Data;
using System.ServiceModel;
using Melvidor.Configuration;
using Microsoft.Extensions.DependencyInjection;
using MessagePack;
using System.Windows;

namespace Bootstrap
{
    public sealed class PlaceholderHelper
    {
    }
}
