using System;
using System.IO;
using UnityEngine;
using Xunit;
using static GamePlayScene;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test is a new run of the engine with an AdsManager and the button sound, as each scene has
// them, and reads what the game prints.
public class Scene
{
	protected readonly StringWriter output = new StringWriter ();
	protected readonly AdsManager ads;

	public Scene ()
	{
		Host.Reset ();
		Console.SetOut (output);
		GameObject g = Make ("AdsManager", null, false);
		ads = g.AddComponent<AdsManager> ();
		ads.androidAdmobBanner = "banner";
		ads.androidAdmobInterstitial = "interstitial";
		g.SetActive (true);
		Make ("Buttonsounds").AddComponent<AudioSource> ();
	}

	protected static void Frames (params float[] seconds)
	{
		foreach (float s in seconds)
			Host.Frame (s);
	}

	protected static T Add<T> (GameObject parent = null) where T : Component, new ()
	{
		return Make (typeof (T).Name, parent).AddComponent<T> ();
	}
}
