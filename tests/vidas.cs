/*
 * Walks the cricket through deaths and game over. delante drops obstacles just ahead, and hasta
 * steps frame by frame until a condition holds. Lives are read from lifeText: the run starts at
 * 5x, and each death here takes one. The long first test is a chain: a death and revive, then a
 * revive count that freezes snails, then a last-life death that opens the shop and saves scores. A
 * granted purchase then resumes the run, and a final death during the count ends it.
 */
using UnityEngine;
using Xunit;
using static RunCriki.Tests.juego;

namespace RunCriki.Tests
{
	// Obstacles, lives and game over: deaths, revive, the chases, the shop offer.
	public class vidas
	{
		/// <summary>
		/// The default x of 20 with y of -50 is the same offset other helpers use to put items
		/// under the running cricket.
		/// </summary>
		static GameObject delante(string prefab, float x = 20)
		{
			GameObject item = (GameObject)Object.Instantiate(Resources.Load(prefab));
			item.transform.position = grillo.transform.position + new Vector3(x, -50, 0);
			return item;
		}

		/// <summary>
		/// Steps 1/60 s at a time for at most 1200 steps, which is 20 s of game time. If the
		/// condition never holds it returns without failing, and the assertions that follow catch
		/// it.
		/// </summary>
		static void hasta(System.Func<bool> condicion)
		{
			for (int i = 0; i < 1200 && !condicion(); i++)
				esperar(1 / 60f);
		}

		[Fact]
		public void cadaMuerteGastaUnaVidaLaCuentaCongelaCaracolesYSinVidasElJuegoTermina()
		{
			correr();
			Assert.Contains("ejecutando muerte", log(() => hasta(() => grillo.miAnimationTorso.CurrentClip.name == "reviveSalta")));
			grillo.transform.position += new Vector3(0, 1500, 0); // a revive flight longer than the "reviveSalta" clip
			// The revive is over once the clip leaves the revive family; one life is gone, leaving
			// 4x.
			Assert.Contains("after cae plat", log(() => hasta(() => !grillo.miAnimationTorso.CurrentClip.name.StartsWith("revive"))));
			Assert.Equal("4x", grillo.lifeText.text);

			// A snail 600 units behind keeps the same x during the revive count and moves again
			// once comenzar is back.
			GameObject caracol = delante("caracol", -600);
			pisarPlataformas(1); // the next platform starts the revive count
			Assert.False(grillo.comenzar);
			float x = caracol.transform.position.x;
			esperar(1);
			Assert.Equal(x, caracol.transform.position.x);
			hasta(() => grillo.comenzar);
			esperar(0.1f);
			Assert.True(caracol.transform.position.x < x, "the count's end lets the snails go");

			grillo.extraLife = 0;
			delante("llama1");
			esperar(2);
			Assert.NotNull(GameObject.Find("shop(Clone)"));
			Assert.False(grillo.comenzar);
			// Game over stores the meters as both the current and the best score, plus a positive
			// miPuntaje.
			Assert.Equal(escena.metrosInt, PlayerPrefs.GetFloat("scoreActual"));
			Assert.Equal(escena.metrosInt, PlayerPrefs.GetFloat("scoreMax"));
			Assert.True(PlayerPrefs.GetFloat("miPuntaje") > 0);

			// Running finalizacionCompra(3) directly stands for a completed purchase. It closes
			// the shop and resumes the run with 3 lives.
			Engine.FindAny("shop(Clone)").GetComponent<shopScheduler>().StartCoroutine(
				Engine.FindAny("shop(Clone)").GetComponent<shopScheduler>().finalizacionCompra(3));
			esperar(3.5f);
			Assert.Null(GameObject.Find("shop(Clone)"));
			Assert.Equal("3x", grillo.lifeText.text);
			Assert.True(grillo.comenzar);
			Assert.Contains("after cae plat", log(() => hasta(() => !grillo.comenzar)));

			grillo.extraLife = 0; // a death during the revive count ends the run for good
			delante("llama1", 0);
			// Eight seconds of log must hold exactly one game over.
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(log(() => esperar(8)), "game over"));
			Assert.False(grillo.comenzar);
		}

		/// <summary>
		/// Each obstacle plays its death clip; roca4 has no clip check and instead hides the
		/// cricket (alpha 0). roca1 gets a moverRoca. After 4 s one life is gone, and the broken
		/// roca4 no longer exists.
		/// </summary>
		[Theory]
		[InlineData("llama1", "burn")]
		[InlineData("banana", "resbala")]
		[InlineData("roca1", "caracolPasto")]
		[InlineData("caracol", "caracolPasto")]
		[InlineData("roca4", "")]
		public void cadaObstaculoMataEnElLugarYGastaUnaVida(string obstaculo, string animacion)
		{
			correr();
			GameObject item = delante(obstaculo);
			esperar(0.1f);
			if (animacion != "")
				Assert.Equal(animacion, grillo.miAnimationTorso.CurrentClip.name);
			if (obstaculo == "roca1")
				Assert.NotNull(item.GetComponent<moverRoca>());
			if (obstaculo == "roca4")
				Assert.Equal(0, grillo.GetComponent<tk2dSprite>().color.a);
			esperar(4);
			Assert.Equal("4x", grillo.lifeText.text);
			if (obstaculo == "roca4")
				Assert.True(item == null, "the broken rock is gone");
		}

		[Fact]
		public void elGrilloQueNoSeMueveCuatroSegundosReviveSinPerderVida()
		{
			correr();
			// The stand-still flag gives a revive within 7 s, with no life lost.
			grillo.quedarseQuietoPorCaida = true;
			Assert.Contains("after cae plat", log(() => esperar(7)));
			Assert.Equal("5x", grillo.lifeText.text);

			plataformas.comenzar = false; // no platform ahead: the revive goes back to the one the cricket stands on
			// Platforms beyond x 1000 are removed and the cricket is moved to 1000, so the
			// platform landed next is the last one ahead.
			foreach (GameObject p in GameObject.FindGameObjectsWithTag("plataforma"))
				if (p.transform.position.x > 1000)
					Object.Destroy(p);
			grillo.transform.position = new Vector3(1000, grillo.transform.position.y, grillo.transform.position.z);
			pisarPlataformas(1);
			grillo.quedarseQuietoPorCaida = true;
			hasta(() => grillo.miAnimationTorso.CurrentClip.name == "reviveSalta");
			hasta(() => !grillo.miAnimationTorso.CurrentClip.name.StartsWith("revive"));
			Assert.True(grillo.transform.position.x < grillo.plataformaActualCriki.transform.position.x, "not the platform the first revive found");
		}

		[Fact]
		public void elPolicíaAtrapaAlGrilloYElCaballitoSeRevientaAlFinalDeSuZona()
		{
			correr();
			// The police starts far ahead and is moved onto the cricket after one step, so its
			// catch clip plays.
			GameObject policia = delante("policia", 600);
			esperar(0.05f);
			policia.transform.position = grillo.transform.position + new Vector3(20, -50, 0);
			esperar(0.05f);
			Assert.Equal("policiaAtrapa", grillo.miAnimationTorso.CurrentClip.name);

			correr();
			quieto();
			GameObject caballo = (GameObject)Object.Instantiate(Resources.Load("caballito"));
			// The horse starts at the cricket, with its crash point 2000 ahead. After 1 s it is
			// within 320 behind the cricket. After 9 s it is gone, and the crashed bug sits at
			// that x to within 1.
			caballo.GetComponent<caballito>().setearValores(grillo.transform.position.x, grillo.transform.position.y, 1);
			caballo.GetComponent<caballito>().setearPosReventado(grillo.transform.position.x + 2000, 0);
			esperar(1);
			Assert.True(caballo.transform.position.x > grillo.transform.position.x - 320);
			esperar(8);
			Assert.True(caballo == null, "the horse crashed");
			Assert.Equal(grillo.transform.position.x + 2000, GameObject.Find("bichoReventado1(Clone)").transform.position.x, 1);
		}

		[Fact]
		public void lasZonasMandanCaracolesRocaGiganteYPersecuciones()
		{
			correr();
			// Each rest-platform name suffix starts its zone: snails, a giant rock with a
			// background shake, a horse chase, and a vespa after 1.1 s.
			pisarPlataformas(1, "plataformaDescansoHOLANDACaracol");
			Assert.NotEmpty(System.Array.FindAll(GameObject.FindGameObjectsWithTag("objetos"), o => o.name == "caracol(Clone)"));

			correr();
			Vector3 fondo = GameObject.Find("tk2dCameraBackGround").transform.position;
			pisarPlataformas(1, "plataformaDescansoHOLANDARocaGigante");
			Assert.NotNull(GameObject.Find("rocaGigante(Clone)"));
			Assert.NotEqual(fondo, GameObject.Find("tk2dCameraBackGround").transform.position);

			correr();
			pisarPlataformas(1, "plataformaDescansoHOLANDABotella");
			Assert.NotNull(GameObject.Find("caballito(Clone)"));
			pisarPlataformas(1, "plataformaDescansoHOLANDAVespa");
			esperar(1.1f);
			Assert.NotNull(GameObject.Find("vespa(Clone)"));
		}
	}
}
