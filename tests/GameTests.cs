/*
 * Runs Example.Main once for each InlineData case and checks that the console output holds that
 * job's line. Then it drives OffRoad's triggers by hand: a non-rider collider changes nothing, and
 * the barrel stays silent with sound off or time paused.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Example;

public class GameTests
{
	/// <summary>
	/// Scene and Time are static, so each test starts from an empty scene and normal time, while
	/// PlayerPrefs are not cleared.
	/// </summary>
	public GameTests () {
		Scene.Clear ();
		Time.timeScale = 1;
	}

	// A case a job, through the example's run.
	[Theory]
	[InlineData ("camera: 2, 40, <1, 0, 0>")]
	[InlineData ("stab: 0")]
	[InlineData ("barrel: 0, True, <0, 0, 0>, True")]
	[InlineData ("menu: True, False, 1, True, True, False")]
	[InlineData ("loading: 0.75, False")]
	[InlineData ("loaded: 1, True, Play.., 0")]
	public void JobWorks (string line) {
		var output = new StringWriter ();
		Console.SetOut (output);
		Main ();
		Assert.Contains (line + "\n", output.ToString ());
	}

	[Fact]
	public void OnlyTheRiderTriggersAndTheBarrelIsQuietWhenOffOrPaused () {
		OffRoad ();
		Scene.Frame ();
		Add<Collider> ("Rock");
		Touch ("Stab", "Rock");
		Touch ("Barrel", "Rock");
		Assert.Equal (1, Time.timeScale);
		Assert.Null (Get<MeshRenderer> ("Barrel").material);
		PlayerPrefs.SetInt ("tg_sound", 0);
		Touch ("Barrel", "Rider");
		PlayerPrefs.SetInt ("tg_sound", 1);
		Time.timeScale = 0;
		Touch ("Barrel", "Rider");
		Assert.False (Get<AudioSource> ("Barrel").isPlaying);
	}
}
