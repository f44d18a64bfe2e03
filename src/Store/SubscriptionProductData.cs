/*
 * Product data for subscription in-app items that forwards all arguments to AbstractProductData
 * and sets the product type to Subscription.
 */
using System;

namespace Store {
public class SubscriptionProductData : AbstractProductData {
public SubscriptionProductData(InAppProduct inApp, string inAppId, bool isActive, string defaultPrice, string defaultCurrency, Action onPurchaseAction) : base(inApp, inAppId, isActive, defaultPrice,
defaultCurrency, onPurchaseAction) {
    ProductType = InAppProductType.Subscription;
  }
}
}
