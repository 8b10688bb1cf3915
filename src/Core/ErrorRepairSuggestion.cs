/*
 * Builds a multi-line repair suggestion for a numeric error code. Code 0 returns a single
 * localized entry. Any other code starts with the generic error entry 23, a colon and the error
 * text from ErrorDecoding.GetErrorString for the code's decimal string. That header is followed by
 * one line labelled with entry 442 and one labelled with entry 443, each filled with an entry
 * chosen for that code. Code 20 adds a second such pair after a blank line, and codes without
 * their own case share one fallback in which both texts come from entry 497.
 */
namespace ServiceTool.Core
{
	/// <summary>
	/// Gibt einen Verbesserungsvorschlag bzw. Reparaturvorschlag zurück, in Abhängigkeit der Fehlernummer.
	/// </summary>
	internal class ErrorRepairSuggestion
	{
		/// <summary>
		/// Returns the suggestion as one string joined with "\r\n". Code 4, for example, gives
		/// three lines: entry 23 with the text for key "4", then label 442 with entry 462, then
		/// label 443 with entry 463.
		/// </summary>
		public static string GetInfo(int errorNumber)
		{
			// Declared without a value, because every branch of the switch, including default,
			// assigns it before the return.
			string teststr;

			switch(errorNumber)
			{ 
				case 0: 
					// Code 0 skips the error header and the ErrorDecoding lookup entirely.
					teststr = Localization.GetAppLocalString(238);
					break;
				case 3:
					// This is the pattern every later case repeats: header entry 23, ": ", the
					// text from the string overload of GetErrorString, then the two labelled lines
					// separated by "\r\n". The error text comes from the string overload, so it
					// can differ from what the obsolete int overload returns for the same number.
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(460)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(461);
					break;

				case 4:
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(462)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(463);
					break;

		
				case 5:
					// Codes 4 and 5 differ only in the first suggestion text, 462 against 464, and
					// both use 463 as the second text.
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(464)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(463);
					break;

		
				case 7:
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(465)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(466);
					break;

		
				case 9:
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(467)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(468);
					break;

		
				case 10:
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(469)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(470);
					break;

		
				case 11:
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(471)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(472);
					break;

		
				case 20:
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(473)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(474);
				
					// Code 20 is the only case that extends the string after its first assignment.
					// It adds a blank line and a second pair under the same two labels, 442 with
					// 475 and 443 with 476.
					teststr = teststr
						+"\r\n\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(475)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(476);
					break;

		
				case 21:
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(477)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(478);
					break;

				case 23:
					// Codes 23 and 38 build the same suggestion lines, entries 479 and 478, and
					// differ only in the error lookup key. Codes 21 and 51 also end with entry
					// 478.
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(479)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(478);
					break;

		
				case 25:
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(480)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(481);
					break;

		
				case 30:
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(482)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(483);
					break;

		
				case 31:
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(484)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(485);
					break;

		
				case 36:
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(486)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(487);
					break;

		
				case 38:
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(479)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(478);
					break;

		
				case 50:
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(488)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(489);
					break;

				case 51:
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(490)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(478);
					break;

		
				case 52:
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(491)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(492);
					break;

		
				case 53:
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(493)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(494);
					break;

		
				case 54:
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(495)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(496);
				
					break;

	
				case 200: 
				case 201: 
				case 202: 
				case 203:    
				case 204: 
				case 205:
					// Codes 200 to 205 give exactly the same text as the default branch, with
					// entry 497 used for both suggestion lines.
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(497)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(497);
					break;

		
				// Covers every other code, including negative codes and codes 1, 2, 6 and 8, which
				// have no case of their own. As a result, no code reaches the return without an
				// assigned string.
				default: 
					teststr = 
						Localization.GetLocalizedErrorText(23)
						+": "+ErrorDecoding.GetErrorString(errorNumber.ToString())
						+"\r\n"+Localization.GetAppLocalString(442)
						+": "+Localization.GetAppLocalString(497)
						+"\r\n"+Localization.GetAppLocalString(443)
						+": "+Localization.GetAppLocalString(497);
					break;
			}
			return teststr;
		}
	}
}
