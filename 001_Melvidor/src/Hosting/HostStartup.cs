/*
 * Adds no members; all behaviour comes from WideNestingConfig.
 */
namespace Hosting;

public class HostStartup : PlannerPresets.Wide.WideNestingConfig
{
}
