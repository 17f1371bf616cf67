/*
 * xUnit facts that drive a whole run through the static helpers of juego: each fact starts a game
 * with abrir or correr, lets play go on with esperar, and sends text commands such as "key",
 * "send" and "tap" through programa.ejecutar. After each step it asserts on the public state of
 * the scene's scripts escena, plataformas and grillo. One fact also sets a private field by
 * reflection. The order of steps inside a fact matters, because each command acts on the game
 * exactly as the previous esperar left it.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static RunCriki.Tests.juego;

namespace RunCriki.Tests
{
	// The run: help, count, running and jumping across platforms, metres, day and night.
	public class carrera
	{
		[Fact]
		public void laCuentaTerminaElGrilloCorreCaeEnPlataformasYSalta()
		{
			abrir("criki", yaJugo: false);
			esperar(5);
			Assert.True(Engine.FindAny("help").active);
			Assert.False(escena.comenzar, "the count waits for the help to close");

			// Closing the help with a message is what starts the count; the next five-unit esperar
			// gives the count time to finish, so the scene, the platforms and the cricket have all
			// begun.
			programa.ejecutar("send help onClose");
			esperar(5);
			Assert.True(escena.comenzar && plataformas.comenzar && grillo.comenzar);
			Assert.False(ReferenceEquals(grillo.tiroMate, null), "the mate was thrown");
			int metros = escena.metrosInt;
			esperar(1);
			Assert.True(escena.metrosInt > metros);
			Assert.Equal("plataformaDescansoHOLANDA", grillo.plataformaActualCriki.name);

			// The height is read just before the jump, so the rise of more than 100 within 0.2 is
			// measured from the rest platform.
			float y = grillo.transform.position.y;
			programa.ejecutar("key Space");
			esperar(0.2f);
			Assert.True(grillo.transform.position.y > y + 100);
		}

		[Fact]
		public void sinSaltarElGrilloCaeEnElPrimerHuecoYMuere()
		{
			correr();
			// log returns what was printed during the wait, and with no key at all over 12 the
			// cricket must reach its death.
			string salida = log(() => esperar(12));
			Assert.Contains("ejecutando muerte", salida);
		}

		[Fact]
		public void elSegundoSaltoEnElAireSoloValeDespuesDeLaPlataformaDobleSalto()
		{
			correr();
			programa.ejecutar("key Space");
			esperar(0.3f);
			// First half: the height is taken 0.3 after the first jump, and a second jump asked
			// for in the air must not lift the cricket 60 more within 0.1.
			float y = grillo.transform.position.y;
			programa.ejecutar("key UpArrow");
			esperar(0.1f);
			Assert.True(grillo.transform.position.y < y + 60, "no double jump without the mini-cricket's platform");

			// A fresh game; a copy of plataforma1HOLANDA renamed with dobleSalto is set 300 below
			// the cricket, so the cricket can land on it before the jump and the tap.
			correr();
			GameObject doble = (GameObject)Object.Instantiate(Resources.Load("plataforma1HOLANDA"));
			doble.name = "plataforma1HOLANDASimpledobleSalto__99";
			doble.transform.position = grillo.transform.position + new Vector3(0, -300, 0);
			esperar(0.1f);
			programa.ejecutar("key Space");
			esperar(0.3f);
			y = grillo.transform.position.y;
			programa.ejecutar("tap jumpButton");
			esperar(0.1f);
			Assert.True(grillo.transform.position.y > y + 60, "double jump after the dobleSalto platform");
		}

		[Fact]
		public void sinMiniGrilloNiBajonLasPlataformasGuardanSuNumeroYLaCaidaEncuentraLaSiguiente()
		{
			correr();
			esperar(4);
			// The scheduler is switched off and its private counter contPlataforma is set to 50;
			// then three platforms are placed ahead at 300, 600 and 900, with name suffixes 49, 50
			// and 51.
			plataformas.comenzar = false;
			typeof(plataformaScheduler).GetField("contPlataforma", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.SetValue(plataformas, 50);
			GameObject conMiniGrillo = plataformaDelante("plataforma2HOLANDA", "plataforma2HOLANDASimpledobleSalto__49", 300);
			GameObject mini = (GameObject)Object.Instantiate(Resources.Load("miniGrillo"));
			mini.name = "miniGrillo";
			mini.transform.parent = conMiniGrillo.transform;
			GameObject siguiente = plataformaDelante("plataforma1HOLANDA", "plataforma1HOLANDASimple__50", 600);
			GameObject bajon = plataformaDelante("plataformaBananaHOLANDA", "plataformaBananaHOLANDABajon__51", 900);

			plataformas.eliminarMiniGrilloAnterior();
			plataformas.huboCreacionPremioMethod(variableGlobal.PREMIO_HONGO);
			plataformas.establecerProximaPlataformaCaidaNube(conMiniGrillo);
			// After the three calls, only the platform that follows the one holding the
			// mini-cricket is checked, and it must be marked cambioSize.
			Assert.True(siguiente.GetComponent<plataforma>().cambioSize);
			GameObject despues = plataformaDelante("plataforma1HOLANDA", "plataforma1HOLANDASimple__52", 1200);
			// With the banana platform as the current one, hachis12 must pick as plataformaActual
			// the platform placed at 1200.
			grillo.plataformaActualCriki = bajon;
			grillo.hachis12();
			Assert.Same(despues, plataformas.plataformaActual);
		}

		[Fact]
		public void lasPlataformasQueQuedanDetrasDeLaCamaraSeRetiran()
		{
			correr();
			esperar(3);
			GameObject[] plataformasActivas = GameObject.FindGameObjectsWithTag("plataforma");
			float camara = GameObject.Find("tk2dCamera").transform.position.x;
			Assert.Contains(plataformasActivas, p => p.transform.position.x > camara);
			// A platform must be gone once its x plus posEliminacion lies more than 240 behind the
			// camera; for example, camera at 1000 and platform at 700 with posEliminacion 50 gives
			// 760 > 750, so it must not be found.
			Assert.DoesNotContain(plataformasActivas, p => camara - 240 > p.transform.position.x + p.GetComponent<plataforma>().posEliminacion);
		}

		[Fact]
		public void cadaCuarentaSegundosCambiaLaHoraDelDiaSalvoConUnEfecto()
		{
			correr();
			cambioEstacion estacion = script<cambioEstacion>("cambioEstacion");
			int dia = estacion.estacion;
			// The change of hour is bracketed: there is none after 33 more, and it has happened
			// within 2 more.
			esperar(33);
			Assert.Equal(dia, estacion.estacion);
			esperar(2);
			Assert.Equal(estacion.TARDE, estacion.estacion);

			// With the effect switched on, 41 further still leave the hour at TARDE.
			script<shaderScheduler>("shaderScheduler").activarPsycoDelico();
			esperar(41);
			Assert.Equal(estacion.TARDE, estacion.estacion);

			correr(); // a pause at the start of the dawn does not make it fade in all at once
			quieto();
			estacion = script<cambioEstacion>("cambioEstacion");
			// Starting from NOCHE, 34.1 brings the run close to the change; onPause is sent twice,
			// 3 apart, and after 2.2 more the secondary background's alpha must still lie between
			// 0.001 and 0.1.
			estacion.estacion = estacion.NOCHE;
			esperar(34.1f);
			programa.ejecutar("send sceneScheduler onPause");
			esperar(3);
			programa.ejecutar("send sceneScheduler onPause");
			esperar(2.2f);
			Assert.InRange(estacion.backGroundSecundario.color.a, 0.001f, 0.1f);
		}
	}
}
