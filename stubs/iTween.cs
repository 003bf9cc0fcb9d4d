// Stand-in for the iTween tweening plug-in: MoveTo, ScaleTo and FadeFrom with "x", "y", "z",
// "a", "time" and "delay" read from a Hash. Each tween is a component on its target that eases the
// given axes over the time, after the delay, in scaled time; every ease name gives one smooth ease.
using UnityEngine;
using System.Collections;

public class iTween : MonoBehaviour {
	string kind;
	Hashtable args;
	float time, delay, elapsed;
	bool begun;
	Vector3 from, to;
	float fromAlpha, toAlpha;

	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch(target, "scale", args); }
	/// <summary>Sets the alpha to "a" now and fades it back to the object's own.</summary>
	public static void FadeFrom (GameObject target, Hashtable args) { Launch(target, "fade", args).Begin(); }

	static iTween Launch (GameObject target, string kind, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.time = tween.Arg("time", 1);
		tween.delay = tween.Arg("delay", 0);
		return tween;
	}

	float Arg (string key, float fallback) { return args.Contains(key) ? System.Convert.ToSingle(args[key]) : fallback; }

	void Begin () {
		begun = true;
		if (kind == "fade") {
			toAlpha = Alpha;
			fromAlpha = Arg("a", 0);
			Alpha = fromAlpha;
			return;
		}
		from = kind == "move" ? transform.position : transform.localScale;
		to = new Vector3(Arg("x", from.x), Arg("y", from.y), Arg("z", from.z));
	}

	void Update () {
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun) Begin();
		float t = time > 0 ? Mathf.Clamp01((elapsed - delay) / time) : 1;
		float eased = t * t * (3 - 2 * t);
		if (kind == "fade") Alpha = fromAlpha + (toAlpha - fromAlpha) * eased;
		else if (kind == "move") transform.position = Vector3.Lerp(from, to, eased);
		else transform.localScale = Vector3.Lerp(from, to, eased);
		if (t >= 1) Destroy(this);
	}

	/// <summary>The alpha of the object's GUITexture, else of its material.</summary>
	float Alpha {
		get { return guiTexture ? guiTexture.color.a : renderer.material.color.a; }
		set {
			if (guiTexture) { Color c = guiTexture.color; c.a = value; guiTexture.color = c; }
			else { Color c = renderer.material.color; c.a = value; renderer.material.color = c; }
		}
	}
}
