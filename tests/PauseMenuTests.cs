/*
 * Runs the pause menu through Example and checks engine statics, the shared ad stub and the
 * console text. Start sends console output to this instance's StringWriter, so text assertions
 * read what the test printed. Statics such as volume and time scale are shared by all tests and
 * are not reset here.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class PauseMenuTests {
	StringWriter output=new StringWriter();
	
	SimpleGUIHaloween Start(string soundOn){
		Console.SetOut(output);
		return Example.Start(soundOn);
	}
	
	/// <summary>
	/// Pauses with Escape, sends one click line, and then expects play to resume with normal time,
	/// a hidden banner and the given volume, which is 0 for "False" and 1 for "".
	/// </summary>
	void Click(string soundOn, string click, float volume){
		SimpleGUIHaloween level=Start(soundOn);
		Example.Frame(level, "esc");
		Example.Frame(level, click);
		Assert.False(SimpleGUIHaloween.IsPause);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(volume, AudioListener.volume);
		Assert.False(AdsManager.SharedObject().bannerShown);
	}
	
	[Fact]
	public void LevelStartSetsSoundFromPrefs(){
		SimpleGUIHaloween level=Start("True");
		Assert.Equal(1, AudioListener.volume);
		Assert.True(level.musicbg1.audio.isPlaying);
		Assert.False(SimpleGUIHaloween.IsPause);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.False(AdsManager.SharedObject().bannerShown);
		level=Start("False");
		Assert.Equal(0, AudioListener.volume);
		Assert.False(level.musicbg1.audio.isPlaying);
	}
	
	[Fact]
	public void OtherSoundValueLeavesVolumeAndMusic(){
		// This is set before Start, so a SoundOn value other than "True" or "False" must leave it
		// at 0.5.
		AudioListener.volume=0.5f;
		SimpleGUIHaloween level=Start("yes");
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.False(level.musicbg1.audio.isPlaying);
	}
	
	[Fact]
	public void EscapePausesWithAdsOnceAndResumes(){
		SimpleGUIHaloween level=Start("");
		Example.Frame(level, "esc");
		Example.Frame(level, "");
		Assert.True(SimpleGUIHaloween.IsPause);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, Time.timeScale);
		Assert.True(AdsManager.SharedObject().bannerShown);
		// Counts by splitting: one occurrence leaves two pieces, so 2-1=1, even after the extra
		// empty frame.
		Assert.Equal(1, output.ToString().Split("interstitial shown").Length-1);
		Example.Frame(level, "esc");
		Assert.False(SimpleGUIHaloween.IsPause);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.False(AdsManager.SharedObject().bannerShown);
		Example.Frame(level, "esc");
		// Pausing again shows a second interstitial.
		Assert.Equal(2, output.ToString().Split("interstitial shown").Length-1);
	}
	
	[Fact]
	public void PausedScreenDrawsHoveredButtonBig(){
		SimpleGUIHaloween level=Start("True");
		// The word move sets the pointer to 250,300 without a click.
		Example.Frame(level, "move 250 300");
		Assert.DoesNotContain("texture", output.ToString());
		Example.Frame(level, "esc");
		// Restart spans x 185 to 370 and y 252 to 416.3, which holds 250,300, so it is drawn
		// larger than resume and menu.
		Assert.Contains("texture 75, 72, 850 by 450\nbutton resume 595, 258, 165 by 146.6\nbutton restart 185, 252, 185 by 164.3\nbutton menu 395, 258, 165 by 146.6\n", output.ToString());
	}
	
	[Fact]
	public void ResumeButtonUnpauses(){
		// 680,330 lies inside the resume rect shown above.
		Click("False", "click 680 330", 0);
		Click("", "click 680 330", 1);
	}
	
	[Fact]
	public void RestartButtonReloadsLevel(){
		Click("", "click 280 330", 1);
		Assert.Contains("activity indicator Large\nload level Haloween\n", output.ToString());
	}
	
	[Fact]
	public void MenuButtonLoadsLevelZero(){
		Click("", "click 480 330", 1);
		Assert.Contains("activity indicator Large\nload level 0\n", output.ToString());
	}
	
	[Fact]
	public void ClickOffEveryButtonStaysPaused(){
		SimpleGUIHaloween level=Start("True");
		Example.Frame(level, "esc");
		// y 100 is above the top of every button (252 or 258).
		Example.Frame(level, "click 500 100");
		Assert.True(SimpleGUIHaloween.IsPause);
	}
}
