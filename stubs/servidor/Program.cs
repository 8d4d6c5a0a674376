// Stand-in for the game's score server (a game's server, not rebuilt): GET /pasap.php keeps each
// score it is sent for as long as it runs and answers with the records board as plain text, one
// line a score, best first: the nick and the points. The mail is kept but never shown.
var puntuaciones = new List<(string usuario, string correo, int puntos)>();
var app = WebApplication.Create(args);
app.MapGet("/pasap.php", (string user, string correo, int puntuacion) => {
	lock (puntuaciones) {
		puntuaciones.Add((user, correo, puntuacion));
		return string.Join("\n", puntuaciones.OrderByDescending(p => p.puntos).Select(p => p.usuario + " " + p.puntos));
	}
});
app.Run();
