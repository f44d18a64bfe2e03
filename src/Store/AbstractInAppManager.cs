using System;
using System.Collections.Generic;

namespace Store {
	public abstract class AbstractInAppManager {
		protected readonly InAppDictionary _inAppDictionary = new InAppDictionary();

		/// <summary>
		/// Raised with true when a purchase goes to the store and with false when it is answered.
		/// </summary>
		public event Action<bool> OnConnectionStateChanged;

		public virtual void Initialize(List<AbstractProductData> products) {
			foreach (AbstractProductData product in products) {
				_inAppDictionary[product.InApp] = product;
			}
		}

		public void Purchase(InAppProduct product) {
			ConnectionStateChange(true);
			StartPurchase(product);
		}

		public void RestorePurchases() {
			StartRestorePurchases();
		}

		protected abstract void StartPurchase(InAppProduct productType);

		protected abstract void StartRestorePurchases();

		protected void ComplitePurchase(string inAppId) {
			foreach (AbstractProductData product in _inAppDictionary.Values) {
				if (product.InAppId != inAppId) continue;
				NonConcumableProductData nonConsumable = product as NonConcumableProductData;
				if (nonConsumable != null) nonConsumable.IsPurchased.Value = true;
				if (product.OnPurchaseAction != null) product.OnPurchaseAction();
				return;
			}
		}

		protected void ConnectionStateChange(bool state) {
			if (OnConnectionStateChanged != null) OnConnectionStateChanged(state);
		}
	}
}
