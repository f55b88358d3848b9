/*
 * Looks up strings in the project's resources, trying the name joined to a culture suffix first
 * and then the bare name. A private helper turns the current UI culture's name into that suffix
 * through a fixed table.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BelmeVel.Properties;

namespace BelmeVel
{
    public class IXDARO
    {
        private static string _Destination = "en-US";
        private static CultureInfo _CultureInfo = new CultureInfo(_Destination);
        private static string JOIN_CHAR = "_";

        /// <summary>
        /// Both "ja-JP" and "ja" map to the same suffix, while "en-US" maps to an empty one, so an
        /// en-US lookup tries "Title_" before "Title".
        /// </summary>
        private static Dictionary<string, string> CULTURE_DICTIONARY = new Dictionary <string, string>() 
			{
                {"ja-JP", "ja"},
				{"en-US", ""},
                {"ja", "ja"}
            };

        public static void Init()
        {
        }

        public static string GetString(string schemaName, string saffix)
        {
            string resText = string.Empty;
            try
            {
                // The key is the name, "_" and the suffix the caller passes. For example, "Title"
                // with "ja" gives "Title_ja", and an empty suffix gives "Title_".
                resText = BelmeVel.Properties.Resources.ResourceManager.GetString(schemaName + JOIN_CHAR + saffix);
                // ResourceManager gives null for a missing key, so a missing or blank suffixed
                // entry falls back to the unsuffixed name.
                if (string.IsNullOrWhiteSpace(resText))
                {
                    resText = BelmeVel.Properties.Resources.ResourceManager.GetString(schemaName);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return resText;
        }

        private static string GetSaffix()
        {
            string saffix = string.Empty;
            string thisCulture = CultureInfo.CurrentUICulture.Name;
            try
            {
                // On a miss, TryGetValue sets saffix to null, so a culture such as "fr-FR" yields
                // null, which string concatenation treats as empty.
                CULTURE_DICTIONARY.TryGetValue(thisCulture, out saffix);
            }
            catch (Exception)
            {
            }
            return saffix;
        }
    }
}
