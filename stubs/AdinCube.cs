// Stand-in for the AdinCube rewarded-ad plugin; ad services are not rebuilt. There is no ad network
// here, so every ad that is asked for is shown and watched to the end.
using System;

public static class AdinCube {
	public static class Rewarded {
		public static void Show(){
			AdinCubeRewardedEventManager.ShowWatchedAd();
		}
	}
}

public static class AdinCubeRewardedEventManager {
	public static event Action OnAdShown, OnAdCompleted, OnAdHidden;
	// Without an ad network no ad is fetched, fails or is clicked, so these are never raised.
#pragma warning disable 0067
	public static event Action OnAdFetched, OnAdClicked;
	public static event Action<string> OnError;
#pragma warning restore 0067

	internal static void ShowWatchedAd(){
		if(OnAdShown != null) OnAdShown();
		if(OnAdCompleted != null) OnAdCompleted();
		if(OnAdHidden != null) OnAdHidden();
	}
}
