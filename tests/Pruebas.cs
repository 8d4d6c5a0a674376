using System.Diagnostics;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the score server's stand-in on 127.0.0.1 and points the game's requests at it through http_proxy.
public class ServidorDePuntos : IDisposable {
	/// <summary>
	/// Port 0 lets the system pick a free port; the bound address is read from the server's startup
	/// output.
	/// </summary>
	Process servidor = Process.Start(new ProcessStartInfo("dotnet", "Servidor.dll --urls http://127.0.0.1:0") { WorkingDirectory = AppContext.BaseDirectory, RedirectStandardOutput = true });
	public ServidorDePuntos () {
		string linea;
		while (!(linea = servidor.StandardOutput.ReadLine()).Contains("Now listening on: ")) {
		}
		Environment.SetEnvironmentVariable("http_proxy", linea.Split("Now listening on: ")[1]);
	}
	public void Dispose () {
		servidor.Kill();
	}
}

// Each test loads the scene that the start builds and runs the player loop on the lines a player types.
public class Pruebas : IClassFixture<ServidorDePuntos> {
	static void Teclea (params string[] lineas) {
		// Ejecutar always runs one frame on an empty line before reading any input, then one frame
		// per line, so Teclea() with no lines runs exactly one frame; a click adds one more.
		Motor.Ejecutar(new StringReader(string.Join("\n", lineas)));
	}
	static Principal Carga () {
		Principal principal = Inicio.Escena().GetComponent<Principal>();
		Teclea();
		return principal;
	}
	static Color ColorDe (GameObject esfera) {
		return esfera.GetComponent<MeshRenderer>().materials[0].color;
	}

	[Fact]
	public void ComprobarConLaRespuestaBuenaCuentaUnAciertoYRetornaQuitaElAnimo () {
		Principal principal = Carga();
		// The answer goes to the TextField numbered 1 in that frame; the next frame clicks the
		// button by its label.
		Teclea("1 " + principal.palabraactual.ToLower(), "Comprobar");
		Animator animador = principal.concursante.GetComponent<Animator>();
		Assert.Equal(1, principal.aciertos);
		Assert.Equal("1", principal.textoaciertos.text);
		Assert.Equal(Color.green, ColorDe(principal.esferas[0]));
		Assert.True(animador.parametros["contento"]);
		Assert.Equal("B", principal.letraactual);
		// After 2.1 seconds, an empty frame lets anything scheduled on real time run, which here
		// clears the happy flag.
		Thread.Sleep(2100);
		Teclea();
		Assert.False(animador.parametros["contento"]);
	}

	[Fact]
	public void ComprobarConUnaRespuestaMalaCuentaUnFallo () {
		Principal principal = Carga();
		Teclea("1 nada", "Comprobar");
		Assert.Equal(0, principal.aciertos);
		Assert.Equal("1", principal.textofallos.text);
		Assert.Equal(Color.red, ColorDe(principal.esferas[0]));
		Assert.True(principal.concursante.GetComponent<Animator>().parametros["triste"]);
	}

	[Fact]
	public void CadaLetraTomaSuLineaDeSuPropiaLista () {
		// Twenty rounds because each list's line is picked at random. A's list has fifty lines and
		// B's only one, so B must get BARCO however A's pick falls.
		for (int i = 0; i < 20; i++) {
			Principal principal = Inicio.Escena().GetComponent<Principal>();
			principal.textoa = new TextAsset(string.Join("\n", Enumerable.Repeat("arbol|Empieza por A: planta", 50)));
			principal.textob = new TextAsset("barco|Empieza por B: navega\n");
			Teclea();
			Assert.Equal("BARCO", principal.palabrab);
		}
	}

	[Fact]
	public void PasarPintaDeAzulYVuelveALaLetraTrasLaZ () {
		Principal principal = Carga();
		Teclea("Pasar");
		Assert.Equal(Color.blue, ColorDe(principal.esferas[0]));
		Assert.Equal("B", principal.letraactual);
		Teclea(Enumerable.Repeat("Pasar", 23).ToArray());
		Assert.Equal("A", principal.letraactual);
		Assert.Contains("Comprobar", Motor.pantalla.ToString());
	}

	[Fact]
	public void TerminarPasaLaCuentaYElTiempoAFinPartida () {
		Principal principal = Carga();
		Teclea("1 nada", "Comprobar");
		Thread.Sleep(1100);
		float antes = Time.realtimeSinceStartup;
		Teclea("Terminar");
		FinPartida fin = principal.GetComponent<FinPartida>();
		Assert.False(principal.enabled);
		Assert.True(fin.enabled);
		Assert.Equal(1, fin.fallos);
		Assert.True(fin.exito);
		// Ties the score to the clock. With antes at 12.4 s and the frame ending at 12.6 s, both
		// bounds are 12, so puntosg must be 229988.
		Assert.InRange(230000 - fin.puntosg, (int)antes, (int)Time.realtimeSinceStartup);
		Assert.Contains("Has obtenido " + fin.puntosg + " puntos.", Motor.pantalla.ToString());
	}

	[Theory]
	[InlineData("Aceptar")]
	[InlineData("Terminar\nCancelar")]
	[InlineData("Terminar\nAceptar\nSalir")]
	public void LosBotonesDeSalidaTerminanElBucle (string lineas) {
		Carga();
		Teclea(lineas);
		Assert.True(Motor.salir);
	}

	[Fact]
	public void CallAirpushMuestraElBannerYElMuroDosSegundosDespues () {
		// Captures console output, where the ad stub prints, and restores it before the last
		// check.
		TextWriter consola = Console.Out;
		StringWriter salida = new StringWriter();
		Console.SetOut(salida);
		Carga();
		Assert.Contains("banner arriba", salida.ToString());
		Assert.Contains("muro guardado", salida.ToString());
		Assert.DoesNotContain("muro mostrado", salida.ToString());
		Thread.Sleep(2100);
		Teclea();
		Console.SetOut(consola);
		Assert.Contains("muro mostrado", salida.ToString());
	}

	[Fact]
	public void CadaLineaDeLasListasTienePalabraYPista () {
		string[] listas = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "textos"));
		Assert.Equal(24, listas.Length);
		foreach (string lista in listas) {
			// Each line must split on '|' into exactly two non-empty parts, so a file ending in a
			// newline fails on its empty last line.
			foreach (string linea in File.ReadAllText(lista).Split('\n')) {
				string[] partes = linea.Split('|');
				Assert.True(partes.Length == 2 && partes[0] != "" && partes[1] != "", lista + ": " + linea);
			}
		}
	}

	[Fact]
	public void AceptarEnviaLaPuntuacionYElTableroMuestraLosRecordsDelMejorAlPeor () {
		FinPartida lento = Carga().GetComponent<FinPartida>();
		// The server keeps scores across scenes for the fixture's lifetime, so the second board
		// lists both games, best first.
		Teclea("1 nada", "Comprobar", "Terminar", "1 lento", "2 lento@correo.es", "Aceptar");
		FinPartida rapido = Carga().GetComponent<FinPartida>();
		Teclea("Terminar", "1 rapido", "2 rapido@correo.es", "Aceptar");
		Assert.Equal("rapido " + rapido.puntosg + "\nlento " + lento.puntosg, rapido.textorecords.text);
		Assert.True(rapido.GetComponent<BotonRecords>().enabled);
		Assert.Equal(new Vector3(226, 74, 55), rapido.camara.transform.position);
	}

	[Theory]
	[InlineData("1 Nick", "2 ana@correo.es")]
	[InlineData("1 ana", "2 sin-arroba")]
	public void SinNickOSinArrobaNoEnviaNadaPeroPasaALosRecords (string nick, string correo) {
		FinPartida fin = Carga().GetComponent<FinPartida>();
		// Neither input pair sends a score, yet the scene still moves on to the records.
		Teclea("Terminar", nick, correo, "Aceptar");
		Assert.Equal("", fin.textorecords.text);
		Assert.True(fin.GetComponent<BotonRecords>().enabled);
		Assert.Equal(new Vector3(226, 74, 55), fin.camara.transform.position);
	}
}
