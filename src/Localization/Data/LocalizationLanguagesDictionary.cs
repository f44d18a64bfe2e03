/*
 * Maps Unity's SystemLanguage values to short language code strings. The parameterless
 * GetLanguageCode reads Application.systemLanguage and passes it to the overload. The overload
 * looks the value up and falls back to "Unknown" for any language missing from the table, so
 * callers always get a non-null string.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Localization.Data
{
    public class LocalizationLanguagesDictionary
    {
        /// <summary>
        /// Afrikaans and Unknown map to the same "Unknown" string that the lookup returns on a
        /// miss, so callers see one value for every unsupported language. Chinese has a generic
        /// entry plus separate simplified and traditional codes. In this index initializer, a
        /// repeated key would overwrite the earlier entry rather than throw.
        /// </summary>
        private Dictionary<SystemLanguage, string> dictionary = new Dictionary<SystemLanguage, string>()
        {
            [SystemLanguage.Arabic] = "ar",
            [SystemLanguage.Basque] = "eu",
            [SystemLanguage.Belarusian] = "be",
            [SystemLanguage.Bulgarian] = "bg",
            [SystemLanguage.Catalan] = "ca",
            [SystemLanguage.Chinese] = "zh",
            [SystemLanguage.ChineseSimplified] = "zh-sp",
            [SystemLanguage.ChineseTraditional] = "zh-tr",
            [SystemLanguage.Czech] = "cs",
            [SystemLanguage.Danish] = "da",
            [SystemLanguage.Dutch] = "ni",
            [SystemLanguage.English] = "en",
            [SystemLanguage.Estonian] = "et",
            [SystemLanguage.Faroese] = "fo",
            [SystemLanguage.Finnish] = "fi",
            [SystemLanguage.French] = "fr",
            [SystemLanguage.German] = "de",
            [SystemLanguage.Greek] = "el",
            [SystemLanguage.Hebrew] = "he",
            [SystemLanguage.Hungarian] = "hu",
            [SystemLanguage.Icelandic] = "is",
            [SystemLanguage.Indonesian] = "id",
            [SystemLanguage.Italian] = "it",
            [SystemLanguage.Japanese] = "jp",
            [SystemLanguage.Korean] = "ko",
            [SystemLanguage.Latvian] = "lv",
            [SystemLanguage.Lithuanian] = "lt",
            [SystemLanguage.Norwegian] = "no",
            [SystemLanguage.Polish] = "pl",
            [SystemLanguage.Portuguese] = "pt",
            [SystemLanguage.Romanian] = "ro",
            [SystemLanguage.Russian] = "ru",
            [SystemLanguage.SerboCroatian] = "sr",
            [SystemLanguage.Slovak] = "sk",
            [SystemLanguage.Slovenian] = "sl",
            [SystemLanguage.Spanish] = "sp",
            [SystemLanguage.Swedish] = "sv",
            [SystemLanguage.Thai] = "th",
            [SystemLanguage.Turkish] = "tr",
            [SystemLanguage.Ukrainian] = "uk",
            [SystemLanguage.Vietnamese] = "vi",
            [SystemLanguage.Afrikaans] = "Unknown",
            [SystemLanguage.Unknown] = "Unknown",
        };

        public string GetLanguageCode() {
            return GetLanguageCode(Application.systemLanguage);
        }

        /// <summary>
        /// For example, SystemLanguage.German returns "de", and a language not listed above returns
        /// "Unknown". TryGetValue overwrites the initial value of code either way.
        /// </summary>
        public string GetLanguageCode(SystemLanguage systemLanguage) {
            string code = string.Empty;
            if (dictionary.TryGetValue(systemLanguage, out code)) {
                return code;
            } else {
                return "Unknown";
            }
        }
    }
}
