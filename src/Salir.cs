/*
 * Draws an Aceptar button at fixed pixel coordinates that quits the application.
 */
using UnityEngine;

public class Salir : MonoBehaviour {

	void OnGUI(){
		if (GUI.Button(new Rect(10,500,75,20), "Aceptar"))
		{
			Application.Quit();
		}
	}
	void Update () {
	}
}
