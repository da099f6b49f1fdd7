/*
 * Contract that returns an array of InfillGenerator instances.
 */
using PrintInfill;

namespace ToolSets
{
    public interface IToolSet
    {
        InfillGenerator[] GetTools();
    }
}
