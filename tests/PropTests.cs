/*
 * xUnit tests that each start from a fresh scene built by Scene, add components with Add or Make,
 * run simulated time with Frames and then check transforms, active flags, audio and the console
 * lines the game prints. Printed empties the captured output as it reads it, so each assertion
 * sees only the lines printed since the previous read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static GamePlayScene;

public class PropTests : Scene
{
	[Fact]
	public void DragonsWakeFireAndFly ()
	{
		RandomDragon wake = Add<RandomDragon> ();
		wake.Dragon = Make ("dragon", null, false);
		Dragon dragon = Add<Dragon> ();
		dragon.DragonFire = Make ("fire", null, false);
		AudioSource fireSound = Make ("FireSound").AddComponent<AudioSource> ();
		DragonFlying back = Add<DragonFlying> ();
		DragonFlying front = Add<DragonFlying> ();
		back.backFlying = true;
		front.frontFlying = true;
		// After one frame the back flyer stands at x -2 and the front one at x 2.
		Frames (1);
		Assert.Equal (-2, back.transform.position.x);
		Assert.Equal (2, front.transform.position.x);

		// The dragon object starts inactive, and entering with "shida" switches it on.
		wake.SendMessage ("OnTriggerEnter", Trigger ("shida"), SendMessageOptions.RequireReceiver);
		Assert.True (wake.Dragon.activeSelf);
		dragon.SendMessage ("OnTriggerEnter", Trigger ("Dragon"), SendMessageOptions.RequireReceiver);
		Assert.True (dragon.DragonFire.activeSelf && fireSound.isPlaying);
		// The fire is still on at 1.5 s, off at 2.0 s and on again at 2.25 s, so it keeps cycling
		// while the trigger is occupied.
		Frames (1.5f);
		Assert.True (dragon.DragonFire.activeSelf);
		Frames (0.5f);
		Assert.False (dragon.DragonFire.activeSelf);
		Frames (0.25f);
		Assert.True (dragon.DragonFire.activeSelf);
		// Leaving the trigger puts the fire out at once, without waiting for the cycle.
		dragon.SendMessage ("OnTriggerExit", Trigger ("Dragon"), SendMessageOptions.RequireReceiver);
		Assert.False (dragon.DragonFire.activeSelf);

		// A destroyed Unity object converts to false, so the flyers go between 30.75 and 31.25
		// seconds after the first frame (1 + 1.5 + 0.5 + 0.25 + 27.5 = 30.75).
		Frames (27.5f);
		Assert.True (back && front);
		Frames (0.5f);
		Assert.False (back || front);
	}

	[Fact]
	public void PropsTurnMoveFollowAndPlay ()
	{
		Rotation rotation = Add<Rotation> ();
		rotation.y = 3;
		gearAnimation gear = Add<gearAnimation> ();
		gear.z = -4;
		starrotate star = Add<starrotate> ();
		starrotate1 spin = Add<starrotate1> ();
		CameraFollow2D cam = Add<CameraFollow2D> ();
		cam.transform.position = new Vector3 (0, 0, -10);
		cam.target = Make ("target").transform;
		cam.target.position = new Vector3 (3, 4, 0);
		audios music = Add<audios> ();
		music.gameObject.AddComponent<AudioSource> ();
		// Two quarter-second frames: y = 3 ends at 6 and z = -4 ends at -8, twice the value set.
		Frames (0.25f, 0.25f);
		Assert.Equal (new Vector3 (0, 6, 0), rotation.transform.rotation.eulerAngles);
		Assert.Equal (new Vector3 (0, 0, -8), gear.transform.rotation.eulerAngles);
		Assert.Equal (4, star.transform.position.x);
		Assert.Equal (-12, spin.transform.rotation.eulerAngles.z);
		// The camera takes the target's x and y but keeps its own z of -10.
		Assert.Equal (new Vector3 (3, 4, -10), cam.transform.position);
		// The music is still silent after 0.5 s but is playing by 1.0 s.
		Assert.False (music.GetComponent<AudioSource> ().isPlaying);
		Frames (0.5f);
		Assert.True (music.GetComponent<AudioSource> ().isPlaying);
	}

	/// <summary>
	/// Splits the captured output into non-empty lines, then clears the buffer so the next call
	/// returns only newer lines.
	/// </summary>
	string[] Printed ()
	{
		string[] lines = output.ToString ().Split (Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
		output.GetStringBuilder ().Clear ();
		return lines;
	}

	[Fact]
	public void AdsLoadShowAndTurnThroughTheirNetworks ()
	{
		Frames (1);
		Assert.Equal (new[] { "HandleAdLoaded event received", "HandleInterstitialLoaded event received" }, Printed ());
		// The banner is hidden and then destroyed, so the second ShowBanner prints nothing.
		ads.ShowBanner ();
		ads.HideBanner ();
		ads.DesroyBanner ();
		ads.ShowBanner ();
		Assert.Equal (new[] { "AdMob: BannerView shown", "AdMob: BannerView hidden" }, Printed ());

		// Four calls print one shown line for each network in turn (AdMob, Unity Ads, Chartboost),
		// and the fourth adds no shown line.
		for (int i = 0; i < 4; i++)
			ads.ShowAd ();
		Assert.Equal (new[] {
			"AdMob: InterstitialAd shown",
			"HandleInterstitialOpened event received",
			"HandleInterstitialClosed event received",
			"Unity Ads: ad shown",
			"Chartboost: interstitial shown at Default",
			"HandleInterstitialLoaded event received",
		}, Printed ());
	}

	[Fact]
	public void AdsWithoutUnitIdsReportTheFailure ()
	{
		// With empty unit ids, both loads fail on the first frame, and ShowInterstitial adds a
		// second interstitial failure.
		ads.androidAdmobBanner = ads.androidAdmobInterstitial = "";
		Frames (1);
		ads.ShowInterstitial ();
		Assert.Equal (new[] {
			"HandleFailedToReceiveAd event received with message: no ad unit id",
			"HandleInterstitialFailedToLoad event received with message: no ad unit id",
			"HandleInterstitialFailedToLoad event received with message: no ad unit id",
		}, Printed ());
	}

	/// <summary>
	/// Root component that stores the last vRagdollCollision passed to it, so the test can inspect
	/// it.
	/// </summary>
	class Ragdoll : MonoBehaviour
	{
		public vRagdollCollision received;

		void OnRagdollCollisionEnter (vRagdollCollision collision) { received = collision; }
	}

	[Fact]
	public void LimbCollisionReachesTheRootWithItsImpactForce ()
	{
		Ragdoll ragdoll = Add<Ragdoll> ();
		// The limb is a child named "spine" under the ragdoll's object.
		vCollisionMessage limb = Add<vCollisionMessage> (Make ("spine", ragdoll.gameObject));
		Frames (0.5f);
		Collision hit = new Collision { gameObject = Make ("wall"), relativeVelocity = new Vector3 (3, 4, 0) };
		limb.SendMessage ("OnCollisionEnter", hit, SendMessageOptions.RequireReceiver);
		Assert.Same (limb.gameObject, ragdoll.received.Sender);
		Assert.Same (hit, ragdoll.received.Collision);
		// The impact force is the length of the relative velocity: for (3, 4, 0) that is 5.
		Assert.Equal (5, ragdoll.received.ImpactForce);
	}

	[Fact]
	public void WaypointGivesItsSubPointsOrItsOwnPosition ()
	{
		vWaypoint waypoint = Add<vWaypoint> ();
		waypoint.transform.position = new Vector3 (1, 1, 1);
		// With no sub-points, the waypoint's own position is returned.
		Assert.Equal (new Vector3 (1, 1, 1), waypoint.GetSubPoint (0));
		waypoint.subPoints = new List<vPoint> ();
		Assert.Equal (new Vector3 (1, 1, 1), waypoint.GetRandomSubPoint ());
		for (int x = 2; x <= 3; x++) {
			vPoint point = Add<vPoint> ();
			point.transform.position = new Vector3 (x, 0, 0);
			waypoint.subPoints.Add (point);
		}
		Assert.Equal (new Vector3 (3, 0, 0), waypoint.GetSubPoint (1));
		// Index 2 is past the two sub-points, so the waypoint's own position is returned.
		Assert.Equal (new Vector3 (1, 1, 1), waypoint.GetSubPoint (2));
		Assert.Contains (waypoint.GetRandomSubPoint ().x, new[] { 2f, 3f });
	}
}
