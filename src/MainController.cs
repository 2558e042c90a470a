/*
 * Switches between screen objects, streams a device camera into a RawImage and plays a timed scan
 * effect. SetScreen shows only the chosen screen and calls AdController.ShowInterstitial on
 * entering screen 1, while exit from any other screen returns to screen 0. The camera is created
 * on the first Show call. The scan button toggles the Scaner coroutine, and both share the scaning
 * flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MainController : MonoBehaviour {

	public WebCamTexture webCamTexture;
	public RawImage imgCam;
	public GameObject[] goScreen;
	public int screenN = 1;
	public GameObject btnScan;
	public CameraFilterPack_Oculus_NightVision3 fx;
	private bool scaning;
	public Sprite[] sHand;
	private int iHand = 1;
	public RectTransform sliderX;
	public Image xLayer;
	public Text txtScan;

	void InitCam(){
		WebCamDevice[] devices =  WebCamTexture.devices;
		
		if (devices.Length > 0) {
			webCamTexture = new WebCamTexture(WebCamTexture.devices[0].name);
		} else {
			webCamTexture = new WebCamTexture();
		}
		print(webCamTexture.width +" "+webCamTexture.height);
		Debug.Log("Camera devices:");
		foreach (var device in WebCamTexture.devices)
		{
			Debug.Log(device.name);
		}
		imgCam.texture = webCamTexture;
		imgCam.material.mainTexture = webCamTexture;
	}
	// Use this for initialization
	void Awake () {
		SetScreen(0);
	}
	public void SetScreen(int number){
		screenN = number;
		foreach(GameObject go in goScreen){
			go.SetActive(false);
		}
		// An index past the array or a null entry leaves every screen inactive.
		if(goScreen.Length > number && goScreen[number] != null){
			goScreen[number].SetActive(true);
		}
		if(number == 1){
			AdController.ShowInterstitial(true);
		}
	}
	public void Show(bool bShow){
		if(webCamTexture == null)
			InitCam();
		if(bShow){
			webCamTexture.Play();
		}else{
			webCamTexture.Stop();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
			BtnExit_Click();
	}
	public void BtnExit_Click(){
		if(screenN == 0){
			Application.Quit();
		}else{
			if(scaning)
				BtnScan_Click();
			if(screenN == 2) // leave from map screen
				AdController.ShowInterstitial(true);
			SetScreen(0);
		}
	}

	private IEnumerator Scaner(){
		// Alternates between the first two hand sprites on each scan, so sHand needs at least two.
		iHand = (iHand==0)?1:0;
		xLayer.sprite = sHand[iHand];
		scaning = true;
		sliderX.gameObject.SetActive(true);
		float time = 5;
		float curT = 0;
		float yPos = -640f;
		print(Screen.height);
		Color c = new Color(1,1,1,0);
		// Fades the hand image in over 5 seconds. The bar ping-pongs between -640 and 640, and a
		// one-way pass takes 0.5 s (curT 0.25 gives 640-640 = 0).
		while(curT <= time){
			curT = curT+Time.deltaTime;
			xLayer.color = c;
			sliderX.localPosition = new Vector2(0,yPos);
			c.a = curT/time;
			yPos = Mathf.PingPong(curT*2560f, 1280f) - 640f;
			yield return new WaitForSeconds(0.01f);
		}
		// scaning stays true here, so the next scan click takes the reset branch.
		sliderX.gameObject.SetActive(false);
	}
	public void BtnScan_Click(){
		if(!scaning){
			// Starting by name is what lets StopCoroutine("Scaner") find and stop it.
			StartCoroutine("Scaner");
			txtScan.text = "NEW";
		}else{
			StopCoroutine("Scaner");
			txtScan.text = "SCAN";
			scaning = false;
			xLayer.color = new Color(1,1,1,0);
		}
	}
}
