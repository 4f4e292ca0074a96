/*
 * Turns a payment gateway reply, given as a code and a message, into the localized text shown to
 * the user, with no state between calls. A message containing "APPROVED" in any case always yields
 * the localized approved text. Otherwise the trimmed code is looked up in a fixed table of
 * client-side, gateway and front-end codes, each giving a resource key in the "NET_AllaZo"
 * section. When the code has no entry, the trimmed original message is returned unchanged, so the
 * caller still shows whatever text the gateway sent.
 */
using System;
using System.Text;
using Simply.Domain.Utility;
using ACS = Sage.DALRONO.RALNONO.AllaZo;

namespace Simply.Domain.AllaZo
{
    /// <summary>
    /// Stateless holder of the code-to-resource-key table; callers use only the static method and
    /// never create an instance.
    /// </summary>
    public class SPSCreditCardMessage
    {
        /// <summary>
        /// Map simply message (according to version) of response.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="message">
        /// Response message which returns from the function call. Could be empty.
        /// The message could be response code + response message if the function call fails
        /// </param>
        public static string MapSPSMessage(string code, string message, ACS.SPSTransactionType transType)
        {
            // The trimmed message is the fallback result, returned whenever no resource key is
            // found below; a null message throws here, because Trim is called before any check.
            string msg = message.Trim();

            // if it is a success message
            if (message.ToUpper().IndexOf("APPROVED") >= 0)
            {
                // Approval is detected by substring anywhere in the untrimmed, upper-cased
                // message, and it wins over any code, so the code switch is never reached for such
                // a message.
                msg = SimplyLanguage.Instance.GetString(
                    "NET_AllaZo",
                    "SPS_CCARD_APPROVED");
                return msg;
            }

            // An empty key marks "no mapping found"; the test before the final return relies on
            // this value, so a case that leaves the key empty also keeps the original text.
            string sMessageKey = string.Empty;

            // if it is a client side or gateway message
            switch (code.Trim())
            {
                // Textual codes are matched exactly and case-sensitively after trimming, so
                // "connection_error" in lower case falls through to the default and returns the
                // raw message.
                case "CONNECTION_ERROR":
                    sMessageKey = "SPS_CCARD_CONNECTION_ERROR";
                    break;
                case "UNKNOWN_ERROR":
                    sMessageKey = "SPS_CCARD_UNKNOWN_ERROR";
                    break;

                #region Gateway Error
                // Gateway keys are the code appended to a fixed prefix: a code of " 900016 " trims
                // to "900016" and gives "SPS_CCARD_GateWayError_900016". Each key needs a matching
                // entry in the language resources for GetString to return useful text.
                case "900016":
                    sMessageKey = "SPS_CCARD_GateWayError_900016";
                    break;
                case "900017":
                    sMessageKey = "SPS_CCARD_GateWayError_900017";
                    break;
                case "900018":
                    sMessageKey = "SPS_CCARD_GateWayError_900018";
                    break;
                case "900019":
                    sMessageKey = "SPS_CCARD_GateWayError_900019";
                    break;
                case "900021":
                    sMessageKey = "SPS_CCARD_GateWayError_900021";
                    break;
                // Gateway codes are listed one by one, so any code not spelled out here, even one
                // near a listed value, reaches the default branch.
                case "911911":
                    sMessageKey = "SPS_CCARD_GateWayError_911911";
                    break;
                case "920000":
                    sMessageKey = "SPS_CCARD_GateWayError_920000";
                    break;
                case "999999":
                    sMessageKey = "SPS_CCARD_GateWayError_999999";
                    break;
                // This code sits in the gateway group and follows the same key pattern as the
                // other gateway entries.
                case "650103":
                    sMessageKey = "SPS_CCARD_GateWayError_650103";
                    break;
                #endregion

                #region Front End Error
                // Front-end keys drop the three leading zeros of the code: "000201" maps to
                // "SPS_CCARD_FrontEndError_201". Adding a code needs both a new case here and a
                // new resource entry.
                case "000999":
                    sMessageKey = "SPS_CCARD_FrontEndError_999";
                    break;
                // The 2xx front-end codes follow; matching is on the full six-character string, so
                // "200" without the leading zeros has no case and returns the raw message.
                case "000200":
                    sMessageKey = "SPS_CCARD_FrontEndError_200";
                    break;
                case "000201":
                    sMessageKey = "SPS_CCARD_FrontEndError_201";
                    break;
                case "000202":
                    sMessageKey = "SPS_CCARD_FrontEndError_202";
                    break;
                case "000203":
                    sMessageKey = "SPS_CCARD_FrontEndError_203";
                    break;
                case "000204":
                    sMessageKey = "SPS_CCARD_FrontEndError_204";
                    break;
                case "000205":
                    sMessageKey = "SPS_CCARD_FrontEndError_205";
                    break;
                case "000206":
                    sMessageKey = "SPS_CCARD_FrontEndError_206";
                    break;
                case "000207":
                    sMessageKey = "SPS_CCARD_FrontEndError_207";
                    break;
                case "000208":
                    sMessageKey = "SPS_CCARD_FrontEndError_208";
                    break;
                case "000209":
                    sMessageKey = "SPS_CCARD_FrontEndError_209";
                    break;
                case "000210":
                    sMessageKey = "SPS_CCARD_FrontEndError_210";
                    break;
                case "000211":
                    sMessageKey = "SPS_CCARD_FrontEndError_211";
                    break;
                // There is no case for "000212", so that code reaches the default branch and the
                // trimmed message text is shown.
                case "000213":
                    sMessageKey = "SPS_CCARD_FrontEndError_213";
                    break;
                case "000214":
                    sMessageKey = "SPS_CCARD_FrontEndError_214";
                    break;
                case "000215":
                    sMessageKey = "SPS_CCARD_FrontEndError_215";
                    break;
                case "000216":
                    sMessageKey = "SPS_CCARD_FrontEndError_216";
                    break;
                case "000217":
                    sMessageKey = "SPS_CCARD_FrontEndError_217";
                    break;
                case "000218":
                    sMessageKey = "SPS_CCARD_FrontEndError_218";
                    break;
                // "000219" has no case, and after "000220" the list jumps to "000240" and
                // "000248"; codes in these gaps keep the gateway's own message.
                case "000220":
                    sMessageKey = "SPS_CCARD_FrontEndError_220";
                    break;
                case "000240":
                    sMessageKey = "SPS_CCARD_FrontEndError_240";
                    break;
                case "000248":
                    sMessageKey = "SPS_CCARD_FrontEndError_248";
                    break;
                // The 3xx front-end codes start here and follow the same zero-dropping key rule,
                // for example "000300" becomes "SPS_CCARD_FrontEndError_300".
                case "000300":
                    sMessageKey = "SPS_CCARD_FrontEndError_300";
                    break;
                case "000301":
                    sMessageKey = "SPS_CCARD_FrontEndError_301";
                    break;
                case "000302":
                    sMessageKey = "SPS_CCARD_FrontEndError_302";
                    break;
                case "000303":
                    sMessageKey = "SPS_CCARD_FrontEndError_303";
                    break;
                case "000304":
                    sMessageKey = "SPS_CCARD_FrontEndError_304";
                    break;
                case "000305":
                    sMessageKey = "SPS_CCARD_FrontEndError_305";
                    break;
                case "000306":
                    sMessageKey = "SPS_CCARD_FrontEndError_306";
                    break;
                case "000307":
                    sMessageKey = "SPS_CCARD_FrontEndError_307";
                    break;
                case "000308":
                    sMessageKey = "SPS_CCARD_FrontEndError_308";
                    break;
                case "000309":
                    sMessageKey = "SPS_CCARD_FrontEndError_309";
                    break;
                case "000310":
                    sMessageKey = "SPS_CCARD_FrontEndError_310";
                    break;
                case "000311":
                    sMessageKey = "SPS_CCARD_FrontEndError_311";
                    break;
                case "000312":
                    sMessageKey = "SPS_CCARD_FrontEndError_312";
                    break;
                case "000313":
                    sMessageKey = "SPS_CCARD_FrontEndError_313";
                    break;
                case "000314":
                    sMessageKey = "SPS_CCARD_FrontEndError_314";
                    break;
                case "000315":
                    sMessageKey = "SPS_CCARD_FrontEndError_315";
                    break;
                // "000316" has no case and falls back to the trimmed message.
                case "000317":
                    sMessageKey = "SPS_CCARD_FrontEndError_317";
                    break;
                case "000318":
                    sMessageKey = "SPS_CCARD_FrontEndError_318";
                    break;
                case "000319":
                    sMessageKey = "SPS_CCARD_FrontEndError_319";
                    break;
                case "000320":
                    sMessageKey = "SPS_CCARD_FrontEndError_320";
                    break;
                case "000321":
                    sMessageKey = "SPS_CCARD_FrontEndError_321";
                    break;
                case "000322":
                    sMessageKey = "SPS_CCARD_FrontEndError_322";
                    break;
                case "000323":
                    sMessageKey = "SPS_CCARD_FrontEndError_323";
                    break;
                case "000324":
                    sMessageKey = "SPS_CCARD_FrontEndError_324";
                    break;
                case "000325":
                    sMessageKey = "SPS_CCARD_FrontEndError_325";
                    break;
                case "000326":
                    sMessageKey = "SPS_CCARD_FrontEndError_326";
                    break;
                case "000327":
                    sMessageKey = "SPS_CCARD_FrontEndError_327";
                    break;
                case "000328":
                    sMessageKey = "SPS_CCARD_FrontEndError_328";
                    break;
                case "000329":
                    sMessageKey = "SPS_CCARD_FrontEndError_329";
                    break;
                // "000330" is handled by a case near the end of the switch rather than here; case
                // order does not affect matching, and a repeated case label would fail to compile.
                case "000331":
                    sMessageKey = "SPS_CCARD_FrontEndError_331";
                    break;
                case "000332":
                    sMessageKey = "SPS_CCARD_FrontEndError_332";
                    break;
                case "000333":
                    sMessageKey = "SPS_CCARD_FrontEndError_333";
                    break;
                case "000334":
                    sMessageKey = "SPS_CCARD_FrontEndError_334";
                    break;
                case "000335":
                    sMessageKey = "SPS_CCARD_FrontEndError_335";
                    break;
                case "000336":
                    sMessageKey = "SPS_CCARD_FrontEndError_336";
                    break;
                case "000337":
                    sMessageKey = "SPS_CCARD_FrontEndError_337";
                    break;
                case "000338":
                    sMessageKey = "SPS_CCARD_FrontEndError_338";
                    break;
                case "000339":
                    sMessageKey = "SPS_CCARD_FrontEndError_339";
                    break;
                case "000340":
                    sMessageKey = "SPS_CCARD_FrontEndError_340";
                    break;
                case "000341":
                    sMessageKey = "SPS_CCARD_FrontEndError_341";
                    break;
                case "000342":
                    sMessageKey = "SPS_CCARD_FrontEndError_342";
                    break;
                case "000343":
                    sMessageKey = "SPS_CCARD_FrontEndError_343";
                    break;
                case "000344":
                    sMessageKey = "SPS_CCARD_FrontEndError_344";
                    break;
                case "000345":
                    sMessageKey = "SPS_CCARD_FrontEndError_345";
                    break;
                case "000346":
                    sMessageKey = "SPS_CCARD_FrontEndError_346";
                    break;
                case "000347":
                    sMessageKey = "SPS_CCARD_FrontEndError_347";
                    break;
                case "000348":
                    sMessageKey = "SPS_CCARD_FrontEndError_348";
                    break;
                case "000349":
                    sMessageKey = "SPS_CCARD_FrontEndError_349";
                    break;
                case "000350":
                    sMessageKey = "SPS_CCARD_FrontEndError_350";
                    break;
                // "000351", "000352" and "000354" to "000356" have no cases and fall back to the
                // trimmed message.
                case "000353":
                    sMessageKey = "SPS_CCARD_FrontEndError_353";
                    break;
                case "000357":
                    sMessageKey = "SPS_CCARD_FrontEndError_357";
                    break;
                case "000358":
                    sMessageKey = "SPS_CCARD_FrontEndError_358";
                    break;
                case "000359":
                    sMessageKey = "SPS_CCARD_FrontEndError_359";
                    break;
                case "000360":
                    sMessageKey = "SPS_CCARD_FrontEndError_360";
                    break;
                case "000361":
                    sMessageKey = "SPS_CCARD_FrontEndError_361";
                    break;
                case "000362":
                    sMessageKey = "SPS_CCARD_FrontEndError_362";
                    break;
                // "000602" is the only front-end code above the 3xx range in this table.
                case "000602":
                    sMessageKey = "SPS_CCARD_FrontEndError_602";
                    break;
                case "000330":
                    sMessageKey = "SPS_CCARD_FrontEndError_330";
                    break;
                #endregion

                // Unmatched codes, including an empty or all-space code, leave the key empty so
                // the method returns the trimmed message text.
                default:
                    break;
            }

            // Only a found key replaces the fallback: code "000330" gives the text stored under
            // "SPS_CCARD_FrontEndError_330", while an unknown code "123456" with message "
            // Declined " returns "Declined".
            if (sMessageKey != string.Empty)
                msg = SimplyLanguage.Instance.GetString(
                    "NET_AllaZo",
                    sMessageKey);

            // The result is either localized text or the trimmed message; a message made only of
            // spaces gives an empty string.
            return msg;
        }
    }
}
