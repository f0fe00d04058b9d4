/*
 * Hides three option buttons on Awake and re-enables them 6.7 to 7.4 s later. For Kasuslo values
 * 3, 4, 7 or 10, it also registers with the mobile ads library and shows a bottom-centred floating
 * banner 1.2 s after Start.
 */
using UnityEngine;
using com.amazon.mas.cpt.ads;

public class MunculnyaABC : MonoBehaviour {

	public GameObject tomboLsiA;
	public GameObject tomboLsiB;
	public GameObject tomboLsiC;

	public string androidKeyDua;
	public string iosKeyDua;

	IAmazonMobileAds mobileAds;

	float munculABC = 6.7f;
	int kasusNomor = 3;

	void Awake () {
		kasusNomor = PlayerPrefs.GetInt ("Kasuslo");
		tomboLsiA.SetActive (false);
		tomboLsiB.SetActive (false);
		tomboLsiC.SetActive (false);
	}

	void Start () {
		if (kasusNomor == 3 || kasusNomor == 4 || kasusNomor == 7 || kasusNomor == 10) {
			SetAppKeyDua ();
			// DisplayFloatingAd needs mobileAds, which only SetAppKeyDua assigns, so the call
			// above must come first.
			Invoke ("DisplayFloatingAd", 1.2f);
		}
	}

	void FixedUpdate () {
		munculABC -= Time.deltaTime;

		// Enables the buttons on every fixed step within the 0.7 s window. After the window, they
		// are left as they are.
		if (munculABC <= 0f && munculABC >= -0.7f) {
			munculdong ();
		}
		
	}

	void munculdong (){
		tomboLsiA.SetActive (true);
		tomboLsiB.SetActive (true);
		tomboLsiC.SetActive (true);
	}

	public void SetAppKeyDua (){
		mobileAds = AmazonMobileAdsImpl.Instance;
		ApplicationKey kunciApp = new ApplicationKey ();
		kunciApp.StringValue = androidKeyDua;
		mobileAds.SetApplicationKey (kunciApp);
		mobileAds.RegisterApplication ();
	}

	public void DisplayFloatingAd (){
		Placement tempatIklan = new Placement ();
		tempatIklan.Dock = Dock.BOTTOM;
		tempatIklan.HorizontalAlign = HorizontalAlign.CENTER;
		tempatIklan.AdFit = AdFit.FIT_AD_SIZE;
		Ad iklanNya = mobileAds.CreateFloatingBannerAd (tempatIklan);
		mobileAds.LoadAndShowFloatingBannerAd (iklanNya);
	}
}
