/*
 * Non-skippable video ad callbacks for load, load failure, show, finish, and close with a finished
 * flag.
 */
namespace AppodealAds.Unity.Common {
	public interface INonSkippableVideoAdListener {
		void onNonSkippableVideoLoaded ();
		void onNonSkippableVideoFailedToLoad ();
		void onNonSkippableVideoShown ();
		void onNonSkippableVideoFinished ();
		void onNonSkippableVideoClosed (bool finished);
	}
}
