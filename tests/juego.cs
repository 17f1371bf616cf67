// Test helpers: open a scene as the start does and play it frame by frame.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RunCriki.Tests
{
	public static class juego
	{
		static bool registrado;

		// A fresh run of a scene: no saved preferences but those given, the seed fixed.
		public static void abrir(string escena, bool yaJugo = true)
		{
			// Scenes are registered only once per process; every later open skips it.
			if (!registrado)
			{
				escenas.registrar();
				registrado = true;
			}
			Engine.Reset();
			// The seed is fixed at 1 so the random choices repeat from run to run.
			UnityEngine.Random.seed = 1;
			// yaJugo marks the game as played before, so the help stays closed; pass false to see
			// it.
			if (yaJugo)
				PlayerPrefs.SetInt("yaJugo", 1);
			Engine.LoadLevelNow(escena);
		}

		/// <summary>
		/// The time is game seconds played by the engine, not wall time.
		/// </summary>
		public static void esperar(float segundos) { Engine.Run(segundos); }

		public static T script<T>(string objeto) where T : Component { return Engine.FindAny(objeto).GetComponent<T>(); }

		/// <summary>
		/// These are looked up on every access, so they follow whatever scene was loaded last.
		/// </summary>
		public static criki grillo { get { return script<criki>("criki"); } }
		public static sceneScheduler escena { get { return script<sceneScheduler>("sceneScheduler"); } }
		public static plataformaScheduler plataformas { get { return script<plataformaScheduler>("plataformaScheduler"); } }

		// Opens the game and plays until the count's "go" has the cricket running.
		public static void correr()
		{
			abrir("criki");
			// Six seconds cover the opening count.
			esperar(6);
		}

		// The cricket stops where it is (its Update idles, no fall, no death) while the run's timers go on.
		public static void quieto() { grillo.comenzar = false; }

		// The cricket lands on that many new platforms in a row, as running over them does.
		public static void pisarPlataformas(int cantidad, string nombre = "plataforma1HOLANDASimple", string prefab = "plataforma1HOLANDA")
		{
			for (int i = 0; i < cantidad; i++)
			{
				GameObject p = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefab));
				// Numbers run from 100 up, after "__", as platform names do.
				p.name = nombre + "__" + (100 + i);
				// The collider's centre, not the object's origin, is put 50 below the cricket, so
				// it is landed on at once.
				p.transform.position = grillo.transform.position + new Vector3(0, -50 - p.GetComponent<BoxCollider>().center.y, 0);
				// A tenth of a second per platform lets each landing count before the next.
				esperar(0.1f);
			}
		}

		// A platform of that prefab and name, that far ahead of the cricket.
		public static GameObject plataformaDelante(string prefab, string nombre, float distancia)
		{
			GameObject p = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefab));
			p.name = nombre;
			p.transform.position = grillo.transform.position + new Vector3(distancia, -300, 0);
			return p;
		}

		// The game's server stand-in on loopback, and the setting that points the game's requests at it.
		static System.Net.HttpListener servidor;

		public static void conServidor(bool conectado = true)
		{
			// The listener starts once and stays up for later tests; only the variable changes,
			// and false clears it so requests find no server.
			if (servidor == null)
				servidor = servidorCriki.servidor.iniciar(28765);
			Environment.SetEnvironmentVariable("CRIKI_SERVER", conectado ? "http://127.0.0.1:28765" : null);
		}

		// Plays until the cricket, with no life left, dies: the shop is offered.
		public static shopScheduler perderTodo()
		{
			correr();
			// With no extra life, the flame's hit is the final death.
			grillo.extraLife = 0;
			GameObject llama = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("llama1"));
			llama.transform.position = grillo.transform.position + new Vector3(20, -50, 0);
			esperar(2);
			return script<shopScheduler>("shop(Clone)");
		}

		// What the game logs while the action runs.
		public static string log(Action accion)
		{
			// Console.Out is restored in finally, so a throwing action leaves no capture in place
			// for later tests.
			TextWriter antes = Console.Out;
			StringWriter salida = new StringWriter();
			Console.SetOut(salida);
			try { accion(); }
			finally { Console.SetOut(antes); }
			return salida.ToString();
		}
	}
}
