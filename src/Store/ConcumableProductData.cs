/*
 * Product data for consumable in-app items that passes every constructor argument unchanged to
 * AbstractProductData and then sets the product type to Consumable.
 */
using System;

using UnityEngine;

namespace Store {
  public sealed class ConcumableProductData : AbstractProductData {
    public ConcumableProductData(InAppProduct inApp, string inAppId, bool isActive, string defaultPrice,
        string defaultCurrency, Action onPurchaseAction) :
      base(inApp, inAppId, isActive, defaultPrice, defaultCurrency,
        onPurchaseAction) {
      ProductType = InAppProductType.Consumable;
    }
  }
}
