/*
 * Holds a spreadsheet API key and sheet name that can't be changed from outside; JsonProperty lets
 * Json.NET serialize and fill the private setters.
 */
using Newtonsoft.Json;

namespace Localization.Data
{
	public class LocalizationApiData
	{
        public LocalizationApiData(string spreadsheetApiKey, string spreadsheetSheetName) {
            SpreadsheetApiKey = spreadsheetApiKey;
            SpreadsheetSheetName = spreadsheetSheetName;
        }

        [JsonProperty]
        public string SpreadsheetApiKey { get; private set; }
        [JsonProperty]
        public string SpreadsheetSheetName { get; private set; }
    }
}
