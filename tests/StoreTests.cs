/*
 * Checks the store managers with a NoAds non-consumable and a Coins consumable, counting each
 * product's action runs and the connection states reported. xUnit builds a new class instance for
 * each test, so the counters start at zero.
 */
using System.Collections.Generic;
using Store;
using UnityEngine.Purchasing;
using Xunit;

public class StoreTests {
	private int _noAdsActions;
	private int _coinsActions;
	private readonly List<bool> _connectionStates = new List<bool>();

	private T CreateStore<T>() where T : AbstractInAppManager, new() {
		var store = new T();
		store.OnConnectionStateChanged += _connectionStates.Add;
		store.Initialize(new List<AbstractProductData> {
			new NonConcumableProductData(InAppProduct.NoAds, "test.noads", true, "0.99", "USD", () => _noAdsActions++),
			new ConcumableProductData(InAppProduct.Coins, "test.coins", true, "0.99", "USD", () => _coinsActions++)
		});
		return store;
	}

	[Fact]
	public void EditorPurchaseMarksANonConsumablePurchased_AndRunsActionsEachTime() {
		EditorInAppManager store = CreateStore<EditorInAppManager>();
		store.Purchase(InAppProduct.NoAds);
		Assert.True(new SerializedPrefsBool("NoAds_ADD", false).Value);
		Assert.Equal(1, _noAdsActions);
		// A purchase reports connected, then disconnected.
		Assert.Equal(new[] { true, false }, _connectionStates);

		store.Purchase(InAppProduct.Coins);
		store.Purchase(InAppProduct.Coins);
		Assert.Equal(2, _coinsActions);
	}

	[Fact]
	public void GooglePlayPurchaseAnsweredUnpaidRunsNothing_PaidCompletes_WithItsConfiguration() {
		CreateStore<GooglePlayInAppManager>().Purchase(InAppProduct.Coins);
		// An empty key, not null, shows the manager did configure a Google Play public key.
		Assert.Equal(string.Empty, UnityPurchasing.GooglePlayPublicKey);
		Assert.Equal(0, _coinsActions);
		Assert.Equal(new[] { true, false }, _connectionStates);

		// Static, so the finally block resets it for other tests.
		UnityPurchasing.AnswerPaid = true;
		try {
			CreateStore<GooglePlayInAppManager>().Purchase(InAppProduct.Coins);
		} finally {
			UnityPurchasing.AnswerPaid = false;
		}
		Assert.Equal(1, _coinsActions);
	}
}
