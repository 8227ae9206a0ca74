using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GamePlayScene;

public class MenuTests : Scene
{
	[Fact]
	public void SplashLoadsTheMainMenuAfterThreeSeconds ()
	{
		Add<Splash> ();
		Frames (1, 2.5f);
		Assert.Equal ("", Application.loadedLevelName);
		Frames (0.5f);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void StudioSplashShowsTheThirdLogoFirstThenTheMenu ()
	{
		SplashGamers splash = Add<SplashGamers> ();
		splash.one = Make ("one", null, false);
		splash.two = Make ("two", null, false);
		splash.three = Make ("three", null, false);
		Frames (1, 1.5f);
		Assert.True (splash.three.activeSelf);
		Assert.False (splash.one.activeSelf);
		Frames (0.5f);
		Assert.True (splash.one.activeSelf && splash.two.activeSelf);
		Frames (3.5f);
		Assert.Equal ("", Application.loadedLevelName);
		Frames (0.5f);
		Assert.Equal ("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuShowsTheBannerMutesOpensPagesPlaysAndQuits ()
	{
		main_menu_script menu = Add<main_menu_script> ();
		menu.SoundON = Make ("SoundON");
		menu.SoundOFF = Make ("SoundOFF");
		menu.Loading = Make ("Loading", null, false);
		Frames (1);
		Assert.Contains ("AdMob: BannerView shown", output.ToString ());
		Assert.False (menu.SoundOFF.activeSelf);

		menu.SoundOn ();
		Assert.Equal (0, AudioListener.volume);
		Assert.True (menu.SoundOFF.activeSelf && !menu.SoundON.activeSelf);
		menu.SoundOFfBtn ();
		Assert.Equal (1, AudioListener.volume);
		Assert.True (menu.SoundON.activeSelf && !menu.SoundOFF.activeSelf);

		menu.RateUS ();
		menu.more ();
		Assert.Contains ("Open URL: https://play.google.com/store/apps/details?id=com.example.game", output.ToString ());
		Assert.Contains ("Open URL: https://play.google.com/store/apps/developer?id=Example+Studio", output.ToString ());

		menu.play ();
		Assert.True (menu.Loading.activeSelf);
		Frames (2.5f);
		Assert.Equal ("", Application.loadedLevelName);
		Frames (0.5f);
		Assert.Equal ("Store", Application.loadedLevelName);

		menu.Exit ();
		Assert.True (Host.quit);
	}

	VehicleSelection Store ()
	{
		Make ("BikeSound").AddComponent<AudioSource> ();
		VehicleSelection store = Add<VehicleSelection> ();
		store.gameObject.AddComponent<AudioSource> ();
		store.Bikes = new[] { Make ("a").transform, Make ("b").transform, Make ("c").transform };
		store.bikesName = new[] { "Alpha", "Bravo", "Charlie" };
		store.prices = new[] { 0, 50, 500 };
		store.stoppingPoints = store.Bikes;
		store.MainObjectGO = Make ("Bikes").transform;
		store.bikesNameText = Add<Text> ();
		store.price = Add<Text> ();
		store.TotalEarning = Add<Text> ();
		store.t_tips = Add<Text> ();
		store.buy = Add<Button> ();
		store.select = Add<Button> ();
		store.left = Add<Button> ();
		store.right = Add<Button> ();
		store.blncFill = Add<Image> ();
		store.speedFill = Add<Image> ();
		store.accelFill = Add<Image> ();
		store.imgLock = Add<Image> ();
		store.tips = Add<Image> ();
		store.priceImg = Make ("priceImg");
		store.loading = Make ("loading", null, false);
		store.cashDialog = Make ("cashDialog", null, false);
		store.Bikes3D = Make ("Bikes3D");
		return store;
	}

	[Fact]
	public void StoreShowsEachBikeSellsItAndSelects ()
	{
		PlayerPrefs.SetInt ("TotalScore", 100);
		VehicleSelection store = Store ();
		Frames (1);
		Assert.Equal ("Alpha", store.bikesNameText.text);
		Assert.False (store.left.interactable);
		Assert.True (store.select.gameObject.activeSelf && !store.buy.gameObject.activeSelf);

		store.Next ();
		Frames (0.5f);
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedBike"));
		Assert.Equal ("Bravo", store.bikesNameText.text);
		Assert.Equal (0.11f, store.blncFill.fillAmount, 5);
		Assert.True (store.left.interactable && store.right.interactable);
		Assert.Equal ("$ 50", store.price.text);
		Assert.True (store.buy.gameObject.activeSelf && store.imgLock.gameObject.activeSelf);
		store.Unlock ();
		Frames (1.5f);
		Assert.Equal (50, PlayerPrefs.GetInt ("TotalScore"));
		Assert.True (store.select.gameObject.activeSelf && !store.imgLock.gameObject.activeSelf);
		Assert.Equal ("Tips: Use bikes with higher speed for advance levels.", store.t_tips.text);

		store.Next ();
		Assert.False (store.right.interactable);
		Frames (0.5f);
		store.Unlock ();
		Assert.Equal (50, PlayerPrefs.GetInt ("TotalScore"));
		Assert.True (store.cashDialog.activeSelf && !store.Bikes3D.activeSelf);
		store.Ok ();
		Assert.True (!store.cashDialog.activeSelf && store.Bikes3D.activeSelf);
		store.Pre ();
		store.Pre ();
		Assert.False (store.left.interactable);

		Frames (5, 1);
		Assert.Equal ("Tips:Snow Map will unlock after playing dragon and city Map", store.t_tips.text);
		Frames (5, 1);
		Assert.Equal ("Tips: Flipping bike in air will give you reward.", store.t_tips.text);

		store.Select ();
		Assert.True (store.loading.activeSelf);
		Frames (1);
		Assert.Equal ("MapSelection", Application.loadedLevelName);
	}

	[Fact]
	public void StoreBackShowsAUnityAdAndGoesToTheMainMenu ()
	{
		VehicleSelection store = Store ();
		Frames (1);
		store.Back ();
		Assert.Contains ("Unity Ads: ad shown", output.ToString ());
		Frames (1);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MapChoiceSavesTheMapAndOpensLevelChoice ()
	{
		MapSelection map = Add<MapSelection> ();
		map.DragonEnv ();
		Assert.Equal (2, PlayerPrefs.GetInt ("SelectEnv"));
		Assert.Equal ("Level_Selection", Application.loadedLevelName);
		map.SnowEnv ();
		Assert.Equal (3, PlayerPrefs.GetInt ("SelectEnv"));
		map.CityEnv ();
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectEnv"));
		map.MAINMENU ();
		Assert.Contains ("Unity Ads: ad shown", output.ToString ());
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	LevelSelection LevelChoice ()
	{
		LevelSelection choice = Add<LevelSelection> ();
		choice.levels = new GameObject[10];
		choice.Levels2 = new GameObject[10];
		choice.levelsBG = Make ("levelsBG");
		choice.levelsBG2 = Make ("levelsBG2");
		for (int i = 0; i < 10; i++) {
			foreach (GameObject[] buttons in new[] { choice.levels, choice.Levels2 }) {
				buttons[i] = Add<Button> ().gameObject;
				buttons[i].GetComponent<Button> ().interactable = false;
				Make ("lock", buttons[i]);
			}
			Add<Animation> (choice.levelsBG);
			Add<Animation> (choice.levelsBG2);
		}
		choice.loading = Make ("loading", null, false);
		choice.CityEnv = Make ("CityEnv");
		choice.DragonEnv = Make ("DragonEnv");
		Frames (1);
		return choice;
	}

	static bool[] Unlocked (GameObject[] buttons, GameObject backgrounds)
	{
		return buttons.Select ((b, i) => b.GetComponent<Button> ().interactable && !b.transform.GetChild (0).gameObject.activeSelf
			&& backgrounds.transform.GetChild (i).GetComponent<Animation> ().isPlaying).ToArray ();
	}

	[Fact]
	public void LevelChoiceUnlocksClearedLevelsAndStartsTheChosenOne ()
	{
		PlayerPrefs.SetInt ("SelectEnv", 2);
		PlayerPrefs.SetInt ("opll", 2);
		LevelSelection choice = LevelChoice ();
		Assert.Contains ("AdMob: BannerView hidden", output.ToString ());
		Assert.True (choice.DragonEnv.activeSelf && !choice.CityEnv.activeSelf);
		Assert.Equal (new[] { true, true, true, false }, Unlocked (choice.levels, choice.levelsBG).Take (4));
		Assert.Equal (new[] { true, false }, Unlocked (choice.Levels2, choice.levelsBG2).Take (2));

		choice.SelectedLevel ("level3");
		Assert.Equal ("level3", PlayerPrefs.GetString ("LevelName"));
		Assert.True (choice.loading.activeSelf);
		Frames (2.5f, 0.5f);
		Assert.Equal ("GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void LevelChoiceMainMenuShowsAUnityAdAndGoesBack ()
	{
		LevelSelection choice = LevelChoice ();
		choice.MainMenu ();
		Assert.Contains ("Unity Ads: ad shown", output.ToString ());
		Frames (3);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelChoiceUnlocksAllTenLevelsOfClearedMaps ()
	{
		PlayerPrefs.SetInt ("opll", 10);
		PlayerPrefs.SetInt ("opll2", 10);
		LevelSelection choice = LevelChoice ();
		Assert.All (Unlocked (choice.Levels2, choice.levelsBG2), Assert.True);
		Assert.All (Unlocked (choice.levels, choice.levelsBG), Assert.True);
	}
}
