namespace Store {
	public enum InAppProductType {
		Consumable,
		NonConsumable,
		Subscription
	}
}
