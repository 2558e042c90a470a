using UnityEngine;

/// <summary>
/// Shows a consent panel until the player accepts, stores acceptance in PlayerPrefs so later
/// launches destroy this object at once, and quits the app on decline.
/// </summary>
public class PrivacyPolicy : MonoBehaviour {
	[SerializeField]
	private GameObject panel;
	[SerializeField]
	private TextAsset txtLink;
	// Use this for initialization
	void Awake () {
		if(panel){
			if(PlayerPrefs.GetInt("PrivacyPolicyAccepted", 0) == 0){
				panel.SetActive(true);
			}else{
				Destroy(gameObject);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Link(){
		Application.OpenURL(txtLink.text);
	}
	public void Accept(){
		PlayerPrefs.SetInt("PrivacyPolicyAccepted", 1);
		Destroy(gameObject);
	}
	public void Decline(){
		Application.Quit();
	}
}
