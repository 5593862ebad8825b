/*
 * Each frame that has a touch on screen and no pause menu, colour menu or quit prompt open, snaps
 * this object to a random quarter-turn orientation.
 */
using UnityEngine;

[System.Serializable]
public class Core : MonoBehaviour {
	
	public GameObject ObjScript;
	public PauseMenu MenuScript;
 

	public void Start(){
		MenuScript = (PauseMenu)ObjScript.GetComponent("PauseMenu");
		}
	public void Update () {
		foreach (Touch t in Input.touches) {
			if(!MenuScript.pauseEnabled && !MenuScript.MenuCol && !MenuScript.Msg2) {
		transform.eulerAngles = Vector3.zero;
		// Range(0,4) excludes 4, so times 90 this gives 0, 90, 180 or 270 degrees.
		int casuale = Random.Range(0,4) ;
		 casuale= casuale*90;
		transform.Rotate(Vector3.up * casuale);
		casuale = Random.Range(0,4);
		casuale= casuale*90;
		transform.Rotate(Vector3.forward * casuale);} } 
	}
}
