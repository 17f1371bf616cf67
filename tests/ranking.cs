/*
 * Tests the ranking scene against the loopback server that conServidor starts, so saved scores
 * round-trip through it. abrirRanking reloads GUIRanking with a given score, optionally types a
 * name and picks JAMAICA, so every list read is for that country. Each test turns the server
 * setting off at its end, so the next test does not inherit it.
 */
using UnityEngine;
using Xunit;
using static RunCriki.Tests.juego;

namespace RunCriki.Tests
{
	// The ranking: countries, top names, saving the score, sharing, back to the game.
	public class ranking
	{
		static paises paisesJS { get { return script<paises>("rankingScheduler"); } }

		/// <summary>
		/// An empty name types nothing; tests use this to reopen the list just to read it.
		/// </summary>
		static void abrirRanking(string nombre, float puntaje)
		{
			conServidor();
			abrir("GUIRanking");
			// The score is stored after the scene load and before its first frame runs.
			PlayerPrefs.SetFloat("miPuntaje", puntaje);
			esperar(0.1f);
			if (nombre != "")
				programa.ejecutar("type inputText " + nombre);
			programa.ejecutar("tap countrySelector");
			Assert.True(Engine.FindAny("lista").active);
			programa.ejecutar("tap JAMAICA");
			esperar(0.1f);
		}

		[Fact]
		public void elPuntajeGuardadoApareceEnLaListaDelPais()
		{
			abrirRanking("Ana", 321);
			// countrySelector takes taps, not text, so the interpreter replies with an error
			// message and the list closes.
			Assert.Equal("> countrySelector has no text", programa.ejecutar("type countrySelector Ana"));
			Assert.False(Engine.FindAny("lista").active);
			Assert.Equal("JAMAICA", script<tk2dTextMesh>("countryText").text);
			Assert.Equal("bandera_JAMAICA", paisesJS.bandera.CurrentSprite.name);
			// Picking a country alone stores nothing, so Ana is not yet listed.
			Assert.DoesNotContain("Ana", paisesJS.personas);

			programa.ejecutar("send rankingScheduler onBackToGame");
			esperar(0.1f);
			Assert.Equal("criki", Application.loadedLevelName);

			// Reopening shows Ana first with 321, so the score was stored between the two visits.
			abrirRanking("", 0);
			Assert.Equal("Ana", paisesJS.personas[0]);
			Assert.Equal("321", paisesJS.puntajesText[0].text);
			conServidor(false);
		}

		[Fact]
		public void noSeGuardaSinNombreNiSiElNombreYaEstaEntreLosCincoYDesdeElMenuVuelveAlMenu()
		{
			// Leaving without a name stores nothing. Beto is saved at 60, a second save at 70
			// leaves one Beto, and the 50 never appears.
			abrirRanking("", 50);
			programa.ejecutar("send rankingScheduler onBackToGame");
			esperar(0.1f);
			abrirRanking("Beto", 60);
			script<rankingScheduler>("rankingScheduler").guardarEnServidor();
			esperar(0.1f);
			abrirRanking("Beto", 70);
			Assert.Single(paisesJS.personas, "Beto");
			script<rankingScheduler>("rankingScheduler").guardarEnServidor();
			esperar(0.1f);
			abrirRanking("", 0);
			Assert.Single(paisesJS.personas, "Beto");
			Assert.DoesNotContain(paisesJS.puntajesText, t => t.text == "50");

			abrirRanking("Dora", 80); // a save that found no server can be made again
			conServidor(false);
			script<rankingScheduler>("rankingScheduler").guardarEnServidor();
			esperar(0.1f);
			conServidor();
			script<rankingScheduler>("rankingScheduler").guardarEnServidor();
			esperar(0.1f);
			abrirRanking("", 0);
			Assert.Contains("Dora", paisesJS.personas);

			// With desdeHome set, going back loads home instead of criki.
			PlayerPrefs.SetInt("desdeHome", 1);
			programa.ejecutar("send rankingScheduler onBackToGame");
			esperar(0.1f);
			Assert.Equal("home", Application.loadedLevelName);
			conServidor(false);
		}

		[Fact]
		public void compartirElRankingFallaYVaAlMenuEInvitarAmigosTermina()
		{
			abrirRanking("Carla", 10);
			string salida = log(() => { programa.ejecutar("send rankingScheduler onShareRanking"); esperar(2); });
			Assert.Contains("rankingShareConError", salida);
			Assert.Equal("Connect_error_01", script<tk2dSprite>("connectionFB").CurrentSprite.name);
			Assert.True(Engine.FindAny("fondoNegro").active);
			esperar(3.5f);
			Assert.Equal("home", Application.loadedLevelName);

			abrirRanking("Carla", 10);
			salida = log(() => { programa.ejecutar("send rankingScheduler onInvitarAmigos"); esperar(3); });
			Assert.Contains("tipoLlamado error", salida);
			Assert.Contains("luego del invite Friends", salida);
			conServidor(false);
		}
	}
}
