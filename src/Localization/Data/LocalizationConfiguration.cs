/*
 * Holds the serializable localization settings: spreadsheet access data, a default language code,
 * an auto-detect flag and a list of supported language codes. Json.NET fills the private setters
 * through JsonProperty. After construction, the two Set methods are the only public way to change
 * values in code.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Localization.Data
{
	public class LocalizationConfiguration
	{
        /// <summary>
        /// The defaults avoid nulls: empty strings, an empty list, and auto-detection switched on.
        /// </summary>
        public LocalizationConfiguration() {
            ApiData = new LocalizationApiData(string.Empty, string.Empty);
            DefaultLanguageCode = string.Empty;
            AutoDetectLanguage = true;
            SupportedLanguages = new List<string>();
        }

        [JsonProperty]
        public LocalizationApiData ApiData { get; private set; }
        [JsonProperty]
        public string DefaultLanguageCode { get; private set; }
        [JsonProperty]
        public bool AutoDetectLanguage { get; private set; }
        [JsonProperty]
        public List<string> SupportedLanguages { get; private set; }

        public void SetSupportedLanguages(List<string> supportedLanguages) {
            SupportedLanguages = supportedLanguages;
        }

        public void SetApiData(string spreadsheetApiKey, string spreadsheetSheetName) {
            ApiData = new LocalizationApiData(spreadsheetApiKey, spreadsheetSheetName);
        }
    }
}
