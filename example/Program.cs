using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Assets.SimpleAndroidNotifications;
using Common.Utils.Encryption;
using Localization.Data;
using Newtonsoft.Json;
using PushNotifications;
using Store;
using UnityEngine;

/// <summary>
/// Plays Unity's part: builds the scene objects, touches them and plays frames, and calls the other
/// classes as the rest of the game would.
/// </summary>
public static class Program {
	public static void Main() {
		Scene.CreateSoundManager();

		Console.WriteLine("== Publisher button (connection: {0})", Application.internetReachability);
		Scene.Tap(Scene.Create<PublisherButton>());

		Console.WriteLine("== Drag and drop");
		DropSlot slot1 = Scene.Create<DropSlot>("_slotId", 1);
		DropSlot slot2 = Scene.Create<DropSlot>("_slotId", 2);
		slot1.transform.position = new Vector3(3f, 0f, 0f);
		slot2.transform.position = new Vector3(-3f, 0f, 0f);
		DragPiece piece = Scene.Create<DragPiece>("_pieceId", 1);
		Scene.Drag(piece, slot1.transform.position);
		Console.WriteLine("Piece 1 on slot 1: placed on slot 1 {0}", piece.PlacedOn == slot1);
		piece = Scene.Create<DragPiece>("_pieceId", 1);
		Scene.Drag(piece, slot2.transform.position);
		Engine.Run(0.5f);
		Console.WriteLine("Piece 1 on slot 2: placed {0}, back at {1}", piece.PlacedOn != null, piece.transform.position);

		Console.WriteLine("== Load screen");
		GameObject screen = new GameObject("screen");
		LoadscreenManager loadscreen = Scene.Create<LoadscreenManager>("_screen", screen, "_collider", screen.AddComponent<BoxCollider>());
		Engine.Run(0.1f);
		float wait = loadscreen.Show(LevelId.Level1, () => Console.WriteLine("Show callback: load {0}", LevelId.Level1));
		Console.WriteLine("Shown {0}", screen.activeSelf);
		Engine.Run(wait);
		wait = loadscreen.Hide(() => Console.WriteLine("Hide callback: screen shown {0}", screen.activeSelf));
		Console.WriteLine("Hiding, still shown {0}", screen.activeSelf);
		Engine.Run(wait);

		Console.WriteLine("== Popup camera");
		tk2dBaseSprite dummy = Scene.Create<tk2dBaseSprite>();
		dummy.color = new Color(0f, 0f, 0f, 0f);
		BoxCollider blocker = dummy.gameObject.AddComponent<BoxCollider>();
		blocker.enabled = false;
		PopupCamera popup = Scene.Create<PopupCamera>("dummySprite", dummy, "dummyCollider", blocker);
		popup.ShowDummy();
		Engine.Run(0.2f);
		Console.WriteLine("Dummy shown: alpha {0:F2}, blocking {1}", dummy.color.a, popup.BlockColliderEnabled);
		popup.HideDummy();
		Engine.Run(0.1f);
		Console.WriteLine("Dummy hidden: alpha {0:F2}, blocking {1}", dummy.color.a, popup.BlockColliderEnabled);

		Console.WriteLine("== Prefs");
		var music = new SerializedPrefsBool("music", true);
		var level = new SerializedPrefsInt("level", 1);
		var volume = new SerializedPrefsFloat("volume", 0.5f);
		var player = new SerializedPrefsString("player", "guest");
		Console.WriteLine("Defaults: {0} {1} {2} {3}", music.Value, level.Value, volume.Value, player.Value);
		music.Value = false;
		level.Value = 4;
		volume.Value = 0.8f;
		player.Value = "hero";
		Console.WriteLine("Read back: {0} {1} {2} {3}", new SerializedPrefsBool("music", true).Value,
			new SerializedPrefsInt("level", 1).Value, new SerializedPrefsFloat("volume", 0.5f).Value, new SerializedPrefsString("player", "guest").Value);

		Console.WriteLine("== Encryption");
		IEncryptionService aes = new KeyPairEncryptionService(RandomNumberGenerator.GetBytes(32), RandomNumberGenerator.GetBytes(16));
		string cipher = aes.EncryptString("coins=100");
		Console.WriteLine("AES: {0} -> {1}", cipher, aes.DecryptString(cipher));
		Console.WriteLine("No encryption: {0}", new NoEncryptionService().EncryptString("coins=100"));

		Console.WriteLine("== Localization");
		var configuration = new LocalizationConfiguration();
		configuration.SetApiData("api-key", "Texts");
		configuration.SetSupportedLanguages(new List<string> { "en", "ru" });
		string json = JsonConvert.SerializeObject(configuration);
		configuration = JsonConvert.DeserializeObject<LocalizationConfiguration>(json);
		Console.WriteLine("{0}\nRead back: sheet {1}, languages {2}", json, configuration.ApiData.SpreadsheetSheetName, string.Join(",", configuration.SupportedLanguages));
		Console.WriteLine("System language {0}: code {1}", Application.systemLanguage, new LocalizationLanguagesDictionary().GetLanguageCode());

		Console.WriteLine("== Push notifications");
		IPushService push = new AndroidPushService();
		push.CreateLocalPush("Daily bonus", "Your coins are waiting", DateTime.Now.AddSeconds(90));
		push.CreateLocalPush("Too late", "This one is in the past", DateTime.Now.AddSeconds(-5));
		Console.WriteLine("Scheduled: {0}", NotificationManager.Scheduled.Count);
		push.CancelAllLocalNotifications();
		Console.WriteLine("After cancel: {0}", NotificationManager.Scheduled.Count);

		Console.WriteLine("== Store");
		var noAds = new NonConcumableProductData(InAppProduct.NoAds, "com.game.noads", true, "0.99", "USD", () => Console.WriteLine("Action: ads removed"));
		var coins = new ConcumableProductData(InAppProduct.Coins, "com.game.coins", true, "0.99", "USD", () => Console.WriteLine("Action: 100 coins added"));
		var products = new List<AbstractProductData> { noAds, coins };
		AbstractInAppManager editor = new EditorInAppManager();
		AbstractInAppManager googlePlay = new GooglePlayInAppManager();
		editor.OnConnectionStateChanged += state => Console.WriteLine("Editor store connection {0}", state);
		googlePlay.OnConnectionStateChanged += state => Console.WriteLine("Google Play connection {0}", state);
		editor.Initialize(products);
		googlePlay.Initialize(products);
		editor.Purchase(InAppProduct.NoAds);
		Console.WriteLine("No ads purchased: {0}", noAds.IsPurchased.Value);
		editor.Purchase(InAppProduct.Coins);
		googlePlay.Purchase(InAppProduct.Coins);
	}
}
