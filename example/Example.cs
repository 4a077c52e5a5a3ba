// The start: does the engine's part: builds the scenes, plays frames and touches.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
	/// <summary>
	/// Takes the first object in Scene.objects with that name. With no match, Find gives null and
	/// GetComponent throws. A missing component gives default.
	/// </summary>
	public static T Get<T> (string name) => Scene.objects.Find (o => o.name == name).GetComponent<T> ();

	/// <summary>
	/// The new object registers itself in Scene.objects, and its Awake, OnEnable and Start wait for
	/// the next Scene.Frame.
	/// </summary>
	public static T Add<T> (string name) where T : Component, new () => new GameObject (name).AddComponent<T> ();

	/// <summary>
	/// Sends OnTriggerEnter to each component of the first object and passes the other object's
	/// Collider.
	/// </summary>
	public static void Touch (string name, string other) => Get<Transform> (name).gameObject.SendMessage ("OnTriggerEnter", Get<Collider> (other));

	public static void Menu () {
		// Makes buttons named "0", "1" and "2", each with a LevelControl.
		for (int i = 0; i < 3; i++)
			Add<Button> (i + "").gameObject.AddComponent<LevelControl> ();
		Add<AudioSource> ("Panel").gameObject.AddComponent<LevelControl> ();
	}

	public static void Loading () {
		var loading = Add<LoadingSceneScript> ("Loading");
		loading.missionLoadingProgressBar = Add<Slider> ("Bar");
		loading.loading_text = Add<Text> ("Text");
		loading.button = new GameObject ("Play");
	}

	public static void OffRoad () {
		var bike = Add<MotorControl> ("Bike");
		bike.gameObject.tag = "car";
		Add<CameraFlow> ("Camera").gameObject.AddComponent<CameraLookAt> ().Target = bike.transform;
		var barrel = Add<AudioSource> ("Barrel").gameObject;
		barrel.AddComponent<MeshRenderer> ();
		var move = barrel.AddComponent<metalBarrelmove> ();
		move.destroyedMaterial = new Material ();
		move.Explositionprefabe = new GameObject ("Explosion");
		move._Explodpos = barrel.transform;
		// MotorAnimation goes on the bike, so its GetComponent<MotorControl> finds the bike's
		// speed.
		Add<HurdleDetectionScript> ("Stab").motoranmationscript = bike.gameObject.AddComponent<MotorAnimation> ();
		Add<Collider> ("Rider").gameObject.tag = "bike";
	}

	/// <summary>
	/// Prints "job: a, b" lines that GameTests matches. Bools print as True or False, and vectors
	/// as &lt;x, y, z&gt;.
	/// </summary>
	static void Say (string job, params object[] results) => Console.WriteLine (job + ": " + string.Join (", ", results));

	public static void Main () {
		// Saved by the animal screen and earlier runs.
		PlayerPrefs.SetString ("selectAnimal", "Horse");
		PlayerPrefs.SetInt ("LevelHorse", 2);
		PlayerPrefs.SetInt ("sound", 1);
		Menu ();
		// This first frame runs Awake, OnEnable and Start on the menu objects, then one Update.
		Scene.Frame ();
		var panel = Get<LevelControl> ("Panel");
		panel.BtnControl (1);
		panel.BtnBack ("next");
		var open = panel.gameObject.activeSelf;
		panel.BtnBack ("back");
		Say ("menu", Get<Button> ("1").interactable, Get<Button> ("2").interactable,
			PlayerPrefs.GetInt ("LevelupHorse"), panel.audio.isPlaying, open, panel.gameObject.activeSelf);
		Loading ();
		for (int i = 0; i < 8; i++)
			Scene.Frame ();
		var loading = Get<LoadingSceneScript> ("Loading");
		var bar = loading.missionLoadingProgressBar;
		Say ("loading", bar.value, loading.button.activeSelf);
		Scene.Frame ();
		loading.ButtonPress ("play");
		Scene.Frame ();
		// The stub adds 0.25 load progress per frame and clears the scene at 1, so GameTests
		// expects Count 0 here while the held references still work.
		Say ("loaded", bar.value, loading.button.activeSelf, loading.loading_text.text, Scene.objects.Count);
		// Clear reset the seen count, so these objects get Awake and Start on the next frame.
		OffRoad ();
		var bike = Get<MotorControl> ("Bike");
		bike.currentGear = 2;
		bike.speed = 40;
		// GameTests expects camera forward <1, 0, 0>, which is this position minus the origin,
		// normalized.
		bike.transform.position.X = 1;
		Scene.Frame ();
		var flow = Get<CameraFlow> ("Camera");
		Say ("camera", flow.CurrentGearValue, flow.CarSpeed, flow.transform.forward);
		Touch ("Barrel", "Rider");
		Scene.Frame ();
		var barrel = Get<metalBarrelmove> ("Barrel");
		Say ("barrel", flow.CarSpeed, barrel.renderer.material == barrel.destroyedMaterial,
			Get<Transform> ("Explosion(Clone)").position, barrel.audio.isPlaying);
		Touch ("Stab", "Rider");
		Say ("stab", Time.timeScale);
	}
}
