/*
 * Draws one button across the bottom tenth of the screen that quits the application.
 */
using UnityEngine;

public class BotonRecords : MonoBehaviour {

		void OnGUI () 
		{			
			if(GUI.Button(new Rect(0,9*Screen.height/10,Screen.width/2, Screen.width/10),"Salir"))
			{
				Application.Quit();
			}
		}

		void Start () {
		
		}
		
		void  Update () {
		
		}
}
