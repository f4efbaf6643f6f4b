// Stand-in for Unity's engine (not Unity): the components, input, camera rays and level loads that
// src/ calls. Nothing is drawn, simulated or heard; each keeps the state that a run reads back.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		internal override Component Clone() => new Renderer { enabled = enabled, material = new Material { color = material.color } };
	}

	public class Font : Object
	{
		public Material material = new Material();
	}

	public class TextMesh : Component
	{
		public float characterSize = 1;
		public int fontSize;
		public Font font;
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Component
	{
		string playing;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public void Play(string clip) => playing = clip;
		public void Stop(string clip) { if (playing == clip) playing = null; }
		public bool IsPlaying(string clip) => playing == clip;
		public AnimationState this[string clip] => states.TryGetValue(clip, out var s) ? s : states[clip] = new AnimationState();
		internal override Component Clone() => new Animation { playing = playing };
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public bool loop, isPlaying;
		// What PlayOneShot played, in order (the stand-in's own record).
		public List<AudioClip> oneShots = new List<AudioClip>();
		public void PlayOneShot(AudioClip clip, float volume = 1) => oneShots.Add(clip);
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		internal override Component Clone() => new AudioSource { loop = loop };
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	// A plain orthographic camera: the ray starts at the camera moved by the point's x and y in world
	// units and points along +z.
	public class Camera : Component
	{
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
		public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = transform.position + new Vector3(position.x, position.y, 0), direction = Vector3.forward };
	}

	public static class Physics
	{
		// The nearest enabled collider within the distance, each taken as a unit box around its object.
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = default;
			float nearest = float.MaxValue;
			foreach (var o in Host.scene)
			{
				var c = o.GetComponent<Collider>();
				if (!c || !c.enabled)
					continue;
				var d = (o.transform.position - ray.origin).n;
				float t = System.Numerics.Vector3.Dot(d, ray.direction.n);
				var off = d - ray.direction.n * t;
				if (Math.Abs(off.X) <= 0.5f && Math.Abs(off.Y) <= 0.5f && Math.Abs(off.Z) <= 0.5f && t >= -0.5f && t - 0.5f <= distance && t < nearest)
				{
					nearest = t;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
		public int fingerId;
	}

	// What the host set for the next frame: keys, buttons and touches last that one frame.
	public static class Input
	{
		internal static HashSet<string> pressed = new HashSet<string>();
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static bool GetKeyDown(string name) => pressed.Contains(name);
		public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
		// No stick is moved by the host: every axis rests at 0.
		public static float GetAxis(string axisName) => 0;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Application
	{
		// A blank 1x1 PNG: nothing is rendered.
		const string BlankPng = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR42mNgAAIAAAUAAen63NgAAAAASUVORK5CYII=";

		public static string loadedLevelName { get; internal set; }

		// Scenes are not written: the name is recorded and the scene is emptied as the next frame begins,
		// so the host builds what the level needs.
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Host.unload.AddRange(Host.scene);
		}

		public static void CaptureScreenshot(string filename) => File.WriteAllBytes(filename, Convert.FromBase64String(BlankPng));
	}
}
