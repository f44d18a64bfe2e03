/*
 * Unity IAP manager for Google Play that takes the base configuration builder, sets the Google
 * Play public key on it, and returns it.
 */
using UnityEngine.Purchasing;

namespace Store {
    public class GooglePlayInAppManager : UnityIAPManager {

        protected override ConfigurationBuilder GetConfigurationBuilder()
        {
            var configurationBuilder = base.GetConfigurationBuilder();
            configurationBuilder.Configure<IGooglePlayConfiguration>().SetPublicKey(string.Empty);
            return configurationBuilder;
        }
        
        protected override void StartRestorePurchases() {
        }
    }
}
