/*
 * Two static checks: e-mail syntax through MailAddress parsing, and a match against a regular
 * expression from the string table.
 */
using System.Net.Mail;
using System.Text.RegularExpressions;
using StringResources;

namespace Validation
{
    public static class InputValidator
    {
        public static bool IsValidEmail(string email)
        {
            try
            {
                var addr = new MailAddress(email);
                return addr.Address == email;
            }
            catch
            {
                return false;
            }
        }

        public static bool MatchesPattern(string strIn)
        {
            Regex validate = new Regex(StringTable.GetMessage(55838));
            // Succeeds on a match anywhere in the input unless the pattern is anchored. Null input
            // throws.
            return validate.Match(strIn).Success;
        }
    }
}
