/*
 * Holds one language's texts: a language code plus a key-to-text dictionary, both set at
 * construction and serialized through JsonProperty on private setters.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Localization.Data
{
	public class LocalizationLanguage
	{
        public LocalizationLanguage(string languageCode, Dictionary<string, string> textValues) {
            LanguageCode = languageCode;
            TextValues = textValues;
        }

        [JsonProperty]
        public string LanguageCode { get; private set; }
        [JsonProperty]
        public Dictionary<string, string> TextValues { get; private set; }
	}
}
