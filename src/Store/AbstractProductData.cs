using System;

namespace Store {
	public abstract class AbstractProductData {
		protected AbstractProductData(InAppProduct inApp, string inAppId, bool isActive, string defaultPrice,
			string defaultCurrency, Action onPurchaseAction) {
			InApp = inApp;
			InAppId = inAppId;
			IsActive = isActive;
			DefaultPrice = defaultPrice;
			DefaultCurrency = defaultCurrency;
			OnPurchaseAction = onPurchaseAction;
		}

		public InAppProduct InApp { get; private set; }
		public string InAppId { get; private set; }
		public bool IsActive { get; private set; }
		public string DefaultPrice { get; private set; }
		public string DefaultCurrency { get; private set; }
		public Action OnPurchaseAction { get; private set; }
		public InAppProductType ProductType { get; protected set; }

		/// <summary>
		/// The name that the product's prefs are stored under.
		/// </summary>
		public string PrefsName {
			get { return InApp.ToString(); }
		}
	}
}
