/*
 * Product data for non-consumable in-app items that sets the type to NonConsumable and keeps a
 * purchased flag stored in prefs under a key built from the base PrefsName.
 */
using System;

using UnityEngine;

namespace Store {
  public sealed class NonConcumableProductData : AbstractProductData {
    /// <summary>
    /// Purcase value prefs name.
    /// </summary>
    private const string IsPurcasedPrefsFormat = "{0}_ADD";

    /// <summary>
    /// Is product purchased.
    /// </summary>
    public SerializedPrefsBool IsPurchased;

    /// <summary>
    /// Non-concumable product data.
    /// </summary>
    public NonConcumableProductData(InAppProduct inApp, string inAppId,
        bool isActive, string defaultPrice, string defaultCurrency,
        Action onPurchaseAction) :
      base(inApp, inAppId, isActive, defaultPrice, defaultCurrency,
        onPurchaseAction) {
      ProductType = InAppProductType.NonConsumable;
      // The key is PrefsName with "_ADD" appended, so a PrefsName of "X" gives "X_ADD", and the
      // flag reads false until it is set.
      IsPurchased = new SerializedPrefsBool(
          string.Format(IsPurcasedPrefsFormat, PrefsName), false);
    }
  }
}
