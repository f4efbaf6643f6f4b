/*
 * Each test builds its objects with Make or Hero, feeds taps, key presses or mouse messages
 * through Host, steps frames, then asserts on the scripts' shared statics and on components. Input
 * keys and touches are cleared at the end of every Host.Frame, so each press or touch is seen by
 * one frame only. Static state outlives a scene, so some tests first set the statics they check.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Touches, the mouse and keys, through the buttons to the hero.
public class InputTests : SceneTest
{
	/// <summary>
	/// Host.Touches stores the touch and Host.Frame clears it after the frame, so each call is one
	/// frame of a single finger.
	/// </summary>
	static void Tap(Vector3 at, TouchPhase phase, int finger = 0)
	{
		Host.Touches(new Touch { position = new Vector2(at.x, at.y), phase = phase, fingerId = finger });
		Host.Frame();
	}

	[Fact]
	public void TouchOnTheStartButtonStartsTheGame()
	{
		// A nonzero score shows that the start button cleared it, rather than the score being 0
		// from the start.
		scoreScript.score = 7;
		var click = new AudioClip();
		MainCamera();
		var start = Make("start", new Collider(), new AudioSource(), new startGame { klick2sfx = click });

		// A tap away from the start object must leave both the score and the level unchanged.
		Tap(new Vector3(3, 3, 0), TouchPhase.Began);
		Assert.Equal(7, scoreScript.score);
		Assert.Null(Application.loadedLevelName);
		Tap(start.transform.position, TouchPhase.Began);
		Assert.Equal(new[] { click }, start.GetComponent<AudioSource>().oneShots);
		Assert.Equal(0, scoreScript.score);
		Assert.Equal("level1", Application.loadedLevelName);
	}

	[Fact]
	public void ButtonsFollowTouchesAndTheMouse()
	{
		// These IDs are static and carry over from earlier tests, so zeroing them makes every
		// check start from released.
		buttonLeftScript.leftID = buttonRightScript.rightID = buttonFlyScript.flyID = buttonShotScript.shotID = buttonTntScript.tntID = 0;
		MainCamera();
		var blocker = Make("blocker", new Collider());
		var buttons = new (MonoBehaviour script, Func<int> id)[]
		{
			(new buttonLeftScript(), () => buttonLeftScript.leftID), (new buttonRightScript(), () => buttonRightScript.rightID),
			(new buttonFlyScript(), () => buttonFlyScript.flyID), (new buttonShotScript(), () => buttonShotScript.shotID),
		};
		for (int i = 0; i < buttons.Length; i++)
		{
			var button = Make("button", new Collider(), buttons[i].script);
			// The buttons sit 10 apart on x (10, 20, 30, 40), and Raycast takes each collider as a
			// unit box, so a tap on one cannot reach its neighbour.
			var at = button.transform.position = new Vector3(10 * i + 10, 0, 0);
			// Began, Moved and Stationary keep the button held (1); only Ended releases it (0).
			foreach (var (phase, id) in new[] { (TouchPhase.Began, 1), (TouchPhase.Moved, 1), (TouchPhase.Stationary, 1), (TouchPhase.Ended, 0) })
			{
				Tap(at, phase);
				Assert.Equal(id, buttons[i].id());
			}
			// The finger that pressed lets go off the button, or is cancelled; another finger's
			// release leaves the button held.
			foreach (var end in new[] { TouchPhase.Ended, TouchPhase.Canceled })
			{
				Tap(at, TouchPhase.Began);
				// The touch is moved 5 up, off the button's unit box; finger 1 is not the finger
				// that pressed.
				Tap(at + new Vector3(0, 5, 0), end, 1);
				Assert.Equal(1, buttons[i].id());
				Tap(at + new Vector3(0, 5, 0), end);
				Assert.Equal(0, buttons[i].id());
			}
			Host.Send(button, "OnMouseDown");
			Assert.Equal(1, buttons[i].id());
			Host.Send(button, "OnMouseUp");
			Assert.Equal(0, buttons[i].id());
			// The blocker now sits nearer along the +z ray, so Raycast returns it as the nearest
			// collider and the button never hears the tap.
			blocker.transform.position = at + new Vector3(0, 0, -5);
			Tap(at, TouchPhase.Began);
			Assert.Equal(0, buttons[i].id());
		}

		var tnt = Make("tnt", new Collider(), new buttonTntScript());
		Host.Send(tnt, "OnMouseDown");
		Assert.Equal(1, buttonTntScript.tntID);
		Host.Send(tnt, "OnMouseExit");
		Assert.Equal(0, buttonTntScript.tntID);

		// The file is deleted first, so its presence afterwards can only come from the "s" press
		// in this frame.
		File.Delete("ingamescreenshot_nor1.png");
		Host.Press("s");
		Host.Frame();
		Assert.True(File.Exists("ingamescreenshot_nor1.png"));
	}

	[Fact]
	public void HeroWalksAndTurnsAfterTheFirstThreeSeconds()
	{
		var h = Hero();
		var hero = h.transform;
		var right = Make("right", new Collider(), new buttonRightScript());
		var left = Make("left", new Collider(), new buttonLeftScript());

		Hold(right, 1);
		Assert.Equal(0, hero.position.x);
		// After 1 + 2.1 = 3.1 s the hero may move; 24 units in 60 frames is 0.4 per frame.
		Host.Run(2.1f);
		Hold(right, 1);
		Assert.Equal(24, hero.position.x, 0.5f);
		Assert.True(h.GetComponent<Animation>().IsPlaying("walk"));
		Assert.Equal(1.2f, h.GetComponent<Animation>()["walk"].speed);
		Assert.Equal(4, h.GetComponent<AudioSource>().oneShots.FindAll(c => c == h.toonwalk).Count);

		Hold(left, 1);
		Assert.Equal(0, hero.position.x, 0.5f);
		// eulerAngles reports 0 to 360, so facing left reads as a yaw of 180.
		Assert.Equal(180, hero.eulerAngles.y, 0.1f);
		Hold(left, 0.5f);
		Assert.Equal(180, hero.eulerAngles.y, 0.1f);
		Hold(right, 0.5f);
		Assert.Equal(1, (hero.rotation * Vector3.forward).z, 0.001f);

		// With this static wall flag set, holding right must not change x.
		collisionRightScript.wallHitRight = true;
		var x = hero.position.x;
		Hold(right, 1);
		Assert.Equal(x, hero.position.x);
	}

	[Fact]
	public void HeroFliesUpThenSinksAndTheDownKeyEndsTheFlight()
	{
		var h = Hero();
		var fly = Make("fly", new Collider(), new buttonFlyScript());
		Host.Run(3.1f);

		Host.Send(fly, "OnMouseDown");
		// After 3 frames at 32 units/s, y is 3 × 32 / 60 = 1.6, and isflying is still false.
		Host.Run(3 / 60f);
		Assert.Equal(1.6f, h.transform.position.y, 0.01f);
		Assert.False(heroScript.isflying);
		Host.Run(57 / 60f);
		Assert.True(heroScript.isflying);
		// 4 frames at 32/s plus 56 at 12/s give 2.13 + 11.2 ≈ 13.33.
		Assert.Equal(4 * 32 / 60f + 56 * 12 / 60f, h.transform.position.y, 0.05f);
		Assert.True(h.GetComponent<AudioSource>().isPlaying && h.GetComponent<AudioSource>().loop);
		Assert.True(h.GetComponent<Animation>().IsPlaying("fly"));

		Host.Send(fly, "OnMouseUp");
		h.uphit = true;
		Host.Press("down");
		Host.Frame();
		var y = h.transform.position.y;
		Host.Run(0.5f);
		Assert.False(heroScript.isflying);
		Assert.Equal(y, h.transform.position.y);
	}

	[Fact]
	public void HeroShootsTheWayItFaces()
	{
		var h = Hero();
		var shoot = Make("shot", new Collider(), new buttonShotScript());
		var left = Make("left", new Collider(), new buttonLeftScript());
		Host.Run(3.1f);

		Hold(shoot, 1);
		var shots = Host.Named("shotPrefab(Clone)");
		Assert.Equal(4, shots.Length);
		Assert.Equal(h.shottrans.position.x, shots[0].transform.position.x);

		// One frame on left turns the hero: new shots are shotTwoPrefab copies at a shottrans that
		// now lies left of the hero.
		Hold(left, 1 / 60f);
		Hold(shoot, 1);
		Assert.Equal(4, Host.Named("shotPrefab(Clone)").Length);
		Assert.Equal(h.shottrans.position.x, Host.Named("shotTwoPrefab(Clone)")[0].transform.position.x);
		Assert.True(h.shottrans.position.x < h.transform.position.x);
	}

	[Fact]
	public void HeroDropsDynamiteThatGoesOff()
	{
		var h = Hero();
		var tnt = Make("tnt", new Collider(), new buttonTntScript());
		var sounds = h.GetComponent<AudioSource>().oneShots;
		Host.Run(3.1f);

		Host.Send(tnt, "OnMouseDown");
		// At 0.45 s the drop animation plays with no stick yet; by 0.55 s one stick stands at
		// dyntrans and tnt has fallen to 4.
		Host.Run(0.45f);
		Assert.True(h.GetComponent<Animation>().IsPlaying("drop"));
		Assert.Empty(Host.Named("dynamite(Clone)"));
		Host.Run(0.1f);
		var stick = Assert.Single(Host.Named("dynamite(Clone)"));
		Assert.Equal(h.dyntrans.position.x, stick.transform.position.x);
		Assert.Equal(4, liveScript.tnt);
		// The boom comes between 2.45 and 2.55 s after the press, and the stick is gone between
		// 3.55 and 3.65 s.
		Host.Run(1.9f);
		Assert.DoesNotContain(h.boom, sounds);
		Host.Run(0.1f);
		Assert.Contains(h.boom, sounds);
		Host.Run(1);
		Assert.True(stick);
		Host.Run(0.1f);
		Assert.False(stick);

		// No stick is dropped with zero sticks left, nor while flying.
		liveScript.tnt = 0;
		Host.Send(tnt, "OnMouseDown");
		Host.Run(0.6f);
		liveScript.tnt = 5;
		heroScript.isflying = true;
		Host.Send(tnt, "OnMouseDown");
		Host.Run(0.6f);
		Assert.Empty(Host.Named("dynamite(Clone)"));
	}
}
