/*
 * Adds no members; it serializes only what it inherits from UserAccount.
 */
using AccountModels;
using Newtonsoft.Json;

namespace Users
{
    public class EmptyApiRequest : UserAccount
    {
    }
}
