/*
 * Shows the final score with a nick and e-mail form and can submit them to a web service. Start
 * folds hits, misses and the time string into one score. Accepting sends it only if the nick was
 * changed and the e-mail holds an @, then hands the screen to BotonRecords on the same object.
 */
using UnityEngine;
using System.Collections;

public class FinPartida : MonoBehaviour {
	
		public GameObject camara;
		public GameObject paneles;
		public TextMesh puntosglobal;		
		public TextMesh textorecords;
		private WWW hs_post;
		public int puntosg;
		public int aciertos;
		public int fallos;
		public string tiempo;
		public GUIStyle style;
		public bool exito;
		public string stringNombre = "Nick";
		public string stringCorreo = "Correo";
		
		void Start () 
		{						
			// TryParse writes straight into puntosg, so a non-numeric tiempo leaves it 0 and exito
			// false.
			exito = int.TryParse(tiempo, out puntosg );
			// Example: 20 hits, 4 misses, tiempo "150" gives 20,000,000 + 200,000 - 150 =
			// 20,199,850.
			puntosg = aciertos *1000000 + (24- fallos)*10000 -puntosg;
		}
		
		void  OnGUI () 
		{
			style.wordWrap = true;			
			style.alignment = TextAnchor.MiddleCenter;
			style.normal.textColor = Color.black;
			GUI.Label(new Rect(0,1*Screen.height/10,Screen.width, Screen.height/10),"Has obtenido "+ puntosg +" puntos.",style);
			GUI.Label(new Rect(0,1*Screen.height/10+Screen.height/10,Screen.width, Screen.height/10),"Nick.",style);
			// Input is capped at 25 characters.
			stringNombre = GUI.TextField(new Rect(10,1*Screen.height/10+2*Screen.height/10,Screen.width, Screen.height/8), stringNombre,25);
			GUI.Label(new Rect(0,1*Screen.height/10+3*Screen.height/10,Screen.width, Screen.height/10),"Correo",style);
			stringCorreo = GUI.TextField(new Rect(10,1*Screen.height/10+4*Screen.height/10,Screen.width, Screen.height/8), stringCorreo,25);
			GUI.Label(new Rect(0,1*Screen.height/10+7*Screen.height/10,Screen.width, Screen.height/10),"Tu correo no sera compartido ni publicado, tu nick si. Puedes participar en un sorteo, te contactaremos por correo, asi que cuidado de no equivocarte",style);
			// Camera rect and position are reset on every GUI event, not once.
			camara.GetComponent<Camera>().pixelRect = new Rect( 0 , 0 , 1600 , 2000);
			camara.transform.position = new Vector3(400, 36.49f, 55);
			if(GUI.Button(new Rect(0,1*Screen.height/10+5*Screen.height/10,Screen.width/2, Screen.height/8),"Aceptar"))
			{
				if(stringNombre!=string.Empty && stringNombre!= "Nick" && stringCorreo.IndexOf("@")!=-1)
				{
					StartCoroutine(DoWWW(stringNombre, stringCorreo, puntosg.ToString()));
				}
				// Disabling this component stops its form; BotonRecords then draws only the quit
				// button.
				camara.transform.position = new Vector3(226, 74, 55);
				GetComponent<BotonRecords>().enabled = true;
				GetComponent<FinPartida>().enabled = false;
				
			}
			if(GUI.Button(new Rect(Screen.width/2,1*Screen.height/10+5*Screen.height/10,Screen.width/2, Screen.height/8),"Cancelar"))
			{
				Application.Quit();
				
			}
			
			
		}
		
		IEnumerator DoWWW(string usuario, string correo, string puntuacion)
		{
			// Nick and e-mail are URL-escaped; the score is an integer and is sent unescaped.
			hs_post = new WWW("http://www.quiz-scores.example/pasap.php?user="+ WWW.EscapeURL(usuario) +"&correo=" +WWW.EscapeURL(correo) + "&puntuacion=" +puntuacion);
			yield return hs_post;
			print(hs_post.text);
			// The coroutine keeps running after this component is disabled, so the reply still
			// reaches textorecords.
			textorecords.text = hs_post.text;
		}
		
		void  Update () {
		
		}
}
