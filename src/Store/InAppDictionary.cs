using System.Collections.Generic;

namespace Store {
	public class InAppDictionary : Dictionary<InAppProduct, AbstractProductData> {
		public AbstractProductData GetObject(InAppProduct inApp) {
			return this[inApp];
		}
	}
}
