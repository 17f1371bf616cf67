/*
 * Follows the moves between countries and the ending. descansoPais lands the cricket on the
 * current country's rest platform. The tests then read the scene scheduler's country state,
 * distance, signs and texts, or the loaded level. Writing distanciaPaisEstado or paisEstado
 * directly skips the run needed to reach those points. The comic theory checks that both comics
 * reach their next scene, both by waiting and by skipping.
 */
using UnityEngine;
using Xunit;
using static RunCriki.Tests.juego;

namespace RunCriki.Tests
{
	// Countries and the end: signs, the rest platform, curtain, next country, the final, the comics.
	public class viaje
	{
		/// <summary>
		/// Both the name and the prefab come from paisStr, so the helper follows the current
		/// country.
		/// </summary>
		static void descansoPais() { pisarPlataformas(1, "plataformaDescanso" + plataformas.paisStr + "Pais", "plataformaDescanso" + plataformas.paisStr); }

		[Fact]
		public void laPlataformaDeDescansoLlevaAlProximoPais()
		{
			correr();
			descansoPais();
			Assert.True(Engine.FindAny("cortina").active);
			// The curtain and hat clip appear at once. 2 s later the country is WASHINGTON, its
			// distance is within 20 below DIST_WASHINGTON, its flower, back and texts are set, and
			// the curtain is down.
			Assert.Equal("holandaPoneGorro", grillo.miAnimationTorso.CurrentClip.name);
			esperar(2);
			Assert.Equal(variableGlobal.WASHINGTON, escena.paisEstado);
			Assert.InRange(escena.distanciaPaisEstado, variableGlobal.DIST_WASHINGTON - 20, variableGlobal.DIST_WASHINGTON);
			Assert.Equal("WASHINGTON", plataformas.paisStr);
			Assert.Equal("flor_Coast_Rhododendron", GameObject.Find("flores").GetComponent<tk2dSprite>().CurrentSprite.name);
			Assert.Equal("back_washingthon", escena.backPais.CurrentSprite.name);
			Assert.Equal("WELCOME", escena.firstText.text);
			Assert.Equal("WASHINGTON", escena.paisText.text);
			Assert.False(Engine.FindAny("cortina").active);
			Assert.Contains("WASHINGTON", grillo.plataformaActualCriki.name);
		}

		[Fact]
		public void elCartelSaleCadaMilMetrosYEsperaAlCartelDelBrownie()
		{
			correr();
			// 2001 crosses the 2000 mark, so the sign shows 2000 KM with the country name.
			escena.distanciaPaisEstado = 2001;
			esperar(0.2f);
			Assert.Equal("2000 KM", escena.firstText.text);
			Assert.Equal("WASHINGTON", escena.paisText.text);
			Assert.NotEqual(0, escena.cartelJS.estado);

			correr();
			// While the brownie sign is busy (estado 1), the 1000 KM sign waits with empty text;
			// it shows once that sign is back to 0.
			script<cartelCannavis>("cartelCanavis").estado = 1;
			escena.distanciaPaisEstado = 1001;
			esperar(0.2f);
			Assert.Equal("", escena.firstText.text);
			script<cartelCannavis>("cartelCanavis").estado = 0;
			esperar(5);
			Assert.Equal("1000 KM", escena.firstText.text);
		}

		[Fact]
		public void despuesDeUruguayVieneLaHistorietaFinal()
		{
			correr();
			// With URUGUAY as the current country, the rest platform leads to comicFinal.
			escena.paisEstado = variableGlobal.URUGUAY;
			descansoPais();
			esperar(2);
			Assert.Equal("comicFinal", Application.loadedLevelName);
		}

		[Fact]
		public void laPlataformaFinalFrenaAlGrilloGuardaElPuntajeYVaALaHistorieta()
		{
			correr();
			GameObject cantero = (GameObject)Object.Instantiate(Resources.Load("canteroFinal"));
			// CanteroFinal 400 units ahead stops the scene within 1 s and shows the final
			// lightning. 7 s later comicFinal is loaded and the saved score is positive.
			cantero.transform.position = grillo.transform.position + new Vector3(400, 0, 0);
			esperar(1);
			Assert.False(escena.comenzar);
			Assert.NotNull(GameObject.Find("rayoFinal(Clone)"));
			esperar(7);
			Assert.Equal("comicFinal", Application.loadedLevelName);
			Assert.True(PlayerPrefs.GetFloat("scoreActual") > 0);
		}

		[Theory]
		[InlineData("comic", "criki")]
		[InlineData("comicFinal", "GUIRanking")]
		public void laHistorietaMuestraSuSegundoCuadroYSigue(string historieta, string siguiente)
		{
			abrir("criki");
			esperar(0.1f);
			Application.LoadLevel(historieta);
			esperar(5.5f);
			tk2dSprite cuadro = script<tk2dSprite>("comic2");
			// At 5.5 s the second panel is mid-fade, with alpha strictly between 0 and 1, and no
			// ad has been shown.
			Assert.True(cuadro.color.a > 0 && cuadro.color.a < 1);
			Assert.False(GameObject.Find("admob").GetComponent<AdMobController>().shown);
			esperar(6);
			Assert.Equal(siguiente, Application.loadedLevelName);
			// Only the final comic sets desdeHome, which makes the ranking's back button go home.
			Assert.Equal(historieta == "comicFinal", PlayerPrefs.HasKey("desdeHome"));

			abrir(historieta);
			// A tap is answered by the interpreter, and skip leaves for the next scene at once.
			Assert.Equal("> tapped comic2", programa.ejecutar("tap comic2"));
			programa.ejecutar("send comic onSkip");
			esperar(0.1f);
			Assert.Equal(siguiente, Application.loadedLevelName);
		}
	}
}
