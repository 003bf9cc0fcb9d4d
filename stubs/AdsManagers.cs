// Stand-ins for the two ad services the game calls (MTS on the loading screen, OBMENO in the garage
// and the race). Ads are not rebuilt: each manager registers itself as Instance when it is in the
// scene, and ShowAd shows no ad.
using UnityEngine;

public class MTSAdsManager : MonoBehaviour {
	public static MTSAdsManager Instance;

	void Awake () {
		Instance = this;
	}

	public void ShowAd (GameState state) {
	}
}

public class OBMENOAdsManager : MonoBehaviour {
	public static OBMENOAdsManager Instance;

	void Awake () {
		Instance = this;
	}

	public void ShowAd (GameState state) {
	}
}
