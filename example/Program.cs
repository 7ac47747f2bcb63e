// The start: does the engine's part for the menu scene and no more. It builds the scene's objects,
// sets the Inspector fields, sends Awake, OnEnable and Start, then runs one OnGUI pass a tap, and
// prints what the menu shows after start-up and after each tap.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class MenuScene {
	static MenuScene loaded;
	public readonly GameObject Menu = new GameObject();
	public readonly GameObject Gameplaycameera = new GameObject(), Garadge = new GameObject(), Vehicle = new GameObject(), Gamecontroller = new GameObject();
	public readonly MainMenu MainMenu;

	/// <summary>Loads the menu scene on a 1024x768 screen over prefs saved by earlier play, each KEY=VALUE.</summary>
	public MenuScene(params string[] prefs){
		// Loading a scene ends the one loaded before it.
		if(loaded != null) loaded.Menu.SetActive(false);
		loaded = this;
		foreach(string pref in prefs){
			string[] keyValue = pref.Split('=');
			PlayerPrefs.SetInt(keyValue[0], int.Parse(keyValue[1]));
		}
		Screen.SetResolution(1024, 768, false);
		Application.loadedLevel = 0;
		Menu.AddComponent<AudioSource>();
		MainMenu = Menu.AddComponent<MainMenu>();
		MainMenu.Gameplaycameera = Gameplaycameera;
		MainMenu.Garadge = Garadge;
		MainMenu.Vehicle = Vehicle;
		MainMenu.Gamecontroller = Gamecontroller;
		Menu.AddComponent<RewardedScene>().menuclass = MainMenu;
		Menu.SendMessage("Awake");
		Menu.SendMessage("OnEnable");
		Menu.SendMessage("Start");
	}

	/// <summary>One OnGUI pass with a tap at a screen pixel, while the menu is active and no level is loaded.</summary>
	public void Tap(float x, float y){
		if(Application.loadedLevel != 0) return;
		Event.current = new Event { type = EventType.MouseUp, mousePosition = new Vector2(x, y) };
		Menu.SendMessage("OnGUI");
	}

	public string State(){
		string menu = !Menu.activeSelf ? "hidden" : MainMenu.stageselection ? "stages" : MainMenu.stageselectionchained ? "chained" : "vehicles";
		string line = "menu=" + menu + " gameplay=" + (Vehicle.activeSelf ? "on" : "off")
			+ " music=" + (Menu.GetComponent<AudioSource>().isPlaying ? "on" : "off");
		foreach(string key in new[] { "sound", "veh", "unlock1", "rated", "Stageenables", "Restart" }){
			line += " " + key + "=" + PlayerPrefs.GetInt(key);
		}
		return line + " offer=" + AdsControl.Instance.showoffergameplay;
	}
}

static class Program {
	/// <summary>Arguments KEY=VALUE are saved prefs; arguments X,Y are taps, in screen pixels.</summary>
	static void Main(string[] args){
		List<string> prefs = new List<string>(), taps = new List<string>();
		foreach(string arg in args){
			(arg.Contains("=") ? prefs : taps).Add(arg);
		}
		MenuScene scene = new MenuScene(prefs.ToArray());
		Console.WriteLine(scene.State());
		foreach(string tap in taps){
			string[] xy = tap.Split(',');
			scene.Tap(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
			Console.WriteLine(scene.State());
		}
	}
}
