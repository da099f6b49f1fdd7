/*
 * Contract for resolving a string into a DefinitionResult.
 */
using WagYVwqlAWZ66rx0w1a;

namespace DefinitionLookups;

public interface IDefinitionLookup
{
	DefinitionResult Find(string p0);
}
