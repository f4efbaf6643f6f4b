using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test builds its scene afresh. The scripts share static state, so tests run one at a time
// and each sets the state it relies on.
public abstract class SceneTest
{
	protected SceneTest() => Host.Reset();

	protected static GameObject Make(string name, params Component[] parts)
	{
		var o = new GameObject(name);
		foreach (var part in parts)
			Host.Add(o, part);
		return o;
	}

	protected static float Alpha(GameObject o) => o.GetComponent<Renderer>().material.color.a;

	protected static GameObject MainCamera()
	{
		var camera = Make("Main Camera", new Camera());
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		return camera;
	}

	protected static void Hold(GameObject button, float seconds)
	{
		Host.Send(button, "OnMouseDown");
		Host.Run(seconds);
		Host.Send(button, "OnMouseUp");
	}

	// The hero as a level scene wires it, each trigger collider on an object named as its field, and
	// the shared state as a level starts.
	protected static heroScript Hero()
	{
		heroScript.keyboard_ready = 1; heroScript.hero_move_direction = true; heroScript.level = 1;
		heroScript.isflying = false; heroScript.movedown = false; heroScript.shotDir = 1;
		heroScript.pSpeed = 20; heroScript.speedX = 1.5f; liveScript.live = 3; liveScript.tnt = 5; go_alphaScript.goonoff = false;
		collisionLeftScript.wallHitLeft = false; collisionRightScript.wallHitRight = false;
		buttonLeftScript.leftID = buttonRightScript.rightID = buttonFlyScript.flyID = buttonShotScript.shotID = buttonTntScript.tntID = 0;
		var dynamite = Host.Prefab("dynamite");
		dynamite.tag = "dyna";
		var hero = new GameObject("heromain") { tag = "Player" };
		var h = new heroScript
		{
			hero = hero, cammove = MainCamera().transform, rotateVector = new Vector3(0, 180, 0), dynamite = dynamite,
			shot = Host.Prefab("shotPrefab"), shotTwo = Host.Prefab("shotTwoPrefab"), toonwalk = new AudioClip(),
			boom = new AudioClip(), herodeath = new AudioClip(), dyntrans = Part(hero, "dyntrans", 2), shottrans = Part(hero, "shottrans", 3),
		};
		foreach (var f in typeof(heroScript).GetFields())
			if (f.FieldType == typeof(Collider))
				f.SetValue(h, Make(f.Name, new Collider()).GetComponent<Collider>());
		Host.Add(hero, new Collider());
		Host.Add(hero, new Animation());
		Host.Add(hero, new AudioSource());
		return Host.Add(hero, h);
	}

	static Transform Part(GameObject parent, string name, float x)
	{
		var part = new GameObject(name).transform;
		part.parent = parent.transform;
		part.position = new Vector3(x, 1, 0);
		return part;
	}
}
