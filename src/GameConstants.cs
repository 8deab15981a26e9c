public class GameConstants {

	// The remove-ads purchase is stored under this name; gameoverads reads it as "showAds".
	public const string remove_Ads_Preference_Tag = "showAds";
	// The store's product id for removing ads.
	public const string remove_Ads_Product_Id = "remove_ads";
	public static int levelUnlockedNo = 1;
	// 1-based: the vehicle's index in VehicleManager.vehicleList plus one.
	public static int vehicleSelected = 1;
}
