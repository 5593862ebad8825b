/*
 * Draws a touch-driven pause menu with an on-screen button, a cube colour submenu and an
 * Escape-triggered quit dialog. Update toggles pause from touches on PauseButton, OnGUI draws
 * whichever menu the flags select, and Resume ends the pause. Pausing sets Time.timeScale and
 * AudioListener.volume to 0, and Resume sets both back to 1. Other scripts read the public flags
 * pauseEnabled, MenuCol and Msg2 to ignore gameplay touches while a menu is open.
 */
using UnityEngine;

[System.Serializable]
public class PauseMenu : MonoBehaviour {

	public Material Cube1Mat;
	public Material Cube2Mat;
	public Font pauseMenuFont;
	public GUITexture PauseButton;
	public GUIText Testo;
	public bool pauseEnabled;
	public bool MenuCol;
	/// <summary>
	/// Blocks further toggles until a touch ends, so one tap switches pause only once.
	/// </summary>
	bool Press;
	private float destra;
	private float larghezza;
	private float sopra;
	private float altezza;
	public bool Msg2;
	bool showGraphicsDropDown;
	
	public void Start() {
		Testo.fontSize = Screen.height/20;
		pauseEnabled = false;
		MenuCol = false;
		Msg2 = false;
		// Both sides come from Screen.width, so the button is square: a width of 1080 gives 216 by
		// 216 pixels.
		int larghezzaPauseButton = Screen.width/5;
		int altezzaPauseButton = Screen.width/5;
		Rect riquadro = PauseButton.pixelInset;
		riquadro.width = larghezzaPauseButton;
		PauseButton.pixelInset = riquadro;
		// pixelInset returns a Rect struct, so each edited copy must be written back to take
		// effect.
		riquadro = PauseButton.pixelInset;
		riquadro.height = altezzaPauseButton;
		PauseButton.pixelInset = riquadro;
		
		Time.timeScale = 1;
		AudioListener.volume = 1;
		
		destra = Screen.width/20;
		// Integer math: with a width of 1080, the margin destra is 54 and larghezza is 1080 - 108
		// = 972, which centres the buttons.
		larghezza = Screen.width-Screen.width/20*2;
		sopra = Screen.height/5;
		altezza = Screen.height/8;
	}
	public void Update() {
		foreach (Touch t in Input.touches) {			
		if(t.phase == TouchPhase.Began && PauseButton.HitTest(t.position) && !Press) {
			Press = true;
			if(pauseEnabled) {
				Resume();
			}
			else
			if(!pauseEnabled) {
				pauseEnabled = true;
				AudioListener.volume = 0;
				Time.timeScale = 0;
				Input.ResetInputAxes();
				}
			}
		else
			if (t.phase == TouchPhase.Ended) {
				Press = false;}
		}
	}
	
	public void OnGUI () {
		
		// Msg2 stays set after Escape is released until CANCEL in DoQuitWindow clears it.
		if(Input.GetKey (KeyCode.Escape)){
			Msg2 = true;}
		
		if(Msg2) {
			Debug.Log(KeyCode.Escape);
		GUILayout.Window(0, new Rect(destra ,sopra*2 ,larghezza  ,altezza ), DoQuitWindow, "QUIT THE GAME?");
		}
		
		GUI.skin.button.font = pauseMenuFont;
		GUI.skin.button.fontSize = Screen.height/30;
	
		if(pauseEnabled) {
			if (GUI.Button(new Rect (destra, sopra,larghezza ,altezza),"RESUME")){
				Resume();
				}
		
			if (GUI.Button(new Rect (destra, sopra*2,larghezza ,altezza),"CUBE COLOR")){		
				pauseEnabled = false;
				MenuCol  = true;
				}
				
			if (GUI.Button(new Rect (destra, sopra*3,larghezza ,altezza),"QUIT")){		
				Application.Quit();
				}
			}
		
		if(MenuCol) {
			// sopra-sopra is 0, so the five colour buttons stack down from the top edge in steps
			// of sopra.
			if (GUI.Button(new Rect (destra, sopra-sopra ,larghezza ,altezza),"RED")){	
				Resume();
				MenuCol = false;
				Cube1Mat.color = Color.red;
				Cube2Mat.color = Color.red;
				}
		
			if (GUI.Button(new Rect (destra, sopra ,larghezza ,altezza),"GREEN")){	
				Resume();
				Cube1Mat.color = Color.green;
				Cube2Mat.color = Color.green;
				}
				
			if (GUI.Button(new Rect (destra, sopra*2 ,larghezza ,altezza),"BLUE")){	
				Resume();
				Cube1Mat.color = Color.blue;
				Cube2Mat.color = Color.blue;
				}
				
			if (GUI.Button(new Rect (destra, sopra*3 ,larghezza ,altezza),"CYAN")){	
				Resume();
				Cube1Mat.color = Color.cyan;
				Cube2Mat.color = Color.cyan;
				}	
				
			if (GUI.Button(new Rect (destra, sopra*4 ,larghezza ,altezza),"YELLOW")){	
				Resume();
				Cube1Mat.color = Color.yellow;
				Cube2Mat.color = Color.yellow;
				}	
		}
	}
	public void Resume(){
		pauseEnabled = false;
		MenuCol  = false;
		Time.timeScale = 1;
		AudioListener.volume = 1;
		}

void OnApplicationPause(bool pauseStatus)
{
	// Copies the OS pause state into the menu flag without touching timeScale or volume.
	pauseEnabled = pauseStatus;
}

void DoQuitWindow(int windowID) {
    if (GUILayout.Button("QUIT"))
		Application.Quit();
	if (GUILayout.Button("CANCEL"))
        Msg2 = false;
	}
}
