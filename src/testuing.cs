using UnityEngine;

public partial class testuing : MonoBehaviour {

	public BaiduAdsScript obj1;
	// Use this for initialization
	void Start () {
		// obj1 must already reference an object carrying BaiduAdsScript before Start runs.
		obj1 = obj1.GetComponent<BaiduAdsScript>();
		Invoke("ShowBanner",2f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void  ShowBanner (){
		obj1.OnShowBannerButtonClick();
	}
}
