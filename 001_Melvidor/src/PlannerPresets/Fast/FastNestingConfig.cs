/*
 * Adds no overrides, so every value comes from DraftNestingConfig.
 */
using NestingPresets.Draft;

namespace PlannerPresets.Fast;

public class FastNestingConfig : DraftNestingConfig
{
}
