/*
 * Adds no members; it binds only what it inherits from UserAccount.
 */
using AccountModels;
using Newtonsoft.Json;

namespace Users
{
    public class EmptyApiResponse : UserAccount
    {
    }
}
