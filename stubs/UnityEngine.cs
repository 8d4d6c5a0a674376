// Stand-in for the Unity engine, which can't be had here: only the members that the scripts and the
// start call, written from those callers, and a player loop (Motor) that runs the scene in a
// terminal. No graphics, no layout.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;

namespace UnityEngine {
	public class GameObject {
		public string name;
		public Transform transform;
		public List<Component> componentes = new List<Component>();
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Motor.objetos.Add(this);
		}
		public T AddComponent<T> () where T : Component, new() {
			T componente = new T();
			componente.gameObject = this;
			componentes.Add(componente);
			return componente;
		}
		public T GetComponent<T> () {
			return componentes.OfType<T>().FirstOrDefault();
		}
	}
	public class Component {
		public GameObject gameObject;
		public T GetComponent<T> () {
			return gameObject.GetComponent<T>();
		}
	}
	public class Behaviour : Component {
		public bool enabled = true;
	}
	public class MonoBehaviour : Behaviour {
		bool iniciado;
		List<(float cuando, string metodo)> pendientes = new List<(float, string)>();
		public void Invoke (string metodo, float segundos) {
			pendientes.Add((Time.realtimeSinceStartup + segundos, metodo));
		}
		/// <summary>
		/// Runs the whole iterator inside this call, so every yield returns at once, unlike Unity,
		/// which resumes a coroutine on later frames.
		/// </summary>
		public void StartCoroutine (IEnumerator rutina) {
			while (rutina.MoveNext()) {
			}
		}
		public static void print (object mensaje) {
			Console.WriteLine(mensaje);
		}
		void Llama (string metodo) {
			GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
		// One frame of this script: Start the first time it runs, Update, the Invokes that are due, OnGUI.
		internal void Fotograma () {
			if (!iniciado) {
				iniciado = true;
				Llama("Start");
			}
			Llama("Update");
			float ahora = Time.realtimeSinceStartup;
			foreach (var pendiente in pendientes.Where(p => p.cuando <= ahora).ToList()) {
				pendientes.Remove(pendiente);
				Llama(pendiente.metodo);
			}
			Llama("OnGUI");
		}
	}
	public class Transform : Component {
		public Vector3 position;
	}
	public class Camera : Behaviour {
		public Rect pixelRect;
	}
	public class TextMesh : Component {
		public string text = "";
	}
	public class MeshRenderer : Component {
		public Material[] materials;
	}
	public class Material {
		public Color color;
	}
	public class Animator : Behaviour {
		public Dictionary<string, bool> parametros = new Dictionary<string, bool>();
		public void SetBool (string nombre, bool valor) {
			parametros[nombre] = valor;
		}
	}
	public class TextAsset {
		public string text;
		public TextAsset (string text) {
			this.text = text;
		}
	}
	public class GUIStyle {
		public bool wordWrap;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
	}
	public class GUIStyleState {
		public Color textColor;
	}
	public enum TextAnchor { MiddleCenter }
	/// <summary>
	/// Holds only a name, unlike Unity's Color with red, green, blue and alpha floats; two colors
	/// are equal when their names are.
	/// </summary>
	public record struct Color (string nombre) {
		public static Color black => new Color("negro");
		public static Color yellow => new Color("amarillo");
		public static Color green => new Color("verde");
		public static Color red => new Color("rojo");
		public static Color blue => new Color("azul");
		public override string ToString () => nombre;
	}
	public record struct Rect (float x, float y, float width, float height);
	public record struct Vector3 (float x, float y, float z);
	public static class Screen {
		/// <summary>
		/// Fixed at 800 by 600, unlike Unity, which reports the real screen size.
		/// </summary>
		public static int width = 800, height = 600;
	}
	public static class Random {
		static System.Random azar = new System.Random();
		public static int Range (int min, int max) {
			return azar.Next(min, max);
		}
	}
	public static class Debug {
		public static void Log (object mensaje) {
			Console.WriteLine(mensaje);
		}
	}
	public static class Time {
		static DateTime inicio = System.Diagnostics.Process.GetCurrentProcess().StartTime;
		public static float realtimeSinceStartup => (float)(DateTime.Now - inicio).TotalSeconds;
	}
	public static class Application {
		public static void Quit () {
			Motor.salir = true;
		}
	}
	public class WWW {
		static HttpClient cliente = new HttpClient();
		public string text = "";
		/// <summary>
		/// Blocks until the whole reply is read, unlike Unity's WWW, which downloads in the
		/// background; a failed request prints its error and leaves text empty.
		/// </summary>
		public WWW (string url) {
			try {
				text = cliente.GetStringAsync(url).GetAwaiter().GetResult();
			} catch (Exception error) {
				Console.WriteLine(error.Message);
			}
		}
		public static string EscapeURL (string valor) {
			return Uri.EscapeDataString(valor);
		}
	}
	public static class GUI {
		/// <summary>
		/// Ignores position and style; the text is only added to the printed screen.
		/// </summary>
		public static void Label (Rect posicion, string texto, GUIStyle estilo) {
			Motor.pantalla.AppendLine(texto);
		}
		public static string TextField (Rect posicion, string texto, int maxLength) {
			string numero = Motor.Numera();
			string[] partes = Motor.linea.Split(' ', 2);
			if (partes.Length == 2 && partes[0] == numero) {
				texto = partes[1].Length > maxLength ? partes[1].Substring(0, maxLength) : partes[1];
			}
			Motor.pantalla.AppendLine("[" + numero + "] " + texto);
			return texto;
		}
		public static bool Button (Rect posicion, string texto) {
			string numero = Motor.Numera();
			bool pulsa = (Motor.linea == numero || Motor.linea == texto) && !Motor.pulsado;
			Motor.pulsado |= pulsa;
			Motor.pantalla.AppendLine("[" + numero + "] " + texto);
			return pulsa;
		}
	}
	// The player loop: one frame a line of input, the screen and the visible scene printed after it.
	public static class Motor {
		public static List<GameObject> objetos = new List<GameObject>();
		public static bool salir;
		internal static bool pulsado;
		internal static string linea = "";
		static int controles;
		public static StringBuilder pantalla = new StringBuilder();
		internal static string Numera () {
			return (++controles).ToString();
		}
		public static void Ejecutar (TextReader entrada) {
			for (string leida = ""; !salir && leida != null; leida = entrada.ReadLine()) {
				Fotograma(leida);
				// A click may switch scripts on or off: one more frame shows the screen that the next line acts on.
				if (pulsado && !salir) {
					Fotograma("");
				}
				Console.WriteLine(pantalla);
			}
		}
		static void Fotograma (string entrada) {
			linea = entrada;
			controles = 0;
			pulsado = false;
			pantalla.Clear();
			foreach (GameObject objeto in objetos) {
				foreach (MonoBehaviour guion in objeto.componentes.OfType<MonoBehaviour>()) {
					if (guion.enabled) {
						guion.Fotograma();
					}
				}
			}
			foreach (GameObject objeto in objetos) {
				string visto = string.Join(" ", objeto.componentes.Select(Visto).Where(v => v != ""));
				if (visto != "") {
					pantalla.AppendLine(objeto.name + ": " + visto);
				}
			}
		}
		static string Visto (Component componente) {
			if (componente is TextMesh texto) {
				return texto.text;
			}
			if (componente is MeshRenderer malla) {
				return malla.materials[0].color.ToString();
			}
			if (componente is Animator animador) {
				return string.Join(" ", animador.parametros.Where(p => p.Value).Select(p => p.Key));
			}
			return "";
		}
	}
}
