/*
 * Turns a numeric pump type code into the type name shown to the user, with a localized fallback
 * for codes it does not list.
 */
namespace ServiceTool.Core
{
    class PumptypePlaintext
    {
		/// <summary>
		/// A plain switch: each listed code returns a fixed, non-localized string, and some codes
		/// share a name (8222 and 8226, for example). Code 0 and every unlisted code, negatives
		/// included, return localized text 234. A caller therefore cannot tell a zero code from an
		/// unknown one by the result.
		/// </summary>
		public static string GetPumptypePlaintext(int pumptype)
        {
            switch (pumptype)
            {
				case 0: return Localization.GetAppLocalString(234);
             
                case 272: return "Stratos 25/1-6";
                case 273: return "Stratos 30/1-6";
                case 274: return "Stratos 40/1-4";
                case 275: return "Stratos 25/1-8";
                case 276: return "Stratos 30/1-8";
                case 277: return "Stratos 25/1-10";
                case 278: return "Stratos 30/1-10";
                case 279: return "Stratos 32/1-10";
                case 280: return "Stratos 40/1-10";
                case 281: return "Stratos 50/1-10";
                case 282: return "Stratos 25/1-4";
                case 283: return "Stratos 30/1-4";
                case 288: return "Stratos 25/1-12";
                case 289: return "Stratos 30/1-12";
                case 290: return "Stratos 40/1-8";
                case 291: return "Stratos 50/1-8";
                case 292: return "Stratos 32/1-12";
                case 304: return "Stratos 40/1-12";
                case 305: return "Stratos 50/1-12";
                case 306: return "Stratos 50/1-9";
                case 307: return "Stratos 65/1-9";
                case 320: return "Stratos 65/1-12";
                case 321: return "Stratos 80/1-12";
                case 322: return "Stratos 100/1-12";

                // The code ranges in this block and the next are not contiguous. A code between
                // them, such as 8235, falls through to the default.
                case 8222: return "IL-E 40/170-5,5/2";
                case 8223: return "IL-E 50/170-7,5/2";
                case 8224: return "IL-E 65/150-5,5/2";
                case 8225: return "IL-E 80/140-7,5/2";
                case 8226: return "IL-E 40/170-5,5/2";
                case 8227: return "IL-E 50/170-7,5/2";
                case 8228: return "IL-E 65/150-5,5/2";
                case 8229: return "IL-E 80/140-7,5/2";
                case 8230: return "IL-E 100/250-7,5/4";
                case 8231: return "IL-E 125/210-5,5/4";
                case 8232: return "IL-E 125/210-5,5/4";
                case 8233: return "IL-E 150/190-5,5/4";
                case 8234: return "IL-E 150/200-7,5/4";

                case 8479: return "MVIE414-2G";
                case 8480: return "MVIE808-2G";
                case 8481: return "MVIE1605-2G";
                case 8482: return "MVIE3202-2G";
                case 8483: return "MVIE7001-2G";
                case 8511: return "MVIE811-2G";
                case 8512: return "MVIE1607-2G";
                case 8513: return "MVIE3203-2G";
                case 8514: return "MVIE5202-2G";
                case 8515: return "MVIE7002/2-2G";
                case 8516: return "MVIE9501/1-2G";

                default: return Localization.GetAppLocalString(234);
            }
        }
    }
}
