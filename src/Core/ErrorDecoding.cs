/*
 * Turns numeric status codes from communication, read, write and test operations into display
 * text. Most results are numbered entries looked up through Localization, and a few are fixed
 * literals. Each method is a static switch: one argument picks a group, and for some groups a
 * second argument picks the exact message. Codes outside the listed cases fall back to an empty
 * string, a generic literal or, in the obsolete GetErrorString overload, a default entry. The
 * methods keep no state and can be called in any order, and the boolean helpers at the end each
 * test one result code against one fixed value.
 */
using System;

namespace ServiceTool.Core
{
	/// <summary>
	/// Dekodiert TI Fehlercodes in lesbare form
	/// </summary>
	public class ErrorDecoding
	{
		/// <summary>
		/// 	Wandelt einen Errorcode in einen lesbaren Error. Es muss declariert werden, von wo der Fehler stammt -1 oder ein anderer.
		/// </summary>
		/// <param name="value">Ist die Stelle wo der Fehlercode herkommt -1 ist für Kommunikationserrors</param>
		/// <param name="errorcode">Ist der entsprechende Fehlercode</param>
		/// <returns>Gibt einen lesbaren Text zurück.</returns>
		public static string GetCommunicationErrors(int value, int errorcode)
		{
			string teststr = "";
			// The outer switch picks where the code came from. -1 opens the nested table of
			// communication errors, -1000 and -1001 map to fixed entries whatever errorcode is,
			// and -1002 returns an untranslated literal.
			switch (value)
			{
				case -1:
					switch (errorcode)
					{
						// Code 0 gives empty text, which is also what the default branch gives for
						// any code outside 1 to 13.
						case 0: teststr = ""; break;  
						// For codes 1 to 10 the entry index is the code plus 248, so code 5 gives
						// 253. Code 11 uses 260 and code 12 uses 259, so the sum rule does not
						// hold there, and code 13 gives 261.
						case 1: teststr = Localization.GetAppLocalString(249); break;
						case 2: teststr = Localization.GetAppLocalString(250); break;
						case 3: teststr = Localization.GetAppLocalString(251); break;
						case 4: teststr = Localization.GetAppLocalString(252); break;
						case 5: teststr = Localization.GetAppLocalString(253); break;
						case 6: teststr = Localization.GetAppLocalString(254); break;
						case 7: teststr = Localization.GetAppLocalString(255); break;
						case 8: teststr = Localization.GetAppLocalString(256); break;
						case 9: teststr = Localization.GetAppLocalString(257); break;
						case 10: teststr = Localization.GetAppLocalString(258); break;
						case 11: teststr = Localization.GetAppLocalString(260); break;
						case 12: teststr = Localization.GetAppLocalString(259); break;
						case 13: teststr = Localization.GetAppLocalString(261); break;
						default: teststr = ""; break;  
					}
					break;
				// This branch and the -1001 branch never read errorcode.
				case -1000:
					teststr=Localization.GetAppLocalString(262);
					break;
				case -1001:
					teststr=Localization.GetAppLocalString(263);
					break;
				case -1002:
					// Unlike the other cases this text is a fixed English literal and does not go
					// through Localization.
					teststr="Serialport-Object does not exist";
					break;
				// Any other source value, including 0, returns empty text and ignores errorcode.
				default: 
					teststr = "";
					break;
			}
			return teststr;
		}
		/// <summary>
		/// Lädt den entsprechendes Error bei Lesefehler
		/// </summary>
		/// <param name="data">Datenindex.</param>
		/// <param name="value">Errorcode</param>
		/// <returns>Error String</returns>
		public static string GetReadError(int data, int value)
		{
			string teststr = "";
			// Here the first parameter, data, picks the group and value picks the specific code.
			// In GetWriteError the first parameter, named value, picks the group, so callers must
			// watch the argument order.
			switch (data)
			{
				case 0:
					switch(value)
					{
						// Literal texts in this table are returned as written and do not go
						// through Localization. Codes 1 and 12 both give entry 249.
						case 0: teststr = "Error: Read 0 bytes out."; break; 
						case 1: teststr = Localization.GetAppLocalString(249); break;
						case 11: teststr = "Error: not Allowed."; break; 
						case 12: teststr = Localization.GetAppLocalString(249); break;
						case 18: teststr = "Error: No read permission."; break; 
						case 19: teststr = "Error: Not enough space for data."; break; 
						case 20: teststr = Localization.GetAppLocalString(256); break;
						case 21: teststr = "Kein Start möglich."; break; 
						// Any code not listed, including negative ones, gets the generic
						// zero-bytes text rather than an empty string.
						default: teststr = "Error: Readed 0 Bytes."; break; 
					}
					break;
				case -1001:
					// This branch reads entry 263 through GetLocalizedErrorText, while the -1001
					// branches of the other two methods use GetAppLocalString with the same
					// number.
					teststr = Localization.GetLocalizedErrorText(263);
					break;
				case -1000:
					teststr = Localization.GetAppLocalString(262);
					break;
				// Any data value other than 0, -1000 and -1001 returns empty text.
				default: teststr = ""; break;
			}
			return teststr;
		}

		/// <summary>
		/// Lädt den entsprechendes Error bei Schreibefehler
		/// </summary>
		/// <param name="value">Errorcode</param>
		/// <param name="data">Datenindex.</param>
		/// <returns>Error String</returns>
		public static string GetWriteError(int value, int data)
		{
			string teststr = "";
			// value picks the group and data the specific code, so GetWriteError(0, 15) returns
			// the "Value too high." literal.
			switch(value)
			{
				case 0:
					switch(data)
					{
						// Codes 13 to 17 appear only in this write table, while codes 18 and 19
						// from the read table fall to the default here.
						case 11: teststr = "Error: not Allowed."; break; 
						case 1: teststr = Localization.GetAppLocalString(249); break;
						case 12: teststr = Localization.GetAppLocalString(249); break;
						case 13: teststr = "Error: Wrong size."; break; 
						case 14: teststr = "Error: Datablock too long."; break; 
						case 15: teststr = "Error: Value too high."; break; 
						case 16: teststr = "Error: Value too low."; break; 
						case 17: teststr = "Error: No write permission."; break; 
						case 20: teststr = Localization.GetAppLocalString(256); break;
						case 21: teststr = "Kein Start möglich."; break; 
						// Unlisted codes give the zero-bytes-written text, not an empty string.
						default: teststr = "Error: Written 0 bytes in."; break; 
					}
					break;
				case -1001:
					teststr = Localization.GetAppLocalString(263);
					break;
				case -1000:
					teststr = Localization.GetAppLocalString(262);
					break;
				// Any group value other than 0, -1000 and -1001 returns empty text.
				default: teststr = ""; break;
			}
			return teststr;
		}

		/// <summary>
		/// Returns Error Strings back
		/// </summary>
		/// <param name="errorIndex">Errorindex</param>
		/// <returns>Error String</returns>
		[Obsolete ("Use Method 'GetErrorString(string errorIndex)' instead")]
		public static string GetErrorString(int errorIndex)
		{
			string teststr = string.Empty;
			// The codes map to GetLocalizedErrorText entries with gaps in the code list. Codes
			// such as 13, 14, 17 and 19 have no case and get the default entry 23, and the
			// negative code -255 maps to entry 263.
			switch(errorIndex)
			{
				case 0: teststr = Localization.GetLocalizedErrorText(264);break;
				case 1: teststr = Localization.GetLocalizedErrorText(414);break;
				case 2: teststr = Localization.GetLocalizedErrorText(265);break;
				case 3: teststr = Localization.GetLocalizedErrorText(266);break;
				case 4: teststr = Localization.GetLocalizedErrorText(267);break;
				case 5: teststr = Localization.GetLocalizedErrorText(268);break;
				case 6: teststr = Localization.GetLocalizedErrorText(269);break;
				case 7: teststr = Localization.GetLocalizedErrorText(270);break;
				case 8: teststr = Localization.GetLocalizedErrorText(271);break;
				case 9: teststr = Localization.GetLocalizedErrorText(272);break;
				case 10: teststr = Localization.GetLocalizedErrorText(273);break;
				case 11: teststr = Localization.GetLocalizedErrorText(274);break;
				case 12: teststr = Localization.GetLocalizedErrorText(275);break;
				case 15: teststr = Localization.GetLocalizedErrorText(415);break;
				case 16: teststr = Localization.GetLocalizedErrorText(416);break;
				case 18: teststr = Localization.GetLocalizedErrorText(417);break;
				case 20: teststr = Localization.GetLocalizedErrorText(276);break;
				case 21: teststr = Localization.GetLocalizedErrorText(277);break;
				case 23: teststr = Localization.GetLocalizedErrorText(278);break;
				case 24: teststr = Localization.GetLocalizedErrorText(279);break;
				case 25: teststr = Localization.GetLocalizedErrorText(280);break;
				case 26: teststr = Localization.GetLocalizedErrorText(281);break;
				case 27: teststr = Localization.GetLocalizedErrorText(282);break;
				case 30: teststr = Localization.GetLocalizedErrorText(283);break;
				case 31: teststr = Localization.GetLocalizedErrorText(284);break;
				case 32: teststr = Localization.GetLocalizedErrorText(418);break;
				case 33: teststr = Localization.GetLocalizedErrorText(419);break;
				case 34: teststr = Localization.GetLocalizedErrorText(420);break;
				case 35: teststr = Localization.GetLocalizedErrorText(421);break;
				case 36: teststr = Localization.GetLocalizedErrorText(285);break;
				case 37: teststr = Localization.GetLocalizedErrorText(286);break;
				case 38: teststr = Localization.GetLocalizedErrorText(287);break;
				case 41: teststr = Localization.GetLocalizedErrorText(288);break;
				case 42: teststr = Localization.GetLocalizedErrorText(422);break;
				case 44: teststr = Localization.GetLocalizedErrorText(423);break;
				case 50: teststr = Localization.GetLocalizedErrorText(289);break;
				case 51: teststr = Localization.GetLocalizedErrorText(290);break;
				case 52: teststr = Localization.GetLocalizedErrorText(291);break;
				case 53: teststr = Localization.GetLocalizedErrorText(292);break;
				case 54: teststr = Localization.GetLocalizedErrorText(293);break;
				case 60: teststr = Localization.GetLocalizedErrorText(424);break;
				case 70: teststr = Localization.GetLocalizedErrorText(425);break;
				case 71: teststr = Localization.GetLocalizedErrorText(426);break;
				case 72: teststr = Localization.GetLocalizedErrorText(427);break;
				case 73: teststr = Localization.GetLocalizedErrorText(428);break;
				case 75: teststr = Localization.GetLocalizedErrorText(429);break;
				case 76: teststr = Localization.GetLocalizedErrorText(430);break;
				case 77: teststr = Localization.GetLocalizedErrorText(431);break;
				case 78: teststr = Localization.GetLocalizedErrorText(432);break;
				case 99: teststr = Localization.GetLocalizedErrorText(433);break;
				case -255: teststr = Localization.GetLocalizedErrorText(263);break;
				// Codes 200 to 205 all share entry 455.
				case 200: 
				case 201: 
				case 202: 
				case 203: 
				case 204: 
				case 205:
					teststr = Localization.GetLocalizedErrorText(455);break;
				// Entry 23 is the same lookup that ErrorRepairSuggestion puts at the start of each
				// detailed suggestion.
				default: teststr = Localization.GetLocalizedErrorText(23);break;
			}

			return teststr;
		}
		/// <summary>
		/// 	Returns Error Strings back
		/// </summary>
		/// <param name="errorIndex">Errorindex</param>
		/// <returns>Error String</returns>
		public static string GetErrorString(string errorIndex)
		{
			// The string overload passes the key straight to Localization, so its result depends
			// on how Localization resolves that key and not on the switch above.
			// ErrorRepairSuggestion calls this overload with the decimal text of its int code.
			return Localization.GetLocalizedErrorText(errorIndex);
		}
		/// <summary>
		/// Returns the name of a Testfunction on error
		/// </summary>
		/// <param name="errorIndex">Testfunction</param>
		/// <returns>Name of Testfunction</returns>
		public static string GetTestErrorString(int errorIndex)
		{
			string teststr = string.Empty;
			
			// Indices 1 to 6 map to entries 294 to 299 in order. Index 7 reads entry 282 from the
			// error-text table instead, so index 8 takes 300 and index 12 takes 304, and any other
			// index returns empty text.
			switch(errorIndex)
			{
				case 1: teststr = Localization.GetAppLocalString(294);break;
				case 2: teststr = Localization.GetAppLocalString(295);break;
				case 3: teststr = Localization.GetAppLocalString(296);break;
				case 4: teststr = Localization.GetAppLocalString(297);break;
				case 5: teststr = Localization.GetAppLocalString(298);break;
				case 6: teststr = Localization.GetAppLocalString(299);break;
				case 7: teststr = Localization.GetLocalizedErrorText(282);break;
				case 8: teststr = Localization.GetAppLocalString(300);break;
				case 9: teststr = Localization.GetAppLocalString(301);break;
				case 10: teststr = Localization.GetAppLocalString(302);break;
				case 11: teststr = Localization.GetAppLocalString(303);break;
				case 12: teststr = Localization.GetAppLocalString(304);break;
				default: teststr=""; break;
			}
			return teststr;
		}

		/// <summary>
		/// Each helper compares one code with a fixed value: 2 here, then 1, 3, 4 and 10 for the
		/// helpers below. No other value makes them return true.
		/// </summary>
		public static bool UnknownFunction(int value)
		{
			return (value==2);
		}
		public static bool UnknownDatapoint(int value)
		{
			return (value==1);
		}
		public static bool DataNotAvailable(int value)
		{
			return (value==3);
		}
		public static bool OptimazationRunning(int value)
		{
			return (value==4);
		}

		public static bool KombinationnotAllowed(int value)
		{
			return (value==10);
		}
	}
}
