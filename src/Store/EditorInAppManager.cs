/*
 * In-app manager for the editor that completes any requested purchase at once, using the id looked
 * up for the product, then reports the connection state as false.
 */
using UnityEngine;

namespace Store {
    public class EditorInAppManager : AbstractInAppManager {

        /// <summary>
        /// Start purchase method.
        /// </summary>
        protected override void StartPurchase(InAppProduct productType) {

            ComplitePurchase(_inAppDictionary.GetObject(productType).InAppId);
            
            ConnectionStateChange(false);
        }


        protected override void StartRestorePurchases() {
        }
    }
}
