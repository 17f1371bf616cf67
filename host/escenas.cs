// The start's scenes, built in code as Unity would load them: each object named, tagged and wired as
// the game's scripts look for it (GameObject.Find names, public fields, tags). No game rule here.
using UnityEngine;
using static RunCriki.arte;

namespace RunCriki
{
	/// <summary>
	/// Registers one builder per scene name with Engine. Each builder makes the scene's objects
	/// with arte's helpers and fills the public fields the game's scripts read, so every reference
	/// points at an object made in the same call.
	/// </summary>
	public static class escenas
	{
		/// <summary>
		/// arte.registrar runs before any builder is registered. The builders are lambdas that
		/// Engine runs later, when it loads that scene name. "comic" and "comicFinal" share
		/// historieta and differ only in its flag.
		/// </summary>
		public static void registrar()
		{
			arte.registrar();
			Engine.RegisterScene("preload", () => objeto("preload").AddComponent<preload>());
			Engine.RegisterScene("criki", juego);
			Engine.RegisterScene("GUIRanking", ranking);
			Engine.RegisterScene("comic", () => historieta(false));
			Engine.RegisterScene("comicFinal", () => historieta(true));
		}

		/// <summary>
		/// Makes a named object, under padre when one is given, and returns the component added to
		/// it. This serves fields that take the component rather than the object.
		/// </summary>
		static T con<T>(string nombre, GameObject padre = null) where T : Component { return objeto(nombre, padre).AddComponent<T>(); }

		// an object kept across scenes (persistirObj) that a later scene finds by name
		static GameObject persistente(string nombre, System.Type script)
		{
			// The lookup by name comes first, so an object that already exists under that name
			// (one kept from an earlier scene) is returned unchanged. Only a new object gets the
			// script and persistirObj.
			GameObject g = GameObject.Find(nombre);
			if (g == null)
			{
				g = objeto(nombre);
				g.AddComponent(script);
				g.AddComponent<persistirObj>();
			}
			return g;
		}

		static void servicios()
		{
			// The game, ranking and comic builders each call this; preload does not.
			persistente("fbScheduler", typeof(fbScheduler));
			persistente("googleAnalyticHelper", typeof(GoogleAnalyticsHelper));
			persistente("admob", typeof(AdMobController));
		}

		// the tk2d camera that every scene has, which the start's tap aims through
		static GameObject camaraTk2d()
		{
			// This sits at z -10, ahead of objects at 0 and -1. programa's tap finds it by the
			// name "tk2dCamera" and subtracts its position, so the name must stay.
			GameObject camara = objeto("tk2dCamera", null, 0, 0, -10);
			camara.AddComponent<Camera>();
			return camara;
		}

		static void juego()
		{
			servicios();
			GameObject camara = camaraTk2d();
			con<Camera>("tk2dCameraFijaFrontal");
			con<Camera>("cameraEfects");
			GameObject fondo = objeto("tk2dCameraBackGround");
			fondo.AddComponent<Camera>();
			// The background camera carries both Camera and shake, and criki receives it as
			// tkCameraBackGround.
			fondo.AddComponent<shake>();
			// sceneScheduler and helpMenu find scripts by object name, and this object is found as
			// "shaderScheduler".
			shaderScheduler sombras = con<shaderScheduler>("shaderScheduler");

			// the cricket, its legs, sounds and smoke
			GameObject g = objeto("criki", null, -218, -52, -1);
			// The object is named "criki" because shaderScheduler.restablecer finds it by that
			// name. At z -1 it lies ahead of the platform placed at z 0.
			sprite(g, "grillo", 80, 150);
			caja(g, 60, 100, -50);
			criki c = g.AddComponent<criki>();
			c.miAnimationTorso = animador(g, libreriaCriki);
			// The cricket waits until startNumberos.terminarConteo sets comenzar, or calls
			// tirarMate on the first count.
			c.comenzar = false;
			c.gravity = 40;
			c.plataformaDELTAX = -90;
			c.tkCamera = camara;
			c.tkCameraBackGround = fondo;
			c.piernas = objeto("piernas", g);
			c.miAnimationPierna = animador(c.piernas, libreriaCriki);
			c.saltoRastroFx = objeto("saltoRastroFx");
			c.cuerpoCollider = objeto("cuerpoCollider");
			c.particleEmitterHumo = con<ParticleSystem>("humoGrillo", g);
			c.audioFx = con<AudioSource>("audioFx", g);
			c.audioSecundarioFx = con<AudioSource>("audioSecundarioFx", g);
			c.audioTresFx = con<AudioSource>("audioTresFx", g);
			GameObject ojo = objeto("ojoGrillo", g);
			ojo.AddComponent<pestaneoGrillo>().myAnimator = animador(ojo, libreriaCriki);

			// the board, buttons and texts that follow the camera
			c.boton = objeto("jumpButton");
			// The box lets Physics.Raycast hit the jump button when a tap lands within 200 by 100
			// of its centre.
			caja(c.boton, 200, 100);
			c.botonPause = objeto("pauseButton");
			tk2dSprite pausa = sprite(c.botonPause, "pause_03");
			c.tablero = objeto("tablero");
			c.tablero.AddComponent<tablero>();
			c.tableroSonido = objeto("tableroSonido");
			// mostrarVidas writes the life count into this text as, for example, "3x".
			c.lifeText = texto("vidas", c.tablero);
			c.objetosAMover = objeto("objetosAMover");

			// the grass: the back one follows the camera, the front one (pastoFrente) too; both kill a fall
			c.pastoOBJ = objeto("pasto", null, 0, -390);
			sprite(c.pastoOBJ, "pasto", 1200, 100);
			caja(c.pastoOBJ, 4000, 100);
			c.pastoOBJFrente = objeto("pastoFrente", null, 0, -393);
			sprite(c.pastoOBJFrente, "pastoFrente", 1200, 100);
			c.pastoOBJFrente.AddComponent<pastoFrente>().tkCamera = camara;
			// Three bushes are placed at x 0, 300 and 600, all at y -300, with timerTotal 1, 2 and
			// 3.
			for (int i = 0; i < 3; i++)
			{
				GameObject arbusto = objeto("arbusto" + i, null, 300 * i, -300);
				rotacionArbusto r = arbusto.AddComponent<rotacionArbusto>();
				r.coef = 0.5f;
				r.timerTotal = 1 + i;
			}

			// the schedulers
			sceneScheduler escena = con<sceneScheduler>("sceneScheduler");
			escena.gameObject.AddComponent<AudioSource>();
			plataformaScheduler plataformas = con<plataformaScheduler>("plataformaScheduler");
			// termoScheduler shares the plataformaScheduler object.
			plataformas.gameObject.AddComponent<termoScheduler>();
			cambioEstacion estacion = con<cambioEstacion>("cambioEstacion");
			c.sceneSchedulerJS = escena;
			c.plataformaSchedulerJS = plataformas;
			c.fondoBlanco = objeto("fondoBlanco");

			// The references run both ways: criki holds the scene scheduler and the scene
			// scheduler holds criki, so neither field is null once the builder finishes.
			escena.crikiJS = c;
			escena.plataformaSchedulerJS = plataformas;
			escena.cambioEstacionJS = estacion;
			// The distance text starts as "00", and tintinearTablero switches this object on and
			// off every 15 calls.
			escena.metros = texto("metros", c.tablero, "00");
			escena.hojasCannabisText = texto("hojasCannabis", c.tablero, "0");
			escena.fxSprite = sprite(objeto("fxButton", c.tableroSonido), "sound_fx");
			escena.musicSprite = sprite(objeto("musicButton", c.tableroSonido), "sound_music");
			escena.musicJS = con<music>("music");
			escena.musicJS.tableroSonido = c.tableroSonido;
			escena.backPais = sprite(objeto("backPais"), "back_holanda");
			escena.textoPowerUp = objeto("textoPowerUp");
			sprite(escena.textoPowerUp, "poder");
			escena.textoPowerUp.AddComponent<Animation>();
			escena.animacionCombo = objeto("animacionCombo");
			escena.audioSecundarioFx = con<AudioSource>("audioEscena");
			escena.fondoNegro = objeto("fondoNegro");
			escena.freezeSprite = sprite(objeto("freeze"), "freeze");
			// The pause button's sprite is the same component that sceneScheduler gets as
			// pauseSprite.
			escena.pauseSprite = pausa;
			sprite(objeto("flores"), "flores_tulipanes");

			GameObject cartelObj = objeto("cartel", null, 415, 0);
			cartel cartelJS = cartelObj.AddComponent<cartel>();
			cartelJS.cartelFondo = cartelObj.AddComponent<Animation>();
			cartelJS.cartelFondoSprite = sprite(objeto("cartelFondo", cartelObj), "welcome_holland");
			cartelJS.cartelDesp = objeto("cartelDesp", cartelObj);
			escena.cartelJS = cartelJS;
			escena.cartelObj = cartelObj;
			escena.firstText = texto("firstText", cartelObj);
			escena.paisText = texto("paisText", cartelObj);
			cartelCannavis canavis = objeto("cartelCanavis", null, 415, 0).AddComponent<cartelCannavis>();
			canavis.cartelFondo = canavis.gameObject.AddComponent<Animation>();
			canavis.numero = sprite(objeto("numeroCanavis", canavis.gameObject), "numero_5");

			// the curtain starts hidden; its mask is in the scene until its Start makes its own
			GameObject cortinaObj = objeto("cortina", null, 0, 252);
			// The curtain and its mask are both made inactive, and sceneScheduler receives the
			// curtain object to show it later.
			cortina cortinaJS = cortinaObj.AddComponent<cortina>();
			cortinaJS.myAnimation = animador(cortinaObj, libreriaCortina);
			cortinaJS.mySprite = cortinaObj.GetComponent<tk2dSprite>();
			cortinaJS.mascara = objeto("mascaraCortina", null, 0, 1500);
			cortinaJS.mascara.active = false;
			cortinaObj.active = false;
			escena.cortinaObj = cortinaObj;

			// the platforms' maker: the first rest platform under the cricket, the prizes it moves
			GameObject primera = ((GameObject)Object.Instantiate(Resources.Load("plataformaDescansoHOLANDA")));
			// The name is set explicitly so that name tests such as eliminarPlatAux's
			// Contains("plataformaDescanso") treat this clone as a rest platform.
			primera.name = "plataformaDescansoHOLANDA";
			// The first rest platform sits at x 900, y -102, and plataformaScheduler starts from
			// it as plataformaActual.
			primera.transform.position = new Vector3(900, -102, 0);
			plataformas.plataformaActual = primera;
			plataformas.tkCamera = camara;
			plataformas.sceneSchedulerJS = escena;
			plataformas.cambioEstacionJS = estacion;
			// Each prize is tagged "premio", has a 40 by 40 box and starts inactive.
			plataformas.brownie = premio("brownie");
			plataformas.hachis = premio("hachis");
			plataformas.hongo = premio("hongo1");
			plataformas.juca = premio("juca");
			plataformas.pCannabis = new GameObject[] { premio("hojaCannabis1"), premio("hojaCannabis2") };
			// Only the two leaves also get the cannabis script and an Animation.
			foreach (GameObject hoja in plataformas.pCannabis)
			{
				hoja.AddComponent<cannabis>();
				hoja.AddComponent<Animation>();
			}
			plataformas.cartelZona = objeto("cartelZona");
			sprite(plataformas.cartelZona, "zona");
			plataformas.cartelZona.AddComponent<Animation>();
			// The zone sign stays hidden until instanciarCartel activates it and sets its sprite.
			plataformas.cartelZona.active = false;

			// day and night
			estacion.crikiJS = c;
			estacion.backPais = escena.backPais;
			// The white background sprite goes on the object made earlier for criki's fondoBlanco
			// field.
			estacion.fondoBlanco = sprite(c.fondoBlanco, "fondoBlanco");
			estacion.backGround = sprite(objeto("backGround"), "back_01");
			estacion.backGroundSecundario = sprite(objeto("backGroundSecundario"), "back_02");
			estacion.nube = sprite(objeto("nubes"), "nubes_dia");
			estacion.nubeSecundario = sprite(objeto("nubesSecundario"), "nubes_dia");
			// The assignment inside the argument stores the object in solLunaObj and its sprite in
			// solLuna.
			estacion.solLuna = sprite(estacion.solLunaObj = objeto("solLuna"), "sol_dia_01");
			estacion.solLunaSecundario = sprite(estacion.solLunaSecundarioObj = objeto("solLunaSecundario"), "sol_dia_01");
			estacion.solAmanecer = clipSol("solAmanecer");
			estacion.solAtardecer = clipSol("solAtardecer");
			estacion.lunaAnim = clipSol("lunaAnim");
			estacion.lunaSaleAnim = clipSol("lunaSaleAnim");
			// Both sky objects get all four clips. Animation.Play by any of those names then finds
			// a 10 s clip instead of the default length of 1.
			foreach (GameObject cielo in new[] { estacion.solLunaObj, estacion.solLunaSecundarioObj })
				cielo.AddComponent<Animation>().clips.AddRange(new[] { estacion.solAmanecer, estacion.solAtardecer, estacion.lunaAnim, estacion.lunaSaleAnim });
			estacion.particleTarde = objeto("particleTarde");
			estacion.particleNoche = objeto("particleNoche");
			estacion.particleAmanecer = objeto("particleAmanecer");
			estacion.luciernagas = objeto("luciernagas");
			estacion.pasto = c.pastoOBJ;
			estacion.pastoFrente = c.pastoOBJFrente;

			// the count and its help
			GameObject numero = objeto("number");
			// The object is named "number" because criki.detectarGameOver, helpMenu and
			// sceneScheduler find it by that name.
			startNumberos numeros = numero.AddComponent<startNumberos>();
			numeros.sprite = sprite(numero, "numero_3");
			numeros.audioFx = numero.AddComponent<AudioSource>();
			GameObject ayuda = objeto("help");
			numeros.help = sprite(ayuda, "help");
			ayuda.AddComponent<helpMenu>();
		}

		/// <summary>
		/// With length 10 and speed 1, Animation.Play keeps such a clip playing for 10 s of game
		/// time.
		/// </summary>
		static AnimationClip clipSol(string nombre) { return new AnimationClip { name = nombre, length = 10 }; }

		/// <summary>
		/// Prizes are hidden until something activates them.
		/// </summary>
		static GameObject premio(string nombre)
		{
			GameObject g = objeto(nombre);
			g.tag = "premio";
			caja(g, 40, 40);
			g.active = false;
			return g;
		}

		static void ranking()
		{
			servicios();
			camaraTk2d();
			GameObject escena = objeto("rankingScheduler");
			escena.AddComponent<AudioSource>();
			// paises reads rankingScheduler through GetComponent, so both must sit on this one
			// object.
			rankingScheduler r = escena.AddComponent<rankingScheduler>();
			paises p = escena.AddComponent<paises>();
			r.anim = escena.AddComponent<Animation>();
			r.countryText = texto("countryText");
			r.inputText = texto("inputText").gameObject;
			r.paisesRanking = objeto("paisesRanking");
			p.bandera = sprite(objeto("bandera", r.paisesRanking), "bandera");
			// There are five name and score slots, matching the five lines paises.cargarRanking
			// fills.
			p.nombresText = new tk2dTextMesh[5];
			p.puntajesText = new tk2dTextMesh[5];
			for (int i = 0; i < 5; i++)
			{
				p.nombresText[i] = texto("nombre" + i, r.paisesRanking);
				p.puntajesText[i] = texto("puntaje" + i, r.paisesRanking);
			}
			caja(objeto("countrySelector", null, 0, 200), 200, 60);
			r.lista = objeto("lista", null, 0, 0, -1);
			// The six country boxes are tagged "paises" and stacked at y 150, 90, 30, -30, -90 and
			// -150.
			for (int i = 0; i < 6; i++)
			{
				GameObject pais = objeto(new[] { "HOLLAND", "WASHINGTON", "COLORADO", "CALIFORNIA", "JAMAICA", "URUGUAY" }[i], r.lista, 0, 150 - 60 * i);
				pais.tag = "paises";
				caja(pais, 200, 50);
			}
			objeto("fondoNegro");
			objeto("shareScore");
			objeto("invitarAmigos");
			sprite(objeto("criki"), "grillo");
			sprite(objeto("bichoColorado"), "bichoColorado");
			sprite(objeto("connectionFB"), "Connect_01");
		}

		static void historieta(bool final)
		{
			servicios();
			camaraTk2d();
			GameObject g = objeto("comic");
			comic c = g.AddComponent<comic>();
			c.finalHistorieta = final;
			c.audioComic = g.AddComponent<AudioSource>();
			c.comic2 = sprite(objeto("comic2"), final ? "comicFinal_02" : "comic_02");
			// comic2 starts fully transparent.
			c.comic2.color = new Color(1, 1, 1, 0);
		}
	}
}
