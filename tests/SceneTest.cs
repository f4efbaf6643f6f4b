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
}
