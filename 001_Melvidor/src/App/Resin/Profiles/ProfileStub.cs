/*
 * Declares an empty class in the resin profiles namespace, with no members.
 */
namespace App.Resin.Profiles
{
    public class ProfileStub
    {
    }
}
