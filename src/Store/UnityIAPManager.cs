using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

namespace Store {
	public abstract class UnityIAPManager : AbstractInAppManager, IStoreListener {
		private IStoreController _storeController;

		public override void Initialize(List<AbstractProductData> products) {
			base.Initialize(products);
			UnityPurchasing.Initialize(this, GetConfigurationBuilder());
		}

		protected virtual ConfigurationBuilder GetConfigurationBuilder() {
			ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
			foreach (AbstractProductData product in _inAppDictionary.Values) {
				// InAppProductType lists the same kinds in the same order as ProductType.
				builder.AddProduct(product.InAppId, (ProductType)product.ProductType);
			}
			return builder;
		}

		protected override void StartPurchase(InAppProduct productType) {
			_storeController.InitiatePurchase(_inAppDictionary.GetObject(productType).InAppId);
		}

		public void OnInitialized(IStoreController controller, IExtensionProvider extensions) {
			_storeController = controller;
		}

		public void OnInitializeFailed(InitializationFailureReason error) {
			Debug.LogWarning(string.Format("Store initialization failed: {0}", error));
		}

		public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e) {
			ComplitePurchase(e.purchasedProduct.definition.id);
			ConnectionStateChange(false);
			return PurchaseProcessingResult.Complete;
		}

		public void OnPurchaseFailed(Product product, PurchaseFailureReason reason) {
			Debug.LogWarning(string.Format("Purchase of {0} failed: {1}", product != null ? product.definition.id : "?", reason));
			ConnectionStateChange(false);
		}
	}
}
