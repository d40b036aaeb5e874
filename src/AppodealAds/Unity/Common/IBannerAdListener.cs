/*
 * Banner ad callbacks: loaded (with a precache flag), load failure, shown and clicked.
 */
namespace AppodealAds.Unity.Common {
	public interface IBannerAdListener {
		void onBannerLoaded(bool isPrecache);
		void onBannerFailedToLoad();
		void onBannerShown();
		void onBannerClicked();
	}
}
