/*
 * A type with no members, which Newtonsoft.Json serializes as an empty JSON object.
 */
using Newtonsoft.Json;

namespace Placeholders
{
    public class EmptyModel
    {
    }
}
