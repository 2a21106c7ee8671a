// A plain stand-in for the ad service, which can't be reached here: it shows no ad and counts those asked for.
public static class AdsCotroller {
	public static int shown;
	public static void ShowAds () { shown++; }
}
