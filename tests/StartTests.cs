/*
 * Checks the menu and the time-driven overlay scripts: the start screen, the hit and game-over
 * fades, the blink and the two timed destroyers. Each test adds one scripted object, advances the
 * host clock and reads renderer alpha through Alpha or the scripts' static fields.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The menu, the fades and timed removal.
public class StartTests : SceneTest
{
	[Fact]
	public void MainMenuResetsTheGameBlinksAndLoadsTheLevel()
	{
		// Every shared value is set away from its start so the assertions show adding startScript
		// resets each one before any frame runs.
		alphaScript.onoff = false; go_alphaScript.goonoff = true; lightScript.lightswitch = true;
		light_twoScript.lightswitchTwo = true; light_threeScript.lightswitchThree = true;
		scoreScript.score = 9; liveScript.live = 0; liveScript.tnt = 0; heroScript.level = 4;
		heroScript.keyboard_ready = 2; heroScript.isflying = true; heroScript.movedown = true;
		heroScript.hero_move_direction = false; powerbarScript.energy_bar_loading = true; powerbarScript.myScale = 2;
		var title = Make("title", new Renderer(), new startScript { press = Host.Prefab("press") });

		Assert.True(alphaScript.onoff && !go_alphaScript.goonoff && heroScript.hero_move_direction);
		Assert.False(lightScript.lightswitch || light_twoScript.lightswitchTwo || light_threeScript.lightswitchThree);
		Assert.Equal((0, 3, 5, 1, 1), (scoreScript.score, liveScript.live, liveScript.tnt, heroScript.level, heroScript.keyboard_ready));
		Assert.False(heroScript.isflying || heroScript.movedown || powerbarScript.energy_bar_loading);
		Assert.Equal(0, powerbarScript.myScale);
		Assert.Single(Host.Named("press(Clone)"));

		// Alpha is 0.45 at 0.5 s, a climb of 0.9 per second. At 1.15 s that would pass 1, and it
		// is below 0.1 there, so it wraps.
		Host.Run(0.5f);
		Assert.Equal(0.45f, Alpha(title), 0.01f);
		Host.Run(0.65f);
		Assert.True(Alpha(title) < 0.1f);

		foreach (var n in new[] { 1, 2 })
		{
			// Deleted first so its existence afterwards proves this press of "s" wrote it. Each
			// press writes the next numbered file.
			File.Delete($"mainscreenshot_nor{n}.png");
			Host.Press("s");
			Host.Frame();
			Assert.True(File.Exists($"mainscreenshot_nor{n}.png"));
		}

		// Fire1 loads "level" followed by the current level number.
		heroScript.level = 3;
		Host.Frame();
		Assert.Null(Application.loadedLevelName);
		Host.Press("Fire1");
		Host.Frame();
		Assert.Equal("level3", Application.loadedLevelName);
	}

	[Fact]
	public void HitFadeFallsToZeroAndResets()
	{
		alphaScript.onoff = false;
		alphaScript.alphachange = 1;
		heroScript.keyboard_ready = 2;
		var overlay = Make("overlay", new Renderer(), new alphaScript());

		Host.Run(0.5f);
		// From 1 the alpha falls 0.9 per second, reaching 0.55 at 0.5 s and zero by 1.5 s.
		Assert.Equal(0.55f, Alpha(overlay), 0.01f);
		Host.Run(1);
		Assert.Equal(0, alphaScript.alphachange);

		alphaScript.onoff = true;
		Host.Frame();
		Assert.Equal(1, alphaScript.alphachange);
		// With keyboard_ready back at 1, the next frame sets alphachange to 0 although onoff is
		// still true.
		heroScript.keyboard_ready = 1;
		Host.Frame();
		Assert.Equal(0, alphaScript.alphachange);
	}

	[Fact]
	public void GameOverFadesInPlaysOnceAndReturnsToTheMenu()
	{
		go_alphaScript.goonoff = true;
		go_alphaScript.goalphachange = 0;
		var music = new AudioClip();
		var overlay = Make("gameover", new Renderer(), new AudioSource(), new go_alphaScript { goMusic = music });

		// The fade rises 0.9 per second and reaches 1 by 2.9 s, having played the music once. The
		// main menu loads and the overlay is destroyed by 4 s.
		Host.Run(0.5f);
		Assert.Equal(0.45f, Alpha(overlay), 0.01f);
		Host.Run(2.4f);
		Assert.Equal(1, go_alphaScript.goalphachange);
		Assert.Equal(new[] { music }, overlay.GetComponent<AudioSource>().oneShots);
		Assert.Null(Application.loadedLevelName);
		Host.Run(1.1f);
		Assert.Equal("mainmenu", Application.loadedLevelName);
		Assert.False(overlay);
	}

	[Fact]
	public void BlinkClimbsAndWraps()
	{
		var label = Make("label", new Renderer(), new blinkScript());

		Host.Run(0.5f);
		Assert.Equal(0.45f, Alpha(label), 0.01f);
		Host.Run(0.65f);
		Assert.True(Alpha(label) < 0.1f);
	}

	[Fact]
	public void ObjectsGoAfterTheirTime()
	{
		// destroyScript removes its object between 0.9 and 1.1 s. The timeOut of 2 removes the
		// copy between 1.1 and 2.1 s, leaving one object named child.
		var spark = Make("spark", new destroyScript());
		var prefab = Host.Prefab("particles");
		Host.Add(prefab, new TimedObjectDestructor { timeOut = 2, detachChildren = true });
		Host.Prefab("child").transform.parent = prefab.transform;
		var copy = Object.Instantiate(prefab);

		Host.Run(0.9f);
		Assert.True(spark);
		Host.Run(0.2f);
		Assert.False(spark);
		Assert.True(copy);
		Host.Run(1);
		Assert.False(copy);
		Assert.Single(Host.Named("child"));
	}
}
