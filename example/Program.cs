// The host's part: what the Unity scene and its buttons do (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene {
	public MainController main;
	public PrivacyPolicy policy;
	public GameObject panel = new();

	/// <summary>
	/// Each component gets its own new GameObject, so destroying main's object leaves the policy's
	/// object alive.
	/// </summary>
	static T Make<T>() where T : Component, new(){ return new GameObject().AddComponent<T>(); }

	// Sets a serialized private field of the policy.
	void Serialize(string field, object value){
		// A misspelt field name makes GetField return null, and SetValue then throws a
		// NullReferenceException.
		typeof(PrivacyPolicy).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(policy, value);
	}

	public Scene(string[] cameras){
		// The given names become the device list in order; with no arguments the list is empty.
		WebCamTexture.devices = cameras.Select(n => new WebCamDevice { name = n }).ToArray();
		policy = Make<PrivacyPolicy>();
		panel.SetActive(false);
		Serialize("panel", panel);
		Serialize("txtLink", new TextAsset("https://example.com/privacy-policy"));
		main = Make<MainController>();
		main.goScreen = new[] { new GameObject(), new GameObject(), new GameObject() };
		main.imgCam = Make<RawImage>();
		main.sliderX = Make<RectTransform>();
		main.sliderX.gameObject.SetActive(false);
		main.xLayer = Make<Image>();
		main.sHand = new[] { new Sprite(), new Sprite() };
		main.txtScan = Make<Text>();
		main.txtScan.text = "SCAN";
		main.btnScan = new GameObject();
		main.fx = Make<CameraFilterPack_Oculus_NightVision3>();
		// Awake is sent only after every field above is assigned, the policy's first and then
		// main's.
		policy.gameObject.SendMessage("Awake");
		main.gameObject.SendMessage("Awake");
	}

	public void Do(string line){
		string[] w = line.Split(' ');
		if(w[0] == "key"){
			// A key stays held for exactly one frame, because Frame resets Input.held to None at
			// its end.
			Input.held = Enum.Parse<KeyCode>(w[1]);
			MonoBehaviour.Frame(1 / 60f);
		}else if(w[0] == "wait"){
			// Seconds are rounded to whole 60 Hz frames, parsed with invariant culture: "wait 2.5"
			// runs 150 frames, and "wait 0.001" runs none.
			for(int i = (int)Math.Round(float.Parse(w[1], CultureInfo.InvariantCulture) * 60); i > 0; i--)
				MonoBehaviour.Frame(1 / 60f);
		}else{
			// As a button's OnClick calls it.
			MethodInfo m = typeof(MainController).GetMethod(w[0]);
			// MainController's public methods win over PrivacyPolicy's. A name on neither class
			// leaves m null and Invoke throws. Words after the name are converted in order to the
			// parameter types, so "SetScreen 1" passes the int 1.
			Component target = m != null ? main : policy;
			m ??= typeof(PrivacyPolicy).GetMethod(w[0]);
			m.Invoke(target, m.GetParameters().Select((p, i) => Convert.ChangeType(w[i + 1], p.ParameterType)).ToArray());
		}
	}

	public string State(){
		// The policy is tested through Object's bool operator, so once it is destroyed the privacy
		// part reads hidden whatever the panel shows.
		return string.Create(CultureInfo.InvariantCulture, $"screens [{string.Join(",", Enumerable.Range(0, 3).Where(i => main.goScreen[i].activeSelf))}] text {main.txtScan.text} alpha {main.xLayer.color.a:0.00} slider {(main.sliderX.gameObject.activeSelf ? "shown" : "hidden")} y {main.sliderX.localPosition.y:0} camera {(main.webCamTexture != null && main.webCamTexture.isPlaying ? "playing" : "stopped")} privacy {(policy && panel.activeSelf ? "shown" : "hidden")}");
	}

	static void Main(string[] args){
		bool quit = false;
		// Application.Quit raises quitting. The loop still prints the state after the quitting
		// command and stops before reading another line.
		Application.quitting += () => quit = true;
		Scene scene = new Scene(args);
		Console.WriteLine(scene.State());
		string line;
		while(!quit && (line = Console.ReadLine()) != null){
			scene.Do(line);
			Console.WriteLine(scene.State());
		}
	}
}
