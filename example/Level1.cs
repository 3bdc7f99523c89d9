/*
 * Builds an in-memory scene and attaches GameManager to it. The scene holds a tagged Canvas
 * carrying the timer, a GameManager object whose numbered children hold the labels and the skip
 * and pause panels, and a holder of thirty hidden prey. The constructor must come first, because
 * Host.Start clears the scene list, pending calls, stored prefs and engine statics. Start then
 * calls Awake and Start by reflection, and ToString reads the fields back into one line.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The objects of the Level1 scene, made and wired to GameManager as Unity would load them, each where
/// GameManager reads it. No scene file and no art is written.
/// </summary>
public class Level1 {

	public readonly GameManager manager;
	public readonly List<GameObject> prey = new List<GameObject>();
	public readonly time_time timer;
	public readonly Text current;
	public readonly Text total;
	public readonly GameObject skipPanel;
	public readonly GameObject child14Child0;
	public readonly GameObject pausePanel;
	public readonly AudioSource audio;
	public readonly Image icon;

	public Level1() {
		// A new run of the player: nothing of an earlier start or test is left.
		Host.Start();

		Transform canvas = new GameObject("Canvas").transform;
		// FindWithTag returns the first active object in the scene with a tag, so this is the only
		// object a "Canvas" lookup can reach.
		canvas.gameObject.tag = "Canvas";
		AddChildren(canvas, 3);
		AddChildren(canvas.GetChild(2), 1);
		timer = canvas.GetChild(2).GetChild(0).gameObject.AddComponent<time_time>();

		Transform managerObject = new GameObject("GameManager").transform;
		// Sixteen children make places 0 to 15, so GetChild(14) and GetChild(15) below are in
		// range.
		AddChildren(managerObject, 16);
		AddChildren(managerObject.GetChild(1), 3);
		// Child 1 has three children, but only places 0 and 2 get a label kept here; place 1 stays
		// bare.
		current = managerObject.GetChild(1).GetChild(0).gameObject.AddComponent<Text>();
		total = managerObject.GetChild(1).GetChild(2).gameObject.AddComponent<Text>();
		AddChildren(managerObject.GetChild(2), 1);
		// This Text is given to no field, so the tests and ToString never read it.
		managerObject.GetChild(2).GetChild(0).gameObject.AddComponent<Text>();
		skipPanel = managerObject.GetChild(4).gameObject;
		skipPanel.name = "skipPanel";
		skipPanel.SetActive(false);
		AddChildren(managerObject.GetChild(14), 1);
		child14Child0 = managerObject.GetChild(14).GetChild(0).gameObject;
		pausePanel = managerObject.GetChild(15).gameObject;
		pausePanel.name = "pausePanel";
		pausePanel.SetActive(false);
		audio = managerObject.gameObject.AddComponent<AudioSource>();

		Transform preyHolder = new GameObject("prey").transform;
		AddChildren(preyHolder, 30);
		// The prey list keeps its own references, so objects are still counted after leaving
		// preyHolder; level 5 ends with 17 unparented and 13 under the holder, 30 in all.
		foreach (Transform item in preyHolder) {
			item.gameObject.SetActive(false);
			prey.Add(item.gameObject);
		}

		GameObject sou = new GameObject("sou");
		icon = sou.AddComponent<Image>();

		// In this AddComponent no Awake runs, so filling the fields afterwards still comes before
		// Start below.
		manager = managerObject.gameObject.AddComponent<GameManager>();
		manager.prey = preyHolder;
		manager.sou = sou.transform;
		manager.clickButton = new AudioClip { name = "clickButton" };
		manager.soundImage = new Sprite { name = "soundImage" };
		manager.muteImage = new Sprite { name = "muteImage" };
		manager.camera1 = new GameObject("camera1");
		manager.camera2 = new GameObject("camera2");
		manager.camera2.SetActive(false);
		manager.loading = new GameObject("loading");
		manager.loading.SetActive(false);
	}

	// Gives the parent that many new children, named by their place under it.
	static void AddChildren(Transform parent, int count) {
		for (int i = 0; i < count; i++) {
			// SetParent appends, so child i is reached by GetChild(i) and named, for example,
			// "GameManager/14" or "GameManager/14/0".
			new GameObject(parent.gameObject.name + "/" + i).transform.SetParent(parent);
		}
	}

	public void Start() {
		// Awake runs before Start, as in Unity; Host.Run finds each method by name whether it is
		// public or not.
		Host.Run(manager, "Awake");
		Host.Run(manager, "Start");
	}

	/// <summary>
	/// One line of what a player would see.
	/// </summary>
	public override string ToString() {
		// Only the active ones are named, so "shown [camera1]" means just camera1 is visible.
		GameObject[] panels = { pausePanel, skipPanel, manager.loading, child14Child0, manager.camera1, manager.camera2 };
		// PlayerPrefs.GetInt gives 0 for a key never set, so an unset Sound or Condition prints 0.
		return string.Join(", ",
			"prey " + prey.Count(item => item.activeSelf) + " active",
			"labels " + current.text + "/" + total.text + " currentCounter " + GameManager.currentCounter,
			"total_time " + timer.total_time,
			"shown [" + string.Join(" ", panels.Where(panel => panel.activeSelf).Select(panel => panel.name)) + "]",
			"timeScale " + Time.timeScale,
			"listener " + (AudioListener.pause ? "paused" : "playing") + " volume " + AudioListener.volume,
			"Sound " + PlayerPrefs.GetInt("Sound") + " Condition " + PlayerPrefs.GetInt("Condition"),
			"icon " + (icon.overrideSprite == null ? "-" : icon.overrideSprite.name),
			"played [" + string.Join(" ", audio.played.Select(clip => clip.name)) + "]",
			"loaded " + (Application.loadedLevelName ?? "-"));
	}
}
