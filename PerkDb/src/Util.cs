/*
 * Static string helpers for the Perk store: separator characters for the current and the older
 * format, plus routines that strip separators, add or remove quoting, pad to a fixed width and
 * rewrite schema field names. Each method works on its argument alone and takes its quoting, fill
 * and marker strings from Strings.StringTable.
 */
using System;
using System.Text;


namespace PerkDb
{
	internal class Util
	{
        /// <summary>
        /// Control characters with codes 3 and 4.
        /// </summary>
        internal static char eEndField = Convert.ToChar(3);
        internal static char eEndLine = Convert.ToChar(4);

        // v1 Perk legacy characters
        internal static string foField_V1 = System.Convert.ToChar(253).ToString();
        internal static int fIntField_V1 = 253;
        
        internal static string foLine_V1 = System.Convert.ToChar(254).ToString();
        internal static int fintLine_V1 = 254;
        
        /// <summary>
        /// Replaces every character with code 253 or 254 by the table string GetString47 and copies
        /// all other characters unchanged.
        /// </summary>
        internal static string StripTab(string inString)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(inString.Length);
            for (int i = 0; i <= inString.Length - 1; i++)
            {
                if (inString.Substring(i, 1) == foField_V1 | inString.Substring(i, 1) == foLine_V1)
                {
                    sb.Append(Strings.StringTable.GetString47());
                }
                else
                {
                    sb.Append(inString.Substring(i, 1));
                }
            }
            return sb.ToString();
        }

        internal static string SingleQuoted(string unQuoted)
		{
			// returns the value in unquoted as surrounded by single quotes
			
			string checkChar = null;
			bool bAppendSQ = false;
			// The scan starts at index 1, so only a disallowed character after the first triggers
			// the rewrite, although the rewrite then covers index 0 as well. Allowed means between
			// space and tilde, or code 222: | binds tighter than &&, so code 222 is exempt from
			// both tests.
			for (int i = 1; i <= unQuoted.Length - 1; i++) {
				checkChar = unQuoted.Substring(i, 1);
				if (Convert.ToChar(checkChar) < ' ' | Convert.ToChar(checkChar) > '~' && Convert.ToChar(checkChar) != 222) {
					bAppendSQ = true;
					break;
				}
			}
			
			if (bAppendSQ) {
				string stFieldName = unQuoted;
				unQuoted = Strings.StringTable.GetString0();
				for (int i = 0; i <= stFieldName.Length - 1; i++) {
					checkChar = stFieldName.Substring(i, 1);
					if ((Convert.ToChar(checkChar) < ' ' | Convert.ToChar(checkChar) > '~') & Convert.ToChar(checkChar) != 222) {
						unQuoted += Strings.StringTable.GetString14();
					} else {
						unQuoted += checkChar;
					}
				}
			}
			
			// Each occurrence of the wrapping string GetString139 is replaced with GetString140
			// before the value is wrapped in it at both ends.
			if (unQuoted.Contains(Strings.StringTable.GetString139())) {
				string sBuildName = unQuoted;
				unQuoted = Strings.StringTable.GetString0();
				for (int i = 0; i <= sBuildName.Length - 1; i++) {
					if (sBuildName.Substring(i, 1) != Strings.StringTable.GetString139()) {
						unQuoted += sBuildName.Substring(i, 1);
					} else {
						unQuoted += Strings.StringTable.GetString140();
					}
				}
			}
			return Strings.StringTable.GetString139() + unQuoted + Strings.StringTable.GetString139();
		}

        /// <summary>
        /// Drops one leading mark and then one trailing mark, where each may be GetString139 or
        /// GetString23 independently, so mixed marks are removed too. The trailing character is
        /// examined only when a leading mark was removed.
        /// </summary>
        internal static string RemoveSingleQuotes(string stringToModify)
		{
			// Returns the value of 'unquoted' without the surrounding quotes
			if (stringToModify.Length > 0) {
				if (stringToModify.Substring(0, 1) == Strings.StringTable.GetString139() | stringToModify.Substring(0, 1) == Strings.StringTable.GetString23()) {
					stringToModify = stringToModify.Substring(1, stringToModify.Length - 1);
					if (stringToModify.Length > 0 && (stringToModify.Substring(stringToModify.Length - 1, 1) == Strings.StringTable.GetString139() | stringToModify.Substring(stringToModify.Length - 1, 1) == Strings.StringTable.GetString23())) {
						stringToModify = stringToModify.Substring(0, stringToModify.Length - 1);
					}
				}
			}
			return stringToModify;
		}
        
        /// <summary>
        /// Strips in place by the same rules; returns true only when both ends were removed, and a
        /// lone leading mark is still dropped while false is returned.
        /// </summary>
        internal static bool InternalRemoveSingleQuotes(ref string stringToModify)
		{
			// Returns the value of 'unquoted' without the surrounding quotes
			// returns true if we took any chars off, false if we didn't.
			bool retVal = false;
			
			if (stringToModify.Length > 0) {
				if (stringToModify.Substring(0, 1) == Strings.StringTable.GetString139() | stringToModify.Substring(0, 1) == Strings.StringTable.GetString23()) {
					stringToModify = stringToModify.Substring(1, stringToModify.Length - 1);
					if (stringToModify.Length > 0 && (stringToModify.Substring(stringToModify.Length - 1, 1) == Strings.StringTable.GetString139() | stringToModify.Substring(stringToModify.Length - 1, 1) == Strings.StringTable.GetString23())) {
						stringToModify = stringToModify.Substring(0, stringToModify.Length - 1);
						retVal = true;
					}
				}
			}
			return retVal;
		}

        /// <summary>
        /// Deletes each occurrence of the two-character table string GetString141, stepping back
        /// one position after a deletion so the spot is checked again; the result is always true.
        /// </summary>
        internal static bool RemoveDoubleQuotes(ref string stringToModify)
		{
			if (stringToModify.Length > 0) {
				int i = 0;
				for (i = 0; i <= stringToModify.Length - 2; i++) {
					if (stringToModify.Substring(i, 2) == Strings.StringTable.GetString141()) {
						stringToModify = stringToModify.Substring(0, i) + stringToModify.Substring(i + 2, stringToModify.Length - i - 2);
						i--;
					}
					if (i >= stringToModify.Length - 2) {
						break;
					}
				}
			}
            return true;
		}

        /// <summary>
        /// Trims trailing whitespace, then pads with the first character of GetString47 or
        /// truncates to exactly sizeToAchieve; sizes above 99 throw. For example, size 5 turns "ab
        /// " into "ab" plus three fill characters.
        /// </summary>
        internal static string PadString(string inString, int sizeToAchieve)
		{
			StringBuilder sb;
			string retVal;
			retVal = inString.TrimEnd();

            if (sizeToAchieve > 99)
            {
                throw new System.InvalidOperationException(Strings.StringTable.GetString142());
            }

            if ((retVal.Length < sizeToAchieve))
            {
                sb = new StringBuilder(retVal, 99);
                sb.Append(Convert.ToChar(Strings.StringTable.GetString47()), (sizeToAchieve - retVal.Length));
                retVal = sb.ToString();
            }
            else if ((retVal.Length > sizeToAchieve))
            {
                retVal = retVal.Substring(0, sizeToAchieve);
            }
            return retVal;
		}

		/// <summary>
		/// When the name contains GetString109, every occurrence is first replaced by GetString111.
		/// GetString109 is then inserted before each character whose code lies between the first
		/// characters of GetString32 and GetString110. Names without it are returned unchanged.
		/// </summary>
		internal static string TranslateDBFieldToPerkFormat(string schemaFieldName)
		{
			string stTemp = Strings.StringTable.GetString0();
			
			if (schemaFieldName.Contains(Strings.StringTable.GetString109())) {
				schemaFieldName = schemaFieldName.Replace(Strings.StringTable.GetString109(), Strings.StringTable.GetString111());
				for (int i = 0; i <= schemaFieldName.Length - 1; i = i + 1) {
					if (Convert.ToChar(schemaFieldName.Substring(i, 1)) >= Convert.ToChar(Strings.StringTable.GetString32()) & Convert.ToChar(schemaFieldName.Substring(i, 1)) <= Convert.ToChar(Strings.StringTable.GetString110())) {
						stTemp += Strings.StringTable.GetString109();
					}
					stTemp += schemaFieldName.Substring(i, 1);
				}
			} else {
				stTemp = schemaFieldName;
			}
			
			return stTemp;
		}
	}
}
