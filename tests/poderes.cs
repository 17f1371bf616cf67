/*
 * Covers the power-up items by placing each one where the running cricket overlaps it. The tests
 * then read the cricket's estado, the global speed and meter values, the power-up text sprite and
 * the shader flags. Timed effects are checked on both sides of their end. Platform-counted effects
 * use pisarPlataformas, so each landing counts once. quieto is used where a test needs many
 * seconds without the cricket moving on, since the run's timers keep going.
 */
using UnityEngine;
using Xunit;
using static RunCriki.Tests.juego;

namespace RunCriki.Tests
{
	// Power-ups: each item the cricket touches while running, and the effect's end.
	public class poderes
	{
		// puts the item where the running cricket is, so it touches it on the next frame
		static void tocar(GameObject item)
		{
			item.active = true;
			// Subtracting the collider centre lines up the collider, not the pivot, with the
			// cricket's offset. The 0.05 s step lets the touch register.
			item.transform.position = grillo.transform.position + new Vector3(20, -50, 0) - item.GetComponent<BoxCollider>().center;
			esperar(0.05f);
		}

		/// <summary>
		/// Name of the sprite shown on the power-up text, which tells which power the HUD
		/// announces.
		/// </summary>
		static string textoPoder { get { return escena.textoPowerUp.GetComponent<tk2dSprite>().CurrentSprite.name; } }

		[Fact]
		public void elHongoEsPsicodelicoDiezSegundosYVuelveALoNormal()
		{
			correr();
			// The background position is saved before the mushroom, so both the shake and the
			// later return to place can be compared against it.
			Vector3 fondo = GameObject.Find("tk2dCameraBackGround").transform.position;
			tocar(plataformas.hongo);
			quieto();
			shaderScheduler sombras = script<shaderScheduler>("shaderScheduler");
			Assert.Equal(variableGlobal.HONGO, grillo.estado);
			Assert.Equal("poder_psych", textoPoder);
			Assert.True(sombras.psyco);
			// COUNT_METROS is 2 during the effect and back to COUNT_METROS_INI after it.
			Assert.Equal(2, variableGlobal.COUNT_METROS);
			esperar(0.1f);
			Assert.NotEqual(fondo, GameObject.Find("tk2dCameraBackGround").transform.position);
			bool titilo = false;
			// Over 60 single frames the meters board must be hidden at least once; OR-ing the flag
			// keeps any blink frame.
			for (int cuadro = 0; cuadro < 60; cuadro++)
			{
				Engine.Step();
				titilo |= !escena.metros.active;
			}
			Assert.True(titilo, "the board blinks");

			// 10 s more passes the effect's end.
			esperar(10);
			Assert.Equal(variableGlobal.NORMAL, grillo.estado);
			Assert.False(sombras.psyco);
			Assert.Equal(variableGlobal.COUNT_METROS_INI, variableGlobal.COUNT_METROS);
			Assert.True(escena.metros.active);
			Assert.Equal(fondo, GameObject.Find("tk2dCameraBackGround").transform.position);
		}

		[Fact]
		public void laHojaSumaUnaYVeinteMetrosDespuesDe08Segundos()
		{
			correr();
			// The meters grow as the cricket runs anyway. So the check is that the 20-meter bonus
			// is not yet added at 0.5 s but is added by 1 s.
			tocar(plataformas.pCannabis[0]);
			Assert.Equal(1, escena.hojaCannabis);
			Assert.Equal("1", escena.hojasCannabisText.text);
			int metros = escena.metrosInt;
			esperar(0.5f);
			Assert.True(escena.metrosInt < metros + 20);
			esperar(0.5f);
			Assert.True(escena.metrosInt >= metros + 20);
		}

		[Fact]
		public void laJucaTerminaALosDiezSegundos()
		{
			correr();
			tocar(plataformas.juca);
			quieto();
			Assert.Equal(variableGlobal.JUCA, grillo.estado);
			Assert.Equal("poder_juka", textoPoder);
			// Still JUCA at 9.5 s, and NORMAL by 10.5 s.
			esperar(9.5f);
			Assert.Equal(variableGlobal.JUCA, grillo.estado);
			esperar(1);
			Assert.Equal(variableGlobal.NORMAL, grillo.estado);
		}

		[Fact]
		public void elBrownieCuentaCincoSegundosYLlevaAlGrilloEnSuNube()
		{
			correr();
			tocar(plataformas.brownie);
			cartelCannavis cartel = script<cartelCannavis>("cartelCanavis");
			// At 3.2 s the sign is in state 2 and shows 3. At 4.5 s the cricket is not yet ENNUBE.
			// By 6 s tipo is 1 with the brownie shader on.
			esperar(3.2f);
			Assert.Equal(2, cartel.estado);
			Assert.Equal("numero_3", cartel.numero.CurrentSprite.name);
			esperar(1.3f);
			Assert.NotEqual(variableGlobal.ENNUBE, grillo.estado);
			esperar(1.5f);
			Assert.Equal(1, grillo.tipo);
			Assert.True(script<shaderScheduler>("shaderScheduler").hayBrownie);
			// 14 s more end the effect: sign state 0, tipo 0, NORMAL.
			esperar(14);
			Assert.Equal(0, cartel.estado);
			Assert.Equal(0, grillo.tipo);
			Assert.Equal(variableGlobal.NORMAL, grillo.estado);
		}

		[Fact]
		public void elHachisAceleraYTerminaQuincePlataformasDespues()
		{
			correr();
			// Reflection writes the non-public plataFormaHachis with the cricket's current
			// platform before the hashish is touched.
			typeof(plataformaScheduler).GetField("plataFormaHachis", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.SetValue(plataformas, grillo.plataformaActualCriki);
			tocar(plataformas.hachis);
			Assert.Equal("poder_hashish", textoPoder);
			// Speed is 1.1 × SPEED_INI to three decimals. After 14 landings the after-effect timer
			// is still on; the 15th turns it off, restores speed and shows the meters board.
			Assert.Equal(variableGlobal.SPEED_INI * 1.1f, variableGlobal.VXSPEED, 3);
			pisarPlataformas(14);
			Assert.True(grillo.comenzarTimerAftercannabis);
			pisarPlataformas(1);
			Assert.False(grillo.comenzarTimerAftercannabis);
			Assert.Equal(variableGlobal.SPEED_INI, variableGlobal.VXSPEED, 3);
			Assert.True(escena.metros.active);
		}

		[Fact]
		public void alDoceDelHachisQuedaLaTerceraPlataformaQueSigueAunqueSuNumeroTengaUnaCifra()
		{
			correr();
			// Platform spawning is stopped, and five platforms are placed 300 units apart, each
			// named with a one-digit suffix.
			plataformas.comenzar = false;
			GameObject[] siguientes = new GameObject[5];
			for (int i = 0; i < 5; i++)
				siguientes[i] = plataformaDelante("plataforma2HOLANDA", "plataforma2HOLANDASimple__" + (i + 1), 300 * (i + 1));
			grillo.plataformaActualCriki = siguientes[0];
			// Starting from siguientes[0], hachis12 must settle on the third platform after it,
			// siguientes[3], and leave siguientes[4] inactive.
			grillo.hachis12();
			Assert.Same(siguientes[3], plataformas.plataformaActual);
			Assert.False(siguientes[4].active);
		}

		[Fact]
		public void elBajonFrenaCongelaElTableroYTerminaTrecePlataformasDespues()
		{
			correr();
			// Landing on a platform named …Bajon starts the effect: 0.7 × speed, the freeze sprite
			// and the bajon shader. Twelve more landings keep it; the 13th ends it.
			pisarPlataformas(1, "plataformaBananaHOLANDABajon");
			esperar(0.1f);
			Assert.Equal(variableGlobal.BAJON, grillo.estado);
			Assert.Equal(variableGlobal.SPEED_INI * 0.7f, variableGlobal.VXSPEED, 3);
			Assert.True(escena.freezeSprite.active);
			Assert.True(script<shaderScheduler>("shaderScheduler").hayBajon);
			pisarPlataformas(12);
			Assert.Equal(variableGlobal.BAJON, grillo.estado);
			pisarPlataformas(1);
			Assert.Equal(variableGlobal.NORMAL, grillo.estado);
			Assert.Equal(variableGlobal.SPEED_INI, variableGlobal.VXSPEED, 3);
			Assert.False(escena.freezeSprite.active);
		}

		[Fact]
		public void elBichoColoradoSinTermoSacaUnaPiernaVeintePlataformasYConTermoSeEscalda()
		{
			correr();
			// Without a thermos the red bug sets BICHO_PIERNA_IZQ at 0.7 × speed. The state holds
			// through 19 more landings and ends on the 20th.
			tocar((GameObject)Object.Instantiate(Resources.Load("bichoColorado")));
			esperar(0.05f);
			Assert.Equal(variableGlobal.BICHO_PIERNA_IZQ, grillo.estado);
			Assert.Equal(variableGlobal.SPEED_INI * 0.7f, variableGlobal.VXSPEED, 3);
			pisarPlataformas(19);
			Assert.Equal(variableGlobal.BICHO_PIERNA_IZQ, grillo.estado);
			pisarPlataformas(1);
			Assert.Equal(variableGlobal.NORMAL, grillo.estado);
			Assert.Equal(variableGlobal.SPEED_INI, variableGlobal.VXSPEED, 3);

			// In a fresh run the thermos comes first. The bug then only triggers the hot-water
			// clip, with state and speed unchanged.
			correr();
			tocar((GameObject)Object.Instantiate(Resources.Load("termo")));
			Assert.Equal(variableGlobal.TERMO, grillo.estado);
			Assert.Equal("poder_antibug", textoPoder);
			tocar((GameObject)Object.Instantiate(Resources.Load("bichoColorado")));
			Assert.Equal("correTomaMateAguaCaliente", grillo.miAnimationTorso.CurrentClip.name);
			Assert.Equal(variableGlobal.TERMO, grillo.estado);
			Assert.Equal(variableGlobal.SPEED_INI, variableGlobal.VXSPEED, 3);
		}

		[Fact]
		public void pasadoElTermoDeLaZonaElPrimerBichoColoradoEsperaCuatroSegundos()
		{
			correr();
			plataformas.comenzar = false;
			// Jumping the meters to ZONA_TERMO, with spawning off, makes the scheduler want a
			// thermos. A thermos placed 500 units behind then holds back the red bug: false at 3.9
			// s, true at 4.1 s.
			escena.metrosInt = (int)plataformas.ZONA_TERMO;
			esperar(0.1f);
			Assert.True(plataformas.crearTermo);
			GameObject termo = (GameObject)Object.Instantiate(Resources.Load("termo"));
			termo.transform.position = grillo.transform.position - new Vector3(500, 0, 0);
			esperar(3.9f);
			Assert.False(plataformas.crearBichoColorado);
			esperar(0.2f);
			Assert.True(plataformas.crearBichoColorado);
		}

		[Fact]
		public void laAyudaDelDobleSaltoApareceSoloLaPrimeraVez()
		{
			correr();
			GameObject mini = (GameObject)Object.Instantiate(Resources.Load("miniGrillo"));
			arte.caja(mini, 100, 100);
			// The first touch shows the double-jump help. The item is moved away for a frame and
			// touched again, and no help appears.
			tocar(mini);
			Assert.NotNull(GameObject.Find("popHelpDobleJumo(Clone)"));
			Object.Destroy(GameObject.Find("popHelpDobleJumo(Clone)"));
			mini.transform.position += new Vector3(0, 500, 0);
			esperar(0.1f);
			tocar(mini);
			Assert.Null(GameObject.Find("popHelpDobleJumo(Clone)"));
		}

		[Fact]
		public void ElExtraLifeSumaUnaVida()
		{
			correr();
			tocar((GameObject)Object.Instantiate(Resources.Load("extraLife")));
			// One more than the 5x shown at the start.
			Assert.Equal("6x", grillo.lifeText.text);
		}

		[Fact]
		public void laMariquitaTiraAlGrilloHaciaArriba()
		{
			correr();
			float y = grillo.transform.position.y;
			tocar((GameObject)Object.Instantiate(Resources.Load("mariquita")));
			// The cricket must be more than 350 units higher 0.3 s after the touch.
			esperar(0.3f);
			Assert.True(grillo.transform.position.y > y + 350);
		}
	}
}
