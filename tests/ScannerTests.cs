/*
 * Xunit tests drive a Scene through the same text commands the host reads, then check its State
 * line and the text written to the console. Every test gets a fresh instance: the constructor
 * deletes the PlayerPrefs file, sends Console output into a StringWriter and starts a scene with
 * two cameras. The stubs print messages for interstitials, Quit, OpenURL and the camera list, so
 * the captured output shows which calls happened. A test can call Start again to build a new scene
 * over the same prefs file and see what survives a restart.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share static state: PlayerPrefs, the console, the ad client.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScannerTests : IDisposable {
	StringWriter output = new();
	Scene scene;

	public ScannerTests(){
		// Deleting the file first gives each test default PlayerPrefs, whatever an earlier test
		// saved.
		File.Delete("PlayerPrefs.txt");
		Console.SetOut(output);
		Start("FrontCam", "BackCam");
	}

	// A new start ends the last scene, so it takes no more frames.
	void Start(params string[] cameras){
		Dispose();
		scene = new Scene(cameras);
	}

	public void Dispose(){
		if(scene != null)
			UnityEngine.Object.Destroy(scene.main.gameObject);
	}

	int Count(string text){
		// Splitting on the text gives one more piece than there are matches: two matches give
		// three pieces, so the count is 2.
		return output.ToString().Split(text).Length - 1;
	}

	[Fact]
	public void StartShowsMenuAloneAndPolicy(){
		Assert.Equal("screens [0] text SCAN alpha 0.00 slider hidden y 0 camera stopped privacy shown", scene.State());
	}

	[Fact]
	public void SetScreenShowsOneAloneAndAdOnCameraScreen(){
		scene.Do("SetScreen 1");
		Assert.StartsWith("screens [1] ", scene.State());
		Assert.Equal(1, Count("Interstitial"));
		scene.Do("SetScreen 3");
		Assert.StartsWith("screens [] ", scene.State());
	}

	[Fact]
	public void ShowPlaysFirstOrDefaultCameraOnImageAndStops(){
		scene.Do("Show true");
		WebCamTexture cam = scene.main.webCamTexture;
		Assert.Equal("FrontCam", cam.deviceName);
		Assert.Same(cam, scene.main.imgCam.texture);
		Assert.Same(cam, scene.main.imgCam.material.mainTexture);
		Assert.Contains("Camera devices:\nFrontCam\nBackCam\n", output.ToString());
		Assert.Contains("camera playing", scene.State());
		scene.Do("Show false");
		Assert.Contains("camera stopped", scene.State());
		// Start with no names gives an empty device list.
		Start();
		scene.Do("Show true");
		Assert.Equal("", scene.main.webCamTexture.deviceName);
	}

	[Fact]
	public void ScanSweepsRaisesAlphaEndsAndStops(){
		MainController main = scene.main;
		scene.Do("BtnScan_Click");
		Assert.Same(main.sHand[0], main.xLayer.sprite);
		// This runs 150 frames of 1/60 s each.
		scene.Do("wait 2.5");
		Assert.InRange(main.sliderX.localPosition.y, -640, 640);
		Assert.Contains("text NEW alpha 0.50 slider shown", scene.State());
		scene.Do("wait 2.6");
		Assert.Contains("text NEW alpha 1.00 slider hidden", scene.State());
		scene.Do("BtnScan_Click");
		Assert.Contains("text SCAN alpha 0.00", scene.State());
		scene.Do("BtnScan_Click");
		Assert.Same(main.sHand[1], main.xLayer.sprite);
	}

	[Fact]
	public void ExitQuitsOnMenuElseStopsScanAndGoesBack(){
		scene.Do("BtnExit_Click");
		Assert.Equal(1, Count("Application.Quit"));
		scene.Do("SetScreen 2");
		scene.Do("BtnExit_Click");
		Assert.Equal(1, Count("Interstitial"));
		scene.Do("SetScreen 1");
		scene.Do("BtnScan_Click");
		scene.Do("key Escape");
		Assert.Equal(2, Count("Interstitial"));
		Assert.StartsWith("screens [0] text SCAN alpha 0.00 ", scene.State());
	}

	[Fact]
	public void PolicyLinksDeclinesAndStaysAccepted(){
		scene.Do("Link");
		Assert.Contains("Application.OpenURL https://example.com/privacy-policy", output.ToString());
		scene.Do("Decline");
		Assert.Contains("Application.Quit", output.ToString());
		scene.Do("Accept");
		Assert.EndsWith("privacy hidden", scene.State());
		// The restart reads the PlayerPrefs file written during this test, because nothing deletes
		// it in between.
		Start();
		Assert.EndsWith("privacy hidden", scene.State());
	}

	[Fact]
	public void InterstitialShowsAndNextIsReady(){
		AdController.ShowInterstitial(true);
		AdController.ShowInterstitial(true);
		// Passing true loads the next ad right after each showing, so the second call also finds
		// an ad ready. The captured output belongs to this test alone, even though the client is
		// static.
		Assert.Equal(2, Count("Interstitial ca-app-pub-3940256099942544/1033173712 shows"));
	}
}
