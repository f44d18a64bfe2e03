// Stand-in for Unity IAP (UnityEngine.Purchasing), not the package and no store: only the members
// that the project calls. A billing stand-in: it answers every purchase unpaid (PaymentDeclined)
// unless a test's own call has set AnswerPaid.
using System.Collections.Generic;

namespace UnityEngine.Purchasing {
	public enum ProductType {
		Consumable,
		NonConsumable,
		Subscription
	}

	public enum PurchaseProcessingResult {
		Complete
	}

	public enum PurchaseFailureReason {
		PaymentDeclined,
		ProductUnavailable
	}

	public enum InitializationFailureReason {
		NoProductsAvailable
	}

	public interface IGooglePlayConfiguration {
		void SetPublicKey(string key);
	}

	public interface IExtensionProvider {
	}

	public interface IStoreController {
		void InitiatePurchase(string productId);
	}

	public interface IStoreListener {
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
	}

	public class StandardPurchasingModule {
		public static StandardPurchasingModule Instance() {
			return new StandardPurchasingModule();
		}
	}

	public class ProductDefinition {
		public string id { get; internal set; }
	}

	public class Product {
		public ProductDefinition definition { get; internal set; }
	}

	public class PurchaseEventArgs {
		public Product purchasedProduct { get; internal set; }
	}

	public class ConfigurationBuilder : IGooglePlayConfiguration {
		internal readonly List<Product> products = new List<Product>();
		internal string googlePlayPublicKey;

		public static ConfigurationBuilder Instance(StandardPurchasingModule module) {
			return new ConfigurationBuilder();
		}

		/// <summary>
		/// The product type is ignored here, while Unity records it on the product definition.
		/// </summary>
		public ConfigurationBuilder AddProduct(string id, ProductType type) {
			products.Add(new Product { definition = new ProductDefinition { id = id } });
			return this;
		}

		public T Configure<T>() {
			return (T)(object)this;
		}

		void IGooglePlayConfiguration.SetPublicKey(string key) {
			googlePlayPublicKey = key;
		}
	}

	public static class UnityPurchasing {
		/// <summary>
		/// Off: every purchase is declined. Only a test's own call sets it.
		/// </summary>
		public static bool AnswerPaid;

		/// <summary>
		/// The Google Play public key of the last initialisation; null when none was configured.
		/// </summary>
		public static string GooglePlayPublicKey { get; private set; }

		/// <summary>
		/// Runs the listener's callbacks at once, inside this call, whereas Unity IAP initializes
		/// asynchronously after contacting the store.
		/// </summary>
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) {
			GooglePlayPublicKey = builder.googlePlayPublicKey;
			if (builder.products.Count == 0) {
				listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
				return;
			}
			// Passes null for the extensions, where Unity hands the listener an extension
			// provider.
			listener.OnInitialized(new StoreController(listener, builder.products), null);
		}

		private class StoreController : IStoreController {
			private readonly IStoreListener _listener;
			private readonly List<Product> _products;

			public StoreController(IStoreListener listener, List<Product> products) {
				_listener = listener;
				_products = products;
			}

			public void InitiatePurchase(string productId) {
				Product product = _products.Find(p => p.definition.id == productId);
				if (product == null) {
					_listener.OnPurchaseFailed(null, PurchaseFailureReason.ProductUnavailable);
				} else if (AnswerPaid) {
					_listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
				} else {
					_listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				}
			}
		}
	}
}
