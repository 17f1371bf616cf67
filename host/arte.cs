// The start's art: the prefabs that Resources.Load asks for and the tk2d animation libraries, each
// with the scripts, children, tags, collider sizes and clips that the game's code reads. It holds
// no game rule; what no line reads is left out (Resources.Load then gives a blank placeholder).
using System;
using System.Linq;
using UnityEngine;

namespace RunCriki
{
	public static class arte
	{
		public static readonly string[] paises = { "HOLANDA", "WASHINGTON", "COLORADO", "CALIFORNIA", "JAMAICA", "URUGUAY" };

		/// <summary>
		/// The parent is set before localPosition, so x, y and z are taken relative to padre; the
		/// other order would turn them into a world position that the reparenting keeps. Without
		/// padre they are world coordinates.
		/// </summary>
		public static GameObject objeto(string nombre, GameObject padre = null, float x = 0, float y = 0, float z = 0)
		{
			GameObject g = new GameObject(nombre);
			if (padre != null)
				g.transform.parent = padre.transform;
			g.transform.localPosition = new Vector3(x, y, z);
			return g;
		}

		/// <summary>
		/// The box is a trigger ancho by alto and 10 deep, shifted up by centroY. With alto 60 and
		/// centroY 0 it spans -30 to 30 around the object.
		/// </summary>
		public static BoxCollider caja(GameObject g, float ancho, float alto, float centroY = 0)
		{
			BoxCollider b = g.AddComponent<BoxCollider>();
			b.isTrigger = true;
			b.size = new Vector3(ancho, alto, 10);
			b.center = new Vector3(0, centroY, 0);
			return b;
		}

		/// <summary>
		/// With the default ancho and alto of 0, the renderer gets a size of zero in x and y, so
		/// callers that want a size pass both.
		/// </summary>
		public static tk2dSprite sprite(GameObject g, string nombre, float ancho = 0, float alto = 0)
		{
			tk2dSprite s = g.AddComponent<tk2dSprite>();
			s.SetSprite(nombre);
			g.renderer.size = new Vector3(ancho, alto, 1);
			return s;
		}

		/// <summary>
		/// The text object is made under padre at its origin, and Commit applies the text set just
		/// before it.
		/// </summary>
		public static tk2dTextMesh texto(string nombre, GameObject padre = null, string valor = "")
		{
			tk2dTextMesh t = objeto(nombre, padre).AddComponent<tk2dTextMesh>();
			t.text = valor;
			t.Commit();
			return t;
		}

		/// <summary>
		/// An object with no tk2dSprite yet gets one named after the object itself before the
		/// animator is added. A sprite already there is kept as it is.
		/// </summary>
		public static tk2dSpriteAnimator animador(GameObject g, tk2dSpriteAnimation libreria)
		{
			if (g.GetComponent<tk2dSprite>() == null)
				sprite(g, g.name);
			tk2dSpriteAnimator a = g.AddComponent<tk2dSpriteAnimator>();
			a.Library = libreria;
			return a;
		}

		/// <summary>
		/// Frame names are the clip name, an underscore and the frame number padded to four digits,
		/// so clip("jump", 3, ...) gives jump_0001, jump_0002 and jump_0003. A clip lasts cuadros /
		/// fps seconds.
		/// </summary>
		static tk2dSpriteAnimationClip clip(string nombre, int cuadros, float fps, bool repite)
		{
			return new tk2dSpriteAnimationClip
			{
				name = nombre,
				fps = fps,
				loops = repite,
				frames = Enumerable.Range(1, cuadros).Select(i => nombre + "_" + i.ToString("D4")).ToArray()
			};
		}

		// clips that loop (runs), then clips whose end the code waits for (ten frames at 20 fps)
		static tk2dSpriteAnimation libreria(string nombre, string[] repiten, string[] terminan)
		{
			// Looping clips get 8 frames, a 0.4 s cycle at 20 fps.
			tk2dSpriteAnimation l = new tk2dSpriteAnimation { name = nombre };
			l.clips.AddRange(repiten.Select(c => clip(c, 8, 20, true)));
			l.clips.AddRange(terminan.Select(c => clip(c, 10, 20, false)));
			return l;
		}

		/// <summary>
		/// These are the lowercase forms of paises in the same order, used to build clip names such
		/// as holandaCorre, holandaPoneGorro and holandaSacaGorro.
		/// </summary>
		static readonly string[] gorros = { "holanda", "washington", "colorado", "california", "jamaica", "uruguay" };

		public static readonly tk2dSpriteAnimation libreriaCriki = libreria("criki",
			new[] { "correTorso", "correTe", "correJuca", "correTomaMate", "correBajon", "correHamburguesa", "effectoBrownie",
				"grillote", "correPierna", "correBichoPierna1", "correBichoPierna2", "correBichoPierna3" }
				.Concat(gorros.Select(g => g + "Corre")).ToArray(),
			new[] { "inicioTomaMate", "inicioSebaMate", "inicioCorre", "pita", "correFaso", "correFaso2", "jump", "jump2", "jump3",
				"jumpTe", "jumpJuca", "jumpBichoColorado1", "jumpBichoColorado2", "jumpBichoColorado3", "jumpMate", "jumpBajon",
				"cae1", "cae2", "cae3", "reviveSalta", "reviveCaeEnPlataforma", "saltaNube", "resbala", "burn", "policiaAtrapa",
				"tropeson", "correTomaMateAguaCaliente", "frenada", "venia", "pestaneo1", "pestaneo2" }
				.Concat(gorros.Select(g => g + "PoneGorro")).Concat(gorros.Select(g => g + "SacaGorro")).ToArray());

		public static readonly tk2dSpriteAnimation libreriaAngelito = libreria("angelito",
			new[] { "corre", "angelitoBaja" }, new[] { "transformacion", "jump", "angelitoANormal" });

		/// <summary>
		/// This library is shared by the animated props built in registrar (policia, vespa,
		/// mariquita, the bug's eyes and others), and registrar does not register it as an asset.
		/// </summary>
		public static readonly tk2dSpriteAnimation libreriaObjetos = libreria("objetos",
			new[] { "milicoRun2", "vespa2", "caballitoPique", "mariquita" },
			new[] { "mateVuela", "vespaPique", "mariquitaAbre", "pestaneoBicho1", "pestaneoBicho2", "bebe_jump", "mediana_jump", "grande_jump" });

		/// <summary>
		/// A static constructor runs after every static field initializer of the class,
		/// libreriaCortina below included, so every library already exists when clips are added
		/// here.
		/// </summary>
		static arte()
		{
			// the clips with frames long enough for PlayFromFrame(8) and a slide that outlasts its 0.4 s wait
			foreach (string largo in new[] { "caracolViruta", "caracolPasto" })
				libreriaCriki.clips.Add(clip(largo, 16, 20, false));
			// 46 frames at 30 fps last about 1.53 s. The frames keep the RunCriki_Cortina prefix
			// while the clip itself is renamed cortina.
			tk2dSpriteAnimationClip cortina = clip("RunCriki_Cortina", 46, 30, false);
			cortina.name = "cortina";
			libreriaCortina.clips.Add(cortina);
		}

		public static readonly tk2dSpriteAnimation libreriaCortina = new tk2dSpriteAnimation { name = "cortina" };

		/// <summary>
		/// Only the factory is stored here; no object is built at registration.
		/// </summary>
		static void prefab(string nombre, Func<GameObject> crear) { Engine.RegisterPrefab(nombre, crear); }

		/// <summary>
		/// The tag is set first, then the scripts are added in the order given; with no types the
		/// object is tagged but has no scripts.
		/// </summary>
		static GameObject conScripts(string nombre, string tag, params Type[] scripts)
		{
			GameObject g = objeto(nombre);
			g.tag = tag;
			foreach (Type t in scripts)
				g.AddComponent(t);
			return g;
		}

		// a platform: its sprite as tall as criki.cs and plataformaScheduler.cs say, its collider on top
		static GameObject plataformaPrefab(string nombre, float ancho, float alto)
		{
			// posEliminacion is half the width plus 200, so a platform 800 wide gets 600.
			GameObject g = conScripts(nombre, "plataforma", typeof(plataforma));
			g.GetComponent<plataforma>().posEliminacion = ancho / 2 + 200;
			sprite(g, nombre, ancho, alto);
			// The collider is a strip 40 high. For a sprite taller than 100 its centre is alto / 2
			// - 20, which puts its top at the sprite's top: alto 540 gives centre 250, spanning
			// 230 to 270. For a height of 100 or less the strip spans -10 to 30.
			caja(g, ancho, 40, alto > 100 ? alto / 2 - 20 : 10);
			return g;
		}

		public static void registrar()
		{
			// Only the criki and angelito libraries are registered as assets here; objetos and
			// cortina are reached through these static fields.
			Engine.RegisterAsset("criki", libreriaCriki);
			Engine.RegisterAsset("angelito", libreriaAngelito);

			foreach (string pais in paises)
			{
				string p = pais;
				// Each country gets six platform kinds, named by kind plus the uppercase country,
				// as in plataforma1HOLANDA.
				prefab("plataforma1" + p, () => plataformaPrefab("plataforma1" + p, variableGlobal.SIZEPLAT1, 540));
				prefab("plataforma2" + p, () => plataformaPrefab("plataforma2" + p, variableGlobal.SIZEPLAT2, 534));
				prefab("plataforma3" + p, () => plataformaPrefab("plataforma3" + p, variableGlobal.SIZEPLAT3, 528));
				prefab("plataformaDescanso" + p, () => plataformaPrefab("plataformaDescanso" + p, variableGlobal.SIZEDESCANSO, 100));
				prefab("plataformaGigante" + p, () => plataformaPrefab("plataformaGigante" + p, variableGlobal.SIZEGIGANTE, 100));
				prefab("plataformaBanana" + p, () => plataformaPrefab("plataformaBanana" + p, variableGlobal.SIZEBANANA, 100));
			}
			for (int n = 1; n <= 3; n++)
			{
				// ancho and nombre are declared inside the loop body, so each lambda keeps its own
				// values; n is read only here, outside the lambda.
				float ancho = n == 1 ? variableGlobal.SIZENUBE1 : n == 2 ? variableGlobal.SIZENUBE2 : variableGlobal.SIZENUBE3;
				string nombre = "nube" + n;
				prefab(nombre, () =>
				{
					// Height 60 puts the collider at -10 to 30, like the short platforms.
					GameObject nube = plataformaPrefab(nombre, ancho, 60);
					nube.GetComponent<plataforma>().esCielo = true;
					return nube;
				});
			}

			// obstacles of the fixed zones: the last of each kind breaks with the cricket (destruirObj)
			foreach (string tipo in new[] { "llama", "roca", "cactus", "rolo", "coco", "tronco", "piedra_colorado", "piedra_jamaica" })
				for (int n = 1; n <= 4; n++)
				{
					// Each kind gets four numbered prefabs, llama1 to llama4 and so on, 32 in all,
					// and every one of them has destruirObj. Its tiempoDestruccion stays 0, so the
					// object goes on the frame after the one that sees comenzar.
					string nombre = tipo + n;
					prefab(nombre, () =>
					{
						GameObject g = conScripts(nombre, "objetos", typeof(destruirObj));
						sprite(g, nombre, 40, 60);
						caja(g, 40, 60);
						return g;
					});
				}
			foreach (string movible in new[] { "caracol", "cocoMovible", "quesoMovible", "mataMovible" })
			{
				string nombre = movible;
				prefab(nombre, () =>
				{
					// These movable obstacles get a caracol script and a 40 by 40 trigger, but no
					// sprite is set here.
					GameObject g = conScripts(nombre, "objetos", typeof(caracol));
					caja(g, 40, 40);
					return g;
				});
			}
			foreach (string gigante in new[] { "rocaGigante", "rocaGiganteColorado", "quesoGiganteHolanda" })
			{
				string nombre = gigante;
				prefab(nombre, () =>
				{
					GameObject g = conScripts(nombre, "objetos");
					GameObject dibujo = objeto("rocaGiganteSprite", g);
					// The drawing child gets caracol when the name contains Colorado
					// (rocaGiganteColorado) and rocaGigante otherwise (rocaGigante,
					// quesoGiganteHolanda).
					dibujo.AddComponent(nombre.Contains("Colorado") ? typeof(caracol) : typeof(rocaGigante));
					sprite(dibujo, nombre, 200, 200);
					// The collision child is separate from the drawing and is named
					// quesoGiganteCollider for the cheese. Its 150 box is centred 75 up, so it
					// runs from the object's origin to 150 above it.
					GameObject choque = objeto(nombre.Contains("queso") ? "quesoGiganteCollider" : "rocaGiganteCollider", g);
					choque.AddComponent<rocaGigante>().esCollider = true;
					caja(choque, 150, 150, 75);
					return g;
				});
			}

			prefab("banana", () => { GameObject g = conScripts("banana", "objetos"); caja(g, 40, 30); return g; });
			prefab("extraLife", () => { GameObject g = conScripts("extraLife", "objetos"); caja(g, 40, 40); return g; });
			// The termo's box is 200 high and centred 150 below the object, so it spans -250 to
			// -50.
			prefab("termo", () => { GameObject g = conScripts("termo", "premio", typeof(termoTrigger)); caja(g, 60, 200, -150); return g; });
			prefab("bichoColorado", () =>
			{
				GameObject g = conScripts("bichoColorado", "bichoColorado");
				caja(g, 40, 60);
				GameObject ojos = objeto("ojosBicho", g);
				// animador gives the eyes a sprite named ojosBicho and the objetos library, and
				// the same animator is handed to pestaneoBicho.
				ojos.AddComponent<pestaneoBicho>().myAnimator = animador(ojos, libreriaObjetos);
				return g;
			});
			prefab("mariquita", () =>
			{
				GameObject g = conScripts("mariquita", "objetos", typeof(mariquita));
				// The sprite gets the name mariquita, the same name as the looping clip that
				// mariquita.cs plays again after mariquitaAbre.
				animador(g, libreriaObjetos);
				caja(g, 40, 40);
				return g;
			});
			prefab("miniGrillo", () => { GameObject g = objeto("miniGrillo"); sprite(g, "miniGrillo", 40, 40); return g; });
			prefab("tiroMate", () => { GameObject g = objeto("tiroMate"); animador(g, libreriaObjetos); return g; });
			prefab("mas20", () => { GameObject g = objeto("mas20"); g.AddComponent<Animation>(); return g; });
			prefab("policia", () => { GameObject g = conScripts("policia", "objetos", typeof(policia)); animador(g, libreriaObjetos); caja(g, 60, 120); return g; });
			prefab("vespa", () => { GameObject g = conScripts("vespa", "objetos", typeof(vespa)); animador(g, libreriaObjetos); caja(g, 80, 120); return g; });
			prefab("caballito", () => { GameObject g = conScripts("caballito", "objetos", typeof(caballito)); animador(g, libreriaObjetos); return g; });
			prefab("cielo", () => conScripts("cielo", "Untagged", typeof(nubePlataformaScheduler)));
			prefab("semilla", () => { GameObject g = objeto("semilla"); caja(g, 40, 40); return g; });
			prefab("animacionPlanta", () => { GameObject g = objeto("animacionPlanta"); animador(g, libreriaObjetos); return g; });
			// irse is set on the built object itself, so each rayo starts with it true.
			prefab("rayo", () => { GameObject g = conScripts("rayo", "Untagged", typeof(rayoeffect)); g.GetComponent<rayoeffect>().irse = true; return g; });
			prefab("popHelpDobleJumo", () => conScripts("popHelpDobleJumo", "Untagged", typeof(popUpEffect)));
			prefab("compraExitosa", () => conScripts("compraExitosa", "Untagged", typeof(popUp)));
			prefab("procesingPurchase", () => conScripts("procesingPurchase", "Untagged", typeof(procesingPurchase)));
			prefab("canteroFinal", () => conScripts("canteroFinal", "Untagged", typeof(wellDoneFinal), typeof(Animation)));
			prefab("shop", tienda);
		}

		static GameObject tienda()
		{
			// conScripts adds Animation before shopScheduler is added, so the GetComponent below
			// finds it.
			GameObject g = conScripts("shop", "Untagged", typeof(AudioSource), typeof(Animation));
			shopScheduler shop = g.AddComponent<shopScheduler>();
			shop.anim = g.GetComponent<Animation>();
			shop.componenteFB = objeto("botonFB", g);
			sprite(objeto("connectionFB", g), "Connect_01");
			GameObject cupon = objeto("couponCode", g);
			cupon.AddComponent<couponCode>().inputCode = texto("inputCode", cupon);
			// The coupon panel is turned off after its inputCode text is made under it, so the
			// text starts hidden along with it.
			cupon.active = false;
			shop.couponCode = cupon;
			return g;
		}
	}
}
