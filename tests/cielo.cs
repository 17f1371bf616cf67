/*
 * Drives the sky sequence from a running game and checks it phase by phase. diezHojas places the
 * two pooled leaf objects at the cricket ten times. Fixed esperar intervals then advance the
 * engine so each assertion falls inside a known phase: lightning, curtain, sky, angel state, and
 * the return to the ground. nubes re-queries tagged platforms on every read, so it counts the
 * clouds present at that moment. All timings are measured from the end of diezHojas.
 */
using UnityEngine;
using Xunit;
using static RunCriki.Tests.juego;

namespace RunCriki.Tests
{
	// The sky level: ten leaves, lightning, curtain, clouds and seeds, and back down.
	public class cielo
	{
		/// <summary>
		/// Alternates the two pooled leaves (i % 2 gives 0, 1, 0, 1…). It re-enables each leaf and
		/// its collider and moves it to the cricket's offset, then runs 0.05 s so the overlap is
		/// processed before that object is reused. Ten placements take 0.5 s of game time.
		/// </summary>
		static void diezHojas()
		{
			for (int i = 0; i < 10; i++)
			{
				GameObject hoja = plataformas.pCannabis[i % 2];
				hoja.active = true;
				hoja.GetComponent<BoxCollider>().enabled = true;
				hoja.transform.position = grillo.transform.position + new Vector3(20, -50, 0);
				esperar(0.05f);
			}
		}

		/// <summary>
		/// Objects tagged plataforma whose name contains nube; this is zero once the sky is torn
		/// down.
		/// </summary>
		static int nubes { get { return System.Array.FindAll(GameObject.FindGameObjectsWithTag("plataforma"), p => p.name.Contains("nube")).Length; } }

		[Fact]
		public void diezHojasLlevanAlCieloYElCieloTerminaEnElSuelo()
		{
			correr();
			diezHojas();
			// Right after the tenth leaf, the lightning clone exists and the torso uses the
			// angelito library.
			Assert.NotNull(GameObject.Find("rayo(Clone)"));
			Assert.Equal("angelito", grillo.miAnimationTorso.Library.name);
			// After 2 s the lightning is gone and the curtain is up; 1.5 s more brings the sky
			// clone.
			esperar(2);
			Assert.Null(GameObject.Find("rayo(Clone)"));
			Assert.True(Engine.FindAny("cortina").active);
			esperar(1.5f);
			Assert.NotNull(GameObject.Find("cielo(Clone)"));
			Assert.True(grillo.estoyEnCielo);
			Assert.True(nubes > 0);
			// 4 s later the cricket is in the ANGELITO state and the cloud scheduler has started.
			esperar(4);
			Assert.Equal(variableGlobal.ANGELITO, grillo.estado);
			Assert.True(grillo.nubePlataformaSchedulerJS.comenzar);

			// The seed is picked up within one 0.05 s step, so the scheduler and the cricket's
			// planta each count 1.
			GameObject semilla = (GameObject)Object.Instantiate(Resources.Load("semilla"));
			semilla.transform.position = grillo.transform.position + new Vector3(20, -50, 0);
			esperar(0.05f);
			Assert.Equal(1, grillo.nubePlataformaSchedulerJS.semillas);
			Assert.Equal(1, grillo.planta);

			// Eight more seconds end the sky; the log must show both the end and the reload of the
			// cricket's library.
			string salida = log(() => esperar(8));
			Assert.Contains("termina el cielo", salida);
			Assert.Contains("cargando libreria del grillo", salida);
			Assert.Null(GameObject.Find("cielo(Clone)"));
			Assert.Equal(0, nubes);
			Assert.False(grillo.estoyEnCielo);
			Assert.Equal("criki", grillo.miAnimationTorso.Library.name);
			Assert.Equal(variableGlobal.NORMAL, grillo.estado);
			// Moving more than 100 units in 0.5 s shows the run is back at speed.
			float x = grillo.transform.position.x;
			esperar(0.5f);
			Assert.True(grillo.transform.position.x > x + 100, "the cricket runs on");
		}

		[Fact]
		public void laPausaEnElCieloDetieneLasNubesYLaCuentaLasVuelveAHacer()
		{
			correr();
			diezHojas();
			// 3.8 s after the leaves, the sky's own count shows 3.
			esperar(3.8f);
			Assert.Equal("numero_3", Engine.FindAny("number").GetComponent<tk2dSprite>().CurrentSprite.name);
			programa.ejecutar("send sceneScheduler onPause"); // the sky's count, like the first, takes no pause
			Assert.False(Engine.FindAny("fondoNegro").active);
			// The second send is an actual pause; 3.3 s later the angel state has begun.
			programa.ejecutar("send sceneScheduler onPause");
			esperar(3.3f);
			Assert.Equal(variableGlobal.ANGELITO, grillo.estado);
			// Pausing now stops the cloud scheduler, while the ground platform scheduler stays
			// off. Resuming runs a count, and 4 s later the clouds restart while ground platforms
			// stay stopped.
			programa.ejecutar("send sceneScheduler onPause");
			Assert.False(grillo.nubePlataformaSchedulerJS.comenzar);
			Assert.False(plataformas.comenzar);
			programa.ejecutar("send sceneScheduler onPause");
			esperar(4);
			Assert.True(grillo.nubePlataformaSchedulerJS.comenzar);
			Assert.False(plataformas.comenzar);
		}
	}
}
