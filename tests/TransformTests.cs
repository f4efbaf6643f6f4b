/*
 * Checks biggerfont, SmoothFollow and SmoothLookAt by adding each to a fresh object, stepping
 * frames and comparing transforms within tolerances.
 */
using UnityEngine;
using Xunit;

// The label font and the two camera scripts.
public class TransformTests : SceneTest
{
	[Fact]
	public void LabelTakesTheBiggerFontAndTurnsItBlack()
	{
		var font = new Font();
		var text = Make("label", new TextMesh { characterSize = 0.2f, fontSize = 12 }, new biggerfont { newFont = font }).GetComponent<TextMesh>();

		// Adding biggerfont sets size 1, fontSize 40 and the new font at once. The black material
		// follows after a frame.
		Assert.Equal((1f, 40, font), (text.characterSize, text.fontSize, text.font));
		Host.Frame();
		Assert.Equal(Color.black, font.material.color);
	}

	[Fact]
	public void CameraFollowsBehindAndAboveTheTarget()
	{
		var target = Make("target").transform;
		var camera = Make("camera", new SmoothFollow { target = target }).transform;
		var idle = Make("idle", new SmoothFollow()).transform;
		idle.position = new Vector3(1, 2, 3);

		Host.Frame();
		// The first 60 Hz frame lifts the camera 5 × 2 / 60 toward its height of 5.
		Assert.Equal(5 * 2 / 60f, camera.position.y, 0.001f);
		Host.Run(3);
		Near(new Vector3(0, 5, -10), camera.position, 0.05f);
		// Settled 10 behind and 5 above, the camera looks along (0, -5, 10) normalized.
		Near(new Vector3(0, -0.447f, 0.894f), camera.rotation * Vector3.forward, 0.01f);

		target.rotation = Quaternion.Euler(0, 90, 0);
		Host.Frame();
		// One frame turns only 4.5°, and three seconds complete the 90° and carry the camera to
		// (-10, 5, 0). The follower without a target never moves.
		Assert.Equal(4.5f, camera.eulerAngles.y, 0.1f);
		Host.Run(3);
		Near(new Vector3(-10, 5, 0), camera.position, 0.05f);
		Assert.Equal(90, camera.eulerAngles.y, 0.1f);
		Near(new Vector3(1, 2, 3), idle.position, 0);
	}

	[Fact]
	public void CameraTurnsTowardTheTarget()
	{
		var target = Make("target").transform;
		target.position = new Vector3(10, 0, 0);
		var smooth = Make("smooth", new Rigidbody(), new SmoothLookAt { target = target });
		var quick = Make("quick", new SmoothLookAt { target = target, smooth = false }).transform;
		var idle = Make("idle", new SmoothLookAt()).transform;

		Host.Frame();
		// Adding SmoothLookAt to a Rigidbody freezes its rotation. The smooth turn covers 9° of 90
		// in the first frame while the quick one snaps.
		Assert.True(smooth.GetComponent<Rigidbody>().freezeRotation);
		Assert.Equal(9, smooth.transform.eulerAngles.y, 0.01f);
		Assert.Equal(90, quick.eulerAngles.y, 0.01f);
		Host.Run(2);
		Assert.Equal(90, smooth.transform.eulerAngles.y, 0.01f);
		Assert.Equal(0, idle.eulerAngles.y);
	}

	/// <summary>
	/// Compares component by component so each axis gets the same tolerance.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual, float tolerance)
	{
		Assert.Equal(expected.x, actual.x, tolerance);
		Assert.Equal(expected.y, actual.y, tolerance);
		Assert.Equal(expected.z, actual.z, tolerance);
	}
}
