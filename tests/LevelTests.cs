/*
 * Drives the level scripts through the simulated host. Each test builds objects with Make, assigns
 * the static fields those scripts share, then advances the clock with Host.Run or Host.Frame and
 * fires Host.Collide or held buttons. It then asserts on positions, flags, score and
 * Application.loadedLevelName. Hero supplies a wired hero with a level's starting state, and
 * Host.Reset inside a test opens a fresh scenario.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Collisions, tags and level loads.
public class LevelTests : SceneTest
{
	[Fact]
	public void DynamiteBlastsTheWallsInRange()
	{
		// Score starts at zero so the totals below, 75 and then 175, come only from walls the
		// blast removes.
		scoreScript.score = 0;
		var tags = new[] { "wall", "walltwo", "wallthree", "wallfour", "wallfive", "wallsix", "wallseven" };
		var walls = tags.Select((tag, i) => Make(tag)).ToArray();
		for (int i = 0; i < walls.Length; i++)
		{
			walls[i].tag = tags[i];
			// Walls sit at x = 5, 10, 15, … 35 with y = 2. From a stick at x = 0 the first three
			// go and the fourth, at distance 20, stays, so the blast's reach lies between 15 and
			// 20.
			walls[i].transform.position = new Vector3(5 * i + 5, 2, 0);
		}
		// Named as an instantiated copy of the dynamite prefab would be.
		var stick = Make("dynamite(Clone)", new dynamiteScript
		{
			boomParticle = Host.Prefab("boom"), wall = walls[0], walltwo = walls[1], wallthree = walls[2],
			wallfour = walls[3], wallfive = walls[4], wallsix = walls[5], wallseven = walls[6],
		});
		stick.transform.position = new Vector3(0, 2, 0);

		// At 2.95 s nothing has exploded and the score is unchanged. The next 0.1 s crosses the
		// fuse time.
		Host.Run(2.95f);
		Assert.Empty(Host.Named("boom(Clone)"));
		Assert.All(walls, w => Assert.True(w));
		Assert.Equal(0, scoreScript.score);
		Host.Run(0.1f);
		// The boom copy appears at the stick's height of 2.
		Assert.Equal(2, Assert.Single(Host.Named("boom(Clone)")).transform.position.y);
		Assert.Equal(new[] { false, false, false, true, true, true, true }, walls.Select(w => (bool)w));
		// Three walls give 75, so each destroyed wall is worth 25.
		Assert.Equal(75, scoreScript.score);
		// On walls[3] at x = 20 the remaining walls lie 0, 5, 10 and 15 away. The same stick
		// blasts again after another fuse time, removing all four and adding 4 × 25 to reach 175.
		stick.transform.position = walls[3].transform.position;
		Host.Run(3.05f);
		Assert.All(walls, w => Assert.False(w));
		Assert.Equal(175, scoreScript.score);
	}

	[Fact]
	public void WallsStopTheHeroUntilTheOtherButton()
	{
		heroScript.pSpeed = 20;
		heroScript.speedX = 1.5f;
		buttonLeftScript.leftID = buttonRightScript.rightID = 0;
		var hero = Make("heromain", new Collider());
		var rock = Make("rock", new Collider());
		// Each wall is released by the button of the opposite direction, and each entry carries a
		// getter for that wall's static hit flag.
		var walls = new (GameObject wall, GameObject release, Func<bool> hit)[]
		{
			(Make("wallleft", new Collider(), new collisionLeftScript()), Make("right", new buttonRightScript()), () => collisionLeftScript.wallHitLeft),
			(Make("wallright", new Collider(), new collisionRightScript()), Make("left", new buttonLeftScript()), () => collisionRightScript.wallHitRight),
		};
		foreach (var (wall, release, hit) in walls)
		{
			// Contact from any object other than the hero leaves speeds and the flag untouched.
			Host.Collide(rock, wall);
			Assert.Equal((20, 1.5f, false), (heroScript.pSpeed, heroScript.speedX, hit()));
			Host.Collide(hero, wall);
			Assert.Equal((0, 0, true), (heroScript.pSpeed, heroScript.speedX, hit()));
			// One 60 Hz frame of holding the release button restores 20 and 1.5 and clears the
			// flag.
			Hold(release, 1 / 60f);
			Assert.Equal((20, 1.5f, false), (heroScript.pSpeed, heroScript.speedX, hit()));
		}
	}

	[Fact]
	public void CheckpointsPlatformsAndCameraTriggers()
	{
		var h = Hero();
		var hero = h.gameObject;
		var heli = h.GetComponent<AudioSource>();

		// Touching cptwo sets movedown and disables that trigger. The hero's AudioSource is
		// playing by 0.7 s.
		Host.Collide(hero, h.cptwo.gameObject);
		Assert.True(heroScript.movedown);
		Assert.False(h.cptwo.enabled);
		Host.Run(0.7f);
		Assert.True(heli.isPlaying);
		heroScript.movedown = false;
		// With cptwo disabled, a second touch no longer sets movedown.
		Host.Collide(hero, h.cptwo.gameObject);
		Assert.False(heroScript.movedown);

		heroScript.isflying = true;
		h.colliderbox.enabled = h.cpthirteen.enabled = false;
		// Landing on a moving platform re-enables all three colliders and clears flying, movedown
		// and the sound.
		Host.Collide(hero, Make("moveplattform", new Collider()));
		Assert.True(h.colliderbox.enabled && h.cptwo.enabled && h.cpthirteen.enabled);
		Assert.False(heroScript.isflying || heroScript.movedown || heli.isPlaying);

		// The trigger is renamed from its field name before the touch, and the camera move below
		// is checked under this name.
		h.colliderboxcammovedown.gameObject.name = "collision_for_cam_move_down";
		Assert.False(h.colliderboxcammoveup.enabled);
		Host.Collide(hero, h.colliderboxcammovedown.gameObject);
		// The camera drops to y = -70, and the up and down triggers swap which one is enabled.
		Assert.Equal(-70, h.cammove.position.y);
		Assert.True(h.colliderboxcammoveup.enabled && !h.colliderboxcammovedown.enabled);
		// Disabled first so the assertion below shows the down-five touch re-enables it.
		h.col_cam_up_five.enabled = false;
		Host.Collide(hero, h.col_cam_down_five.gameObject);
		Assert.Equal(-310, h.cammove.position.y);
		Assert.True(h.col_cam_up_five.enabled && !h.col_cam_down_five.enabled);
		// The left trigger moves the camera to x = -150 and the hero to x = -23.
		Host.Collide(hero, h.col_cam_left_one.gameObject);
		Assert.Equal(-150, h.cammove.position.x);
		Assert.Equal(-23, h.transform.position.x);
	}

	[Fact]
	public void RescueLeadsToTheNextLevelOrTheMenu()
	{
		var h = Hero();
		var right = Make("right", new buttonRightScript());
		Host.Run(3.1f);
		// Set below the refill value so the 5 asserted later shows the level change restores it.
		liveScript.tnt = 2;

		Host.Collide(h.gameObject, Make("manrescue", new Collider()));
		// After the rescue, holding right for a second leaves the hero at x = 0.
		Hold(right, 1);
		Assert.Equal(0, h.transform.position.x);
		// 1 s held plus 6.9 s is 7.9 s with no load. By 8.1 s level2 has loaded, so the delay
		// after a rescue lies between those times.
		Host.Run(6.9f);
		Assert.Null(Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal((5, 1, 2, "level2"), (liveScript.tnt, heroScript.keyboard_ready, heroScript.level, Application.loadedLevelName));

		// From level 5 a rescue leads to the main menu instead of a sixth level.
		Host.Reset();
		h = Hero();
		heroScript.level = 5;
		Host.Collide(h.gameObject, Make("manrescue", new Collider()));
		Host.Run(8.1f);
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void EnemyTouchCostsALifeAndTheLastEndsTheGame()
	{
		var h = Hero();
		// The respawned clone is later expected at this same x.
		h.transform.position = new Vector3(7, 1, 0);
		alphaScript.onoff = true;
		lightScript.lightswitch = light_twoScript.lightswitchTwo = light_threeScript.lightswitchThree = true;

		// A spider touch plays herodeath, disables the hero's collider, takes live from 3 to 2 and
		// turns the hit fade off.
		Host.Collide(h.gameObject, Make("spider", new Collider()));
		Assert.Contains(h.herodeath, h.GetComponent<AudioSource>().oneShots);
		Assert.False(h.GetComponent<Collider>().enabled);
		Assert.Equal(2, liveScript.live);
		Assert.False(alphaScript.onoff);
		liveScript.tnt = 1;
		// The load is awaited for up to five extra frames rather than pinned to one frame.
		Host.Run(1.45f);
		for (int i = 0; i < 5 && Application.loadedLevelName == null; i++)
			Host.Frame();
		Assert.Equal("level1", Application.loadedLevelName);
		Assert.Equal(7, Assert.Single(Host.Named("heromain(Clone)")).transform.position.x);
		Assert.False(h);
		Assert.Equal((true, 5), (alphaScript.onoff, liveScript.tnt));
		Assert.False(lightScript.lightswitch || light_twoScript.lightswitchTwo || light_threeScript.lightswitchThree);

		Host.Reset();
		h = Hero();
		// On the last life the game-over flag rises by 1.55 s, the hero is gone and no level
		// loads.
		liveScript.live = 1;
		Host.Collide(h.gameObject, Make("spider", new Collider()));
		Host.Run(1.55f);
		Assert.True(go_alphaScript.goonoff);
		Assert.False(h);
		Assert.Null(Application.loadedLevelName);

		Host.Reset();
		h = Hero();
		// At level 5 with lives left, the death reloads level5 and shows no game over.
		heroScript.level = 5;
		Host.Collide(h.gameObject, Make("spider", new Collider()));
		Host.Run(1.55f);
		Assert.Equal(("level5", false), (Application.loadedLevelName, go_alphaScript.goonoff));
	}

	[Fact]
	public void EnemiesMoveAndDieToAShot()
	{
		scoreScript.score = 0;
		var death = new AudioClip();
		var kinds = new (MonoBehaviour script, float speed)[]
		{
			(new batScript { batdeath = death }, 0.9f), (new butterflyScript { butterflydeath = death }, 2),
			(new snakeScript { snakedeath = death }, 0.4f), (new spiderScript { spiderdeath = death }, 0.9f),
		};
		var enemies = kinds.Select(k => Make("enemy", new Collider(), new Animation(), new AudioSource(), k.script)).ToArray();
		// Expected bat y, butterfly x and snake x after 1, 2 and 3 s. Each reverses direction once
		// within that span.
		foreach (var (batY, butterflyX, snakeX) in new[] { (-7f, 30f, 8f), (-14f, 60f, 1f), (-7.1f, 42f, 8f) })
		{
			Host.Run(1);
			Assert.Equal(batY, enemies[0].transform.position.y, 0.2f);
			Assert.Equal(butterflyX, enemies[1].transform.position.x, 0.6f);
			Assert.Equal(snakeX, enemies[2].transform.position.x, 0.6f);
		}
		for (int i = 0; i < kinds.Length; i++)
		{
			Assert.True(enemies[i].GetComponent<Animation>().IsPlaying("idle"));
			Assert.Equal(kinds[i].speed, enemies[i].GetComponent<Animation>()["idle"].speed);
		}

		var shot = Make("shotPrefab(Clone)", new Collider());
		var rock = Make("rock", new Collider());
		foreach (var enemy in enemies)
		{
			// A rock is ignored. Two shots still give one death clip, since the first disables the
			// collider.
			Host.Collide(enemy, rock);
			Host.Collide(enemy, shot);
			Host.Collide(enemy, shot);
			Assert.Equal(new[] { death }, enemy.GetComponent<AudioSource>().oneShots);
			Assert.False(enemy.GetComponent<Collider>().enabled);
		}
		// Four kills at 50 each.
		Assert.Equal(200, scoreScript.score);
		// Each enemy is destroyed between 0.45 and 0.55 s after its hit.
		Host.Run(0.45f);
		Assert.All(enemies, e => Assert.True(e));
		Host.Run(0.1f);
		Assert.All(enemies, e => Assert.False(e));
	}

	[Fact]
	public void LampsTurnTheLightsOut()
	{
		lightScript.lightswitch = light_twoScript.lightswitchTwo = light_threeScript.lightswitchThree = false;
		var hero = Make("heromain", new Collider());
		var rock = Make("rock", new Collider());
		// Each lamp comes with its static switch getter and the wall and shade scripts that follow
		// that switch.
		var lamps = new (MonoBehaviour lamp, Func<bool> on, MonoBehaviour gray, MonoBehaviour black)[]
		{
			(new lightScript(), () => lightScript.lightswitch, new grayScript(), new blackScript()),
			(new light_twoScript(), () => light_twoScript.lightswitchTwo, new grayTwoScript(), new blackTwoScript()),
			(new light_threeScript(), () => light_threeScript.lightswitchThree, new grayThreeScript(), new blackThreeScript()),
		};
		foreach (var (lamp, on, gray, black) in lamps)
		{
			var lampObject = Make("lamp", new Collider(), lamp);
			var wall = Make("wall", new Renderer(), gray).GetComponent<Renderer>();
			var shade = Make("shade", new Renderer(), black).GetComponent<Renderer>();
			shade.enabled = false;
			// A rock does not switch the lamp, and one frame shows the off state: the wall's red
			// is 1 and the shade is shown.
			Host.Collide(rock, lampObject);
			Host.Frame();
			Assert.False(on());
			Assert.Equal(1, wall.material.color.r);
			Assert.True(shade.enabled);
			// The hero's touch turns the switch on, and after a frame the wall is gray and the
			// shade hidden.
			Host.Collide(hero, lampObject);
			Host.Frame();
			Assert.True(on());
			Assert.Equal(Color.gray, wall.material.color);
			Assert.False(shade.enabled);
		}
	}
}
