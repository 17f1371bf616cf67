/*
 * Exercises the scene scheduler's option handlers by sending them messages through
 * programa.ejecutar and reading back time scale, meters, sprites and PlayerPrefs. onPause is a
 * toggle: the first send freezes time and shows the black backdrop, and the second resumes through
 * a count before the cricket runs again. Help, reset and exit are also tried from a paused game,
 * where the pause must be kept or undone correctly.
 */
using UnityEngine;
using Xunit;
using static RunCriki.Tests.juego;

namespace RunCriki.Tests
{
	// Options: pause and resume, help, music and effects, the sound panel, reset and exit.
	public class opciones
	{
		[Fact]
		public void laPausaDetieneLosMetrosYLaCuentaLosReanuda()
		{
			correr();
			programa.ejecutar("send sceneScheduler onPause");
			// Meters and position are sampled after the pause, so any change over the next 3 s
			// would show that time still ran.
			int metros = escena.metrosInt;
			float x = grillo.transform.position.x;
			esperar(3);
			Assert.Equal(0, Time.timeScale);
			Assert.Equal(metros, escena.metrosInt);
			Assert.Equal(x, grillo.transform.position.x);
			Assert.True(escena.fondoNegro.active);
			Assert.Equal("pause_04", escena.pauseSprite.CurrentSprite.name);

			// The second onPause resumes: time scale is back to 1 within a second, and comenzar
			// turns true only when the count ends about 3 s later.
			programa.ejecutar("send sceneScheduler onPause");
			esperar(1);
			Assert.Equal(1, Time.timeScale);
			Assert.False(escena.fondoNegro.active);
			Assert.False(grillo.comenzar, "the count runs first");
			esperar(3);
			Assert.True(grillo.comenzar);
			Assert.True(escena.metrosInt > metros);
			Assert.True(grillo.transform.position.x > x);
		}

		[Fact]
		public void laPausaNoValeMientrasElGrilloCae()
		{
			correr();
			// After morir(false) starts the fall, a pause request is ignored, so time keeps its
			// scale of 1 and the scene stays started.
			grillo.morir(false);
			programa.ejecutar("send sceneScheduler onPause");
			Assert.Equal(1, Time.timeScale);
			Assert.True(escena.comenzar);
		}

		[Fact]
		public void laAyudaDetieneElJuegoYAlCerrarlaVuelveAComoEstaba()
		{
			correr();
			// Help from a running game stops time and the scene. Closing it restarts both with no
			// count, so the meters grow within 0.5 s.
			programa.ejecutar("send number onHelp");
			Assert.True(Engine.FindAny("help").active);
			Assert.Equal(0, Time.timeScale);
			Assert.False(escena.comenzar);
			programa.ejecutar("send help onClose");
			Assert.False(Engine.FindAny("help").active);
			int metros = escena.metrosInt;
			esperar(0.5f);
			Assert.True(escena.metrosInt > metros, "the run goes on with the cricket");

			// Help opened during a pause must leave the pause in place when closed: time stays at
			// 0 and the meters stay frozen until onPause resumes.
			programa.ejecutar("send sceneScheduler onPause");
			programa.ejecutar("send number onHelp");
			programa.ejecutar("send help onClose");
			metros = escena.metrosInt;
			esperar(1);
			Assert.Equal(0, Time.timeScale);
			Assert.Equal(metros, escena.metrosInt);
			Assert.True(escena.fondoNegro.active);
			programa.ejecutar("send sceneScheduler onPause");
			esperar(4);
			Assert.True(escena.metrosInt > metros);
		}

		[Fact]
		public void musicaYEfectosSePrendenYApaganYElTableroDeSonidoApareceYDesaparece()
		{
			abrir("criki");
			// Music is forced on before the scene's first frames run. Each onMusic then flips the
			// pref, the sprite and the AudioSource's playing state.
			PlayerPrefs.SetInt("music", 1);
			esperar(0.1f);
			AudioSource musica = escena.GetComponent<AudioSource>();
			programa.ejecutar("send sceneScheduler onMusic");
			Assert.Equal(0, PlayerPrefs.GetInt("music"));
			Assert.Equal("sound_music2", escena.musicSprite.CurrentSprite.name);
			Assert.False(musica.isPlaying);
			programa.ejecutar("send sceneScheduler onMusic");
			Assert.Equal(1, PlayerPrefs.GetInt("music"));
			Assert.Equal("sound_music", escena.musicSprite.CurrentSprite.name);
			Assert.True(musica.isPlaying);

			// onFx toggles the same way: the first send here yields 1, the second yields 0 with
			// the other sprite.
			programa.ejecutar("send sceneScheduler onFx");
			Assert.Equal(1, PlayerPrefs.GetInt("fx"));
			Assert.Equal("sound_fx", escena.fxSprite.CurrentSprite.name);
			programa.ejecutar("send sceneScheduler onFx");
			Assert.Equal(0, PlayerPrefs.GetInt("fx"));
			Assert.Equal("sound_fx2", escena.fxSprite.CurrentSprite.name);

			// The panel's starting visibility is read rather than assumed, so the check only needs
			// two onSound sends to invert it and restore it.
			bool visible = grillo.tableroSonido.active;
			programa.ejecutar("send sceneScheduler onSound");
			Assert.Equal(!visible, grillo.tableroSonido.active);
			programa.ejecutar("send sceneScheduler onSound");
			Assert.Equal(visible, grillo.tableroSonido.active);
		}

		[Fact]
		public void reiniciarCargaElJuegoYSalirVaAlMenuAunDesdeLaPausa()
		{
			correr();
			programa.ejecutar("send sceneScheduler onPause");
			// Reset is sent while paused. The reloaded scene starts at 0 meters, and its own count
			// needs about 6 s before the cricket runs.
			programa.ejecutar("send sceneScheduler onReset");
			esperar(0.1f);
			Assert.Equal("criki", Application.loadedLevelName);
			Assert.Equal(0, escena.metrosInt);
			esperar(6);
			Assert.True(grillo.comenzar, "the new run plays");
			programa.ejecutar("send sceneScheduler onPause");
			// Exit is sent from a pause, with the log captured across the load. Time scale must be
			// back to 1 and home must be the loaded level.
			string salida = log(() => { programa.ejecutar("send sceneScheduler onExit"); esperar(0.1f); });
			Assert.Equal(1, Time.timeScale);
			Assert.Equal("home", Application.loadedLevelName);
			Assert.Contains("not part of this code", salida);
		}
	}
}
