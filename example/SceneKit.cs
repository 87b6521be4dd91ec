// What the scene files would hold, made in code: named objects, placeholders for the missing art.
using System;
using UnityEngine;
using UnityEngine.UI;

static class SceneKit
{
	/// <summary>
	/// The active flag is applied last, so inactive objects are still created and placed under
	/// their parent. A child starts at its parent's origin.
	/// </summary>
	public static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
			go.transform.localPosition = Vector3.zero;
		}
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// Sets the world position, which overrides the zeroed local position that Obj gave a child.
	/// </summary>
	public static GameObject At(GameObject go, float x, float y, float z)
	{
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// Adds every given action as a listener, in order. With no actions, the button gets no
	/// listener.
	/// </summary>
	public static Button Btn(string name, GameObject parent, params Action[] onClick)
	{
		var button = Obj(name, parent).AddComponent<Button>();
		foreach (var call in onClick)
			button.onClick.AddListener(call);
		return button;
	}

	public static Image Img(GameObject go, string sprite)
	{
		var image = go.AddComponent<Image>();
		image.sprite = new Sprite(sprite);
		return image;
	}

	public static Text Txt(string name, GameObject parent, string text = "")
	{
		var label = Obj(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	public static AudioClip Clip(string name) { return new AudioClip(name); }

	/// <summary>
	/// Creates a separate BgMusic root holding the clip. Its PlaySound component stores this source
	/// in its static bgMusic.
	/// </summary>
	public static AudioSource Music(string clip)
	{
		var music = Obj("BgMusic");
		var source = music.AddComponent<AudioSource>();
		source.clip = Clip(clip);
		music.AddComponent<PlaySound>();
		return source;
	}

	// What the mission buttons of either scene use: the loading screen they show and their sounds.
	public static void MissionLoading(buttons_control_canvas canvas, GameObject parent)
	{
		// The loading object starts inactive and is stored in both loadingImg and LoadingCanvas.
		var loading = Obj("Loading", parent, false);
		canvas.loadingImg = loading;
		canvas.LoadingCanvas = loading;
		canvas.loadingText = Txt("LoadingText", loading);
		canvas.slider = Obj("LoadingSlider", loading).AddComponent<Slider>();
		canvas.missionSound = Clip("mission_start");
		canvas.unlockMissionSound = Clip("mission_locked");
		canvas.noAmmoSound = Clip("no_ammo");
		canvas.moreGamesList = new GameObject[0];
	}

	/// <summary>
	/// Registers the object with Host and returns the same object for chaining.
	/// </summary>
	public static GameObject Prefab(GameObject go)
	{
		Host.Prefab(go);
		return go;
	}
}
