// The host's part, played with the engine stand-in (stubs/UnityEngine) as Unity would play it: it
// builds each scene the way its scene file would, runs frames, feeds input and prints what the
// scripts did.
using System;
using UnityEngine;

// The main menu: the title label with startScript and its press prefab.
var title = Make("title", 0, 0, new Renderer(), new startScript { press = Host.Prefab("press") });
Host.Run(0.5f);
Console.WriteLine($"main menu: title alpha {title.GetComponent<Renderer>().material.color.a:0.00}");
Host.Press("Fire1");
Host.Frame();
Console.WriteLine($"pressed Fire1: level {Application.loadedLevelName}");
if (Application.loadedLevelName != "level1")
	return 1;

// Level 1: the camera, the hero with its colliders, transforms and prefabs, the five buttons, a
// spider, a lamp and a wall.
var camera = Make("Main Camera", 0, 0, new Camera());
camera.tag = "MainCamera";
camera.transform.position = new Vector3(0, 0, -10);
var hero = new GameObject("heromain") { tag = "Player" };
var shot = Host.Prefab("shotPrefab");
Host.Add(shot, new Collider());
var h = new heroScript
{
	hero = hero, cammove = camera.transform, rotateVector = new Vector3(0, 180, 0), toonwalk = new AudioClip(),
	shot = shot, shotTwo = Host.Prefab("shotTwoPrefab"), dynamite = Host.Prefab("dynamite"),
	shottrans = Part("shottrans", 3), dyntrans = Part("dyntrans", 2),
	colliderboxcammovedown = Make("collision_for_cam_move_down", 20, -5, new Collider()).GetComponent<Collider>(),
	colliderboxcammoveup = Make("collision_for_cam_move_up", 20, 5, new Collider()).GetComponent<Collider>(),
};
Host.Add(hero, new Collider());
Host.Add(hero, new Animation());
Host.Add(hero, new AudioSource());
Host.Add(hero, h);
var right = Make("right", -30, -20, new Collider(), new buttonRightScript());
Make("left", -40, -20, new Collider(), new buttonLeftScript());
Make("fly", 40, -20, new Collider(), new buttonFlyScript());
var shoot = Make("shot", 30, -20, new Collider(), new buttonShotScript());
Make("tnt", 20, -20, new Collider(), new buttonTntScript());
var spider = Make("spider", 60, 1, new Collider(), new Animation(), new AudioSource(), new spiderScript { spiderdeath = new AudioClip() });
var lamp = Make("lamp", 40, 4, new Collider(), new lightScript());
var wall = Make("wall", 50, 0, new Renderer(), new grayScript());

Host.Run(3.1f);
Report("waited out the first 3 s");
Host.Send(right, "OnMouseDown");
Host.Run(1);
Host.Send(right, "OnMouseUp");
Report("held right for 1 s");

// The shots fly no further here: the host says when one touches the spider.
Host.Send(shoot, "OnMouseDown");
while (spider.GetComponent<Collider>().enabled)
{
	Host.Frame();
	foreach (var copy in Host.Named("shotPrefab(Clone)"))
		Host.Collide(copy, spider);
}
Host.Send(shoot, "OnMouseUp");
Host.Run(0.6f);
Report($"shot the spider ({(spider ? "still there" : "gone")})");

Host.Collide(hero, lamp);
Host.Frame();
Report("touched the lamp");
return 0;

GameObject Make(string name, float x, float y, params Component[] parts)
{
	var o = new GameObject(name);
	o.transform.position = new Vector3(x, y, 0);
	foreach (var part in parts)
		Host.Add(o, part);
	return o;
}

Transform Part(string name, float x)
{
	var part = Make(name, x, 1).transform;
	part.parent = hero.transform;
	return part;
}

void Report(string step)
{
	var colour = wall.GetComponent<Renderer>().material.color;
	Console.WriteLine($"{step}: level {Application.loadedLevelName}, hero x {hero.transform.position.x:0.##}, score {scoreScript.score}, " +
		$"lives {liveScript.live}, light switch {lightScript.lightswitch}, wall colour ({colour.r}, {colour.g}, {colour.b})");
}
