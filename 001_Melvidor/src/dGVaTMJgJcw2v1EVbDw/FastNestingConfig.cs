using NestingPresets.Draft;

namespace dGVaTMJgJcw2v1EVbDw;

/// <summary>
/// Inherits every DraftNestingConfig value unchanged.
/// </summary>
public class FastNestingConfig : DraftNestingConfig
{
}
