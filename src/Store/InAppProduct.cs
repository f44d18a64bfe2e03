namespace Store {
	public enum InAppProduct {
		NoAds,
		Coins
	}
}
