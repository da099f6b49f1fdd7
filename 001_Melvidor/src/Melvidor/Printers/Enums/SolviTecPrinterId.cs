/*
 * Holds the GUID strings that identify printer models as public constants and lists them by
 * reflection. Any public static field added to SolviTecPrinterId joins the list that GetAllIds
 * returns, while the ID held in ClinicalSuitePrinterId stays out of it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Melvidor.Printers.Enums
{
    public class SolviTecPrinterId
    {
        public const string Inventure = "61dc6fc4-5f1b-4127-8c4e-b245fec6f9a3";
        public const string M200 = "57598dfa-a669-43d4-8f74-6360578dbe1f";
        public const string M300CN = "c24dcfc2-bccb-4a63-afe4-a7dabeee1ce9";
        public const string M200Plus = "0e2d5db8-4934-41bc-93ca-ea16648d1326";
        public const string Inkspire = "c85755df-4692-43f5-b848-a2815c734ea4";
        public const string M300Plus = "bbf64a00-8146-49a1-bfe8-44ca44725734";
        public const string M300Dual = "68c72af3-3386-46ac-a842-9ec7a87c4672";
        public const string Endureal = "9149b6d7-772f-460c-b72f-562d7465de6d";
        public const string Inkspire2 = "cafc347e-13fd-4040-8e7b-0d7c0e3b384c";
        public const string ActiveceraM = "3975fc57-91ab-4515-b8a1-311739e5ed44";

        /// <summary>
        /// Constants are public static fields, so GetFields finds them, and GetValue(null) reads
        /// each without an instance. Reflection does not promise declaration order, so callers
        /// should not rely on the order of the result.
        /// </summary>
        public static List<string> GetAllIds()
        {
            return typeof(SolviTecPrinterId).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(fi => fi.GetValue(null).ToString()).ToList();
        }
    }

    /// <summary>
    /// Kept in a separate class so this ID is not included in SolviTecPrinterId.GetAllIds.
    /// </summary>
    public class ClinicalSuitePrinterId
    {
        public const string Inkspire2Clinical = "8a937c44-9c6d-4d20-85b8-0b4b6a86a9bb";
    }
}
