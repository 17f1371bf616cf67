/*
 * Loads the preload scene for one second and checks that it moves on to criki, logs its start line
 * and plays an inicio torso clip.
 */
using UnityEngine;
using Xunit;
using static RunCriki.Tests.juego;

namespace RunCriki.Tests
{
	public class inicio
	{
		[Fact]
		public void elPreloadCargaElJuegoYElGrilloTomaMate()
		{
			string salida = log(() => { abrir("preload"); esperar(1); });
			Assert.Equal("criki", Application.loadedLevelName);
			Assert.Contains("comienzo el juego con 5", salida);
			Assert.StartsWith("inicio", grillo.miAnimationTorso.CurrentClip.name);
		}
	}
}
