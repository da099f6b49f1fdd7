/*
 * Scans a token list for two marker strings and stores the token right after each marker as the
 * path set's name or its version.
 */
using System.Collections.Generic;
using Geometry.Mesh;
using PathStore;
using StringResources;

namespace Processing.Transforms
{
    public class CommandTokenReader : ITransform
    {
        public PathSet Apply(List<LineRecord> tokens, PathSet paths)
        {
            for (int i = 0; i < tokens.Count; i++)
            {
                if (tokens[i].Value == StringTable.GetMessage(38734))
                {
                    paths.Name = tokens[i++ + 1].Value;
                }
                if (tokens[i].Value == StringTable.GetMessage(38754))
                {
                    // short.Parse throws on text that is not an integer or is outside the short
                    // range. A later marker overwrites an earlier value.
                    paths.Version = short.Parse(tokens[i++ + 1].Value);
                }
            }

            return paths;
        }
    }
}
