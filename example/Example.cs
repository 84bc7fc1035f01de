/*
 * Drives the pause menu from console input without the engine: Start sets the screen size, the
 * SoundOn preference, the level name and the three named button styles, then calls the level's
 * Start. After that, each input line becomes one frame that runs Update and then OnGUI, and the
 * resulting state is printed.
 */
using System;
using UnityEngine;

public static class Example {
	public static SimpleGUIHaloween Start(string soundOn){
		Screen.width=1000;
		Screen.height=600;
		PlayerPrefs.SetString("SoundOn", soundOn);
		Application.loadedLevelName="Haloween";
		SimpleGUIHaloween level=new SimpleGUIHaloween();
		level.skin=new GUISkin();
		level.skin.customStyles=new GUIStyle[]{new GUIStyle{name="resume"}, new GUIStyle{name="restart"}, new GUIStyle{name="menu"}};
		level.pauseBgTex=new Texture();
		level.musicbg1=new GameObject();
		level.SendMessage("Start");
		return level;
	}
	
	public static void Frame(SimpleGUIHaloween level, string line){
		string[] words=line.Split(' ');
		Input.keyDown=words[0]=="esc" ? KeyCode.Escape : KeyCode.None;
		Event.current.mouseUp=words[0]=="click";
		// The mouse position is kept in the static Event.current, so a line without two
		// coordinates reuses the last position.
		if(words.Length==3) {
			Event.current.mousePosition=new Vector2(float.Parse(words[1]), float.Parse(words[2]));
		}
		level.SendMessage("Update");
		level.SendMessage("OnGUI");
		Console.WriteLine($"paused {SimpleGUIHaloween.IsPause}, time scale {Time.timeScale}, volume {AudioListener.volume}, music playing {level.musicbg1.audio.isPlaying}");
	}
	
	static void Main(string[] args){
		SimpleGUIHaloween level=Start(args.Length>0 ? args[0] : "");
		string line;
		while((line=Console.ReadLine())!=null) {
			Frame(level, line);
		}
	}
}
