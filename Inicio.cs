// The start: does the engine's part of loading the game's scene (creates the objects, adds the
// components, sets the fields that the inspector would set), then runs the player loop.
using System;
using System.IO;
using UnityEngine;

public static class Inicio {
	/// <summary>
	/// Builds the scene, then runs one frame for each line read from the console until input ends
	/// or Application.Quit sets Motor.salir.
	/// </summary>
	static void Main () {
		Escena();
		Motor.Ejecutar(Console.In);
	}
	public static GameObject Escena () {
		// Resetting the object list and the quit flag lets the scene be built again in the same
		// process, as the tests do; every new GameObject adds itself to Motor.objetos.
		Motor.objetos.Clear();
		Motor.salir = false;
		GameObject camara = new GameObject("camara");
		camara.AddComponent<Camera>();
		// Index i links three things: the sphere named by the upper-case letter, the list file
		// textos/<letter>.txt and the field texto<letter>. For example, i = 0 gives sphere A,
		// a.txt and textoa.
		string letras = "abcdefghijklmnopqrstuvxz";
		GameObject[] esferas = new GameObject[24];
		for (int i = 0; i < 24; i++) {
			esferas[i] = new GameObject(letras.Substring(i, 1).ToUpper());
			esferas[i].AddComponent<MeshRenderer>().materials = new Material[] { new Material() };
		}
		GameObject concursante = new GameObject("concursante");
		concursante.AddComponent<Animator>();
		TextMesh textoaciertos = Texto("aciertos", "0");
		TextMesh textofallos = Texto("fallos", "0");
		TextMesh textorecords = Texto("records", "");
		GameObject juego = new GameObject("juego");
		Principal principal = juego.AddComponent<Principal>();
		principal.vectorusados = new int[24];
		principal.palabra = "";
		principal.numeropalabra = 0;
		principal.style = new GUIStyle();
		principal.esferas = esferas;
		principal.concursante = concursante;
		principal.textoaciertos = textoaciertos;
		principal.textofallos = textofallos;
		for (int i = 0; i < 24; i++) {
			string lista = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "textos", letras[i] + ".txt"));
			typeof(Principal).GetField("texto" + letras[i]).SetValue(principal, new TextAsset(lista));
		}
		FinPartida fin = juego.AddComponent<FinPartida>();
		// Only Principal's script runs at first, because Motor skips disabled scripts until
		// something enables them.
		fin.enabled = false;
		fin.camara = camara;
		fin.textorecords = textorecords;
		fin.style = new GUIStyle();
		juego.AddComponent<BotonRecords>().enabled = false;
		new GameObject("anuncios").AddComponent<CallAirpush>();
		new GameObject("salir").AddComponent<Salir>();
		return juego;
	}
	static TextMesh Texto (string nombre, string texto) {
		TextMesh marcador = new GameObject(nombre).AddComponent<TextMesh>();
		marcador.text = texto;
		return marcador;
	}
}
