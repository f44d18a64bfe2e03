/*
 * Checks four data helpers against what the game expects. Preference wrappers fall back to their
 * default until a value is written, and later reads by key see it. The encryption service
 * round-trips text and turns a damaged cipher into an empty string. The localization configuration
 * survives a JSON round trip, and system languages map to codes. The Android push service
 * schedules only future times and can clear everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.SimpleAndroidNotifications;
using Localization.Data;
using Newtonsoft.Json;
using PushNotifications;
using UnityEngine;
using Xunit;

public class DataTests {
	[Fact]
	public void PrefsGiveTheirDefault_ThenWhatWasSet() {
		// These defaults show only while the keys have never been written in the preference store.
		Assert.True(new SerializedPrefsBool("test_bool", true).Value);
		Assert.Equal(3, new SerializedPrefsInt("test_int", 3).Value);
		Assert.Equal(0.5f, new SerializedPrefsFloat("test_float", 0.5f).Value);
		Assert.Equal("guest", new SerializedPrefsString("test_string", "guest").Value);

		new SerializedPrefsBool("test_bool", true).Value = false;
		new SerializedPrefsInt("test_int", 3).Value = 4;
		new SerializedPrefsFloat("test_float", 0.5f).Value = 0.25f;
		new SerializedPrefsString("test_string", "guest").Value = "hero";
		// Each read uses a fresh wrapper, so the value comes from the stored key, not from the
		// object that wrote it.
		Assert.False(new SerializedPrefsBool("test_bool", true).Value);
		Assert.Equal(4, new SerializedPrefsInt("test_int", 3).Value);
		Assert.Equal(0.25f, new SerializedPrefsFloat("test_float", 0.5f).Value);
		Assert.Equal("hero", new SerializedPrefsString("test_string", "guest").Value);
	}

	[Fact]
	public void AesRoundTrips_AndABrokenCipherDecryptsToEmpty() {
		// A 32-byte key and a 16-byte IV are the sizes AES-256 takes.
		var aes = new KeyPairEncryptionService(Enumerable.Range(0, 32).Select(i => (byte)i).ToArray(), Enumerable.Repeat((byte)9, 16).ToArray());
		string cipher = aes.EncryptString("coins=100");
		Assert.NotEqual("coins=100", cipher);
		Assert.Equal("coins=100", aes.DecryptString(cipher));
		// Cutting four characters off the cipher must give an empty string, not an exception.
		Assert.Equal(string.Empty, aes.DecryptString(cipher.Substring(0, cipher.Length - 4)));
	}

	[Fact]
	public void LocalizationConfigurationRoundTripsThroughJson_AndLanguagesMapToCodes() {
		var configuration = new LocalizationConfiguration();
		configuration.SetApiData("key", "Texts");
		configuration.SetSupportedLanguages(new List<string> { "en", "ru" });
		var read = JsonConvert.DeserializeObject<LocalizationConfiguration>(JsonConvert.SerializeObject(configuration));
		Assert.Equal("key", read.ApiData.SpreadsheetApiKey);
		Assert.Equal("Texts", read.ApiData.SpreadsheetSheetName);
		Assert.Equal(new[] { "en", "ru" }, read.SupportedLanguages);

		var languages = new LocalizationLanguagesDictionary();
		Assert.Equal("ru", languages.GetLanguageCode(SystemLanguage.Russian));
		// 999 is outside the enum's named values, so it falls to the "Unknown" code.
		Assert.Equal("Unknown", languages.GetLanguageCode((SystemLanguage)999));
	}

	[Fact]
	public void AndroidPushSchedulesOnlyFuturePushes_AndCancelsAll() {
		IPushService push = new AndroidPushService();
		// Clears any notifications left by earlier runs, so the single-item check below counts
		// only this test's pushes.
		push.CancelAllLocalNotifications();
		push.CreateLocalPush("Bonus", "Come back", DateTime.Now.AddMinutes(10));
		push.CreateLocalPush("Late", "Gone", DateTime.Now.AddMinutes(-1));
		// The push set one minute in the past is dropped, leaving only "Bonus".
		ScheduledNotification scheduled = Assert.Single(NotificationManager.Scheduled);
		Assert.Equal("Bonus", scheduled.Title);
		// The delay is measured from a slightly later Now, so it lands just under 10 minutes.
		Assert.InRange(scheduled.Delay.TotalMinutes, 9.9, 10);

		push.CancelAllLocalNotifications();
		Assert.Empty(NotificationManager.Scheduled);
	}
}
