/*
 * Runs an in-game pause overlay. Escape toggles the static IsPause flag, and while it is set OnGUI
 * draws a background with resume, restart and menu buttons. Pausing sets timeScale to 0 and mutes
 * the listener. Resuming restores both unless the "SoundOn" preference is "False". The show flag
 * lets the banner and interstitial ads fire once per pause, and it is reset on resume or on
 * leaving the scene.
 */
using UnityEngine;

public class SimpleGUIHaloween : MonoBehaviour {
	public GUISkin skin;
	public static bool IsPause;
	public Texture pauseBgTex;
	public GameObject musicbg1;
	private Rect smallrestartRect;
	private Rect bigrestartRect;
	private Rect smallresumeRect;
	private Rect bigresumeRect;
	private Rect smallmenuRect;
	private Rect bigmenuRect;
	public bool show;
	public bool on=true;
	
	
	private Rect restartRect;
	private Rect resumeRect;
	private Rect menuRect;
	
	void Start(){
		show=true;
		// Only the exact strings "True" or "False" act here, so an unset preference leaves the
		// volume and music untouched.
		if(PlayerPrefs.GetString("SoundOn")=="True"){
			AudioListener.volume=1;
			musicbg1.audio.Play();
		}
		if(PlayerPrefs.GetString("SoundOn")=="False"){
				AudioListener.volume=0;
			musicbg1.audio.Pause();
		}
		
		// Height comes from width times 151/170. On a 1000 px wide screen the small button is 165
		// by about 146.6, and the big one is 185 by about 164.4.
		smallrestartRect=new Rect(Screen.width*0.195f,Screen.height*0.43f,Screen.width*(0.165f),Screen.width*0.165f*151/170f);
		bigrestartRect=new Rect(Screen.width*0.185f,Screen.height*0.42f,Screen.width*0.185f,Screen.width*(0.185f)*151/170);
		
		smallmenuRect=new Rect(Screen.width*0.395f,Screen.height*0.43f,Screen.width*(0.165f),Screen.width*0.165f*151/170);
		bigmenuRect=new Rect(Screen.width*0.385f,Screen.height*0.42f,Screen.width*0.185f,Screen.width*(0.185f)*151/170);
		
		smallresumeRect=new Rect(Screen.width*0.595f,Screen.height*0.43f,Screen.width*(0.165f),Screen.width*0.165f*151/170);
		bigresumeRect=new Rect(Screen.width*0.585f,Screen.height*0.42f,Screen.width*0.185f,Screen.width*(0.185f)*151/170);
		
		// The static flag and timeScale survive scene loads, so both are reset on each start.
		IsPause=false;
		Time.timeScale =1;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		AdsManager.SharedObject().HideBanner();
	}
	
	void Update(){
		if(Input.GetKeyDown(KeyCode.Escape)) {
			
			IsPause = !IsPause;
			if(IsPause) {
				AudioListener.volume=0;
				Time.timeScale = 0;
				if(show) {
					AdsManager.SharedObject().ShowBanner();
					AdsManager.SharedObject ().ShowInterstitialAd();
				show=false;
				}
			} else if(!IsPause) {
				Time.timeScale =1;
				
				// Unlike Start, this test treats an unset preference as sound on.
				if(PlayerPrefs.GetString("SoundOn")!="False"){
					AudioListener.volume=1;
				}
				
				AdsManager.SharedObject().HideBanner();
				show=true;
			}
		}
		
		
	}
	
	void OnGUI() {
		GUI.skin = skin;
		
		restartRect=smallrestartRect;
		// The hover test uses the small rect only, so the button stays enlarged only while the
		// pointer is inside the small bounds.
		if(smallrestartRect.Contains(Event.current.mousePosition)){
			restartRect=bigrestartRect;
		}
		
		resumeRect=smallresumeRect;
		if(smallresumeRect.Contains(Event.current.mousePosition)){
			resumeRect=bigresumeRect;
		}
		
		menuRect=smallmenuRect;
		if(smallmenuRect.Contains(Event.current.mousePosition)){
			menuRect=bigmenuRect;
		}
		
		
		if(IsPause) {
			// Reapplied on every GUI pass while paused.
			AudioListener.volume=0;
			Time.timeScale=0;
			GUI.DrawTexture(new Rect(Screen.width*0.075f,Screen.height*0.12f,Screen.width*0.85f,Screen.height*0.75f),pauseBgTex);
			
				    // Buttons have no caption, and their look comes from custom styles 0 to 2.
				    if(GUI.Button(resumeRect, string.Empty, skin.customStyles[0])) {
						IsPause = false;
						
						
						if(PlayerPrefs.GetString("SoundOn")!="False"){
							AudioListener.volume=1;
						}
						if(PlayerPrefs.GetString("SoundOn")=="False"){
							AudioListener.volume=0;
						}
						
						Time.timeScale = 1;
						AdsManager.SharedObject().HideBanner();
						show=true;
				    }
				    if(GUI.Button(restartRect, string.Empty, skin.customStyles[1])) {
				   	// Shows the loading spinner before reloading the current scene.
				   	Load();
						IsPause = false;
						AdsManager.SharedObject().HideBanner();
						show=true;
						Time.timeScale = 1;
						if(PlayerPrefs.GetString("SoundOn")!="False"){
							AudioListener.volume=1;
						}
						if(PlayerPrefs.GetString("SoundOn")=="False"){
							AudioListener.volume=0;
						}
					Application.LoadLevel(Application.loadedLevelName);
				    }
				    if(GUI.Button(menuRect, string.Empty, skin.customStyles[2])) {
						AdsManager.SharedObject().HideBanner();
						show=true;
					Load();
						AudioListener.volume=0;
						IsPause = false;
						
						Time.timeScale = 1;
						if(PlayerPrefs.GetString("SoundOn")!="False"){
							AudioListener.volume=1;
						}
						if(PlayerPrefs.GetString("SoundOn")=="False"){
							AudioListener.volume=0;
						}
				        // Scene index 0 is loaded as the menu.
				        Application.LoadLevel(0);
				    }
		
		}
			
	}
	
	/// <summary>
	/// Starts the large handheld activity indicator, and nothing here stops it.
	/// </summary>
	void Load(){
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	
	}
}
