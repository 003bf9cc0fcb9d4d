using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game as a player does: the example's commands on the example's levels.</summary>
static class Play {
	static Play () {
		Game.Start();
	}

	public static void Do (params string[] commands) {
		foreach (string command in commands) Game.Command(command);
	}

	public static GameObject Find (string name) {
		return Game.Find(name);
	}

	public static T Find<T> (string name) where T : Component {
		return Game.Find(name).GetComponent<T>();
	}

	/// <summary>Taps where the player sees the object.</summary>
	public static void Tap (string name) {
		Vector2 point = Game.ScreenPoint(Find(name));
		Do(FormattableString.Invariant($"tap {point.x} {point.y}"));
	}

	/// <summary>Puts a finger down at X,Y for one frame and keeps it there.</summary>
	public static void Press (float x, float y) {
		Input.mousePosition = new Vector3(x, y, 0);
		Input.mouseHeld = true;
		Engine.Frame();
	}

	/// <summary>A race on track 1 with car 1, its first frames run.</summary>
	public static void Race () {
		Globalvar.carUpgrade = 1;
		Do("load lvl1", "wait 0.1");
	}
}
