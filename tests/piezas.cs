/*
 * Checks two standalone behaviours in the loaded criki scene. destruirObj's timed destruction
 * counts only once comenzar is set. shake's offset decays frame by frame and returns exactly to
 * the start position, or at once on reset. Unity's overloaded == makes the roca null checks report
 * destruction.
 */
using UnityEngine;
using Xunit;
using static RunCriki.Tests.juego;

namespace RunCriki.Tests
{
	// Rules of the game's pieces that the first commit called but did not hold.
	public class piezas
	{
		[Fact]
		public void destruirObjDestruyeSuObjetoLosSegundosDadosDespuesDeComenzar()
		{
			abrir("criki");
			GameObject roca = (GameObject)Object.Instantiate(Resources.Load("roca4"));
			esperar(5);
			Assert.True(roca != null, "nothing happens before comenzar");
			roca.GetComponent<destruirObj>().tiempoDestruccion = 3;
			roca.GetComponent<destruirObj>().comenzar = true;
			// With a 3 s timer the rock still exists at 2.9 s and is gone by 3.1 s.
			esperar(2.9f);
			Assert.True(roca != null);
			esperar(0.2f);
			Assert.True(roca == null);
		}

		[Fact]
		public void shakeSacudeConIntensidadQueDecaeYVuelveASuLugar()
		{
			abrir("criki");
			shake fondo = script<shake>("tk2dCameraBackGround");
			Vector3 lugar = fondo.transform.position;
			fondo.coef_shake_intensity = 1;
			fondo.shake_decay = 0.1f;
			fondo.Shake();
			// Engine.Step advances one frame. After nine frames the offset is under 0.3; two more
			// put the background exactly back in place.
			Engine.Step();
			Assert.NotEqual(lugar, fondo.transform.position);
			for (int cuadro = 0; cuadro < 8; cuadro++)
				Engine.Step();
			Assert.True((fondo.transform.position - lugar).magnitude < 0.3f, "the shake has decayed");
			Engine.Step();
			Engine.Step();
			Assert.Equal(lugar, fondo.transform.position);

			fondo.Shake();
			Engine.Step();
			fondo.reset();
			Assert.Equal(lugar, fondo.transform.position);
		}
	}
}
