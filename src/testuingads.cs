using UnityEngine;

public partial class testuingads : MonoBehaviour {

	public BaiduAdsScript obj1;
	// Use this for initialization
	void Start () {
		// Needs an active object named ads; Find returns null otherwise.
		obj1 = GameObject.Find("ads").GetComponent<BaiduAdsScript>();
		// Invoke finds HideBanner by name; renaming it breaks silently.
		Invoke("HideBanner", 0.2f  );
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void  HideBanner (){
		obj1.OnHideBannerButtonClick();
	}

	void 	ApplyDamage (){ 
	print("4444444");
		print("Appplllllllllllllllll");
	} 


	void ShowPlaque()
	{


		print("3333");
		obj1.OnPlaqueButtonClick();
		print( "2222");

	}


} 
