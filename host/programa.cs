// The start: opens scene "preload" (or the scene named on the command line), then reads typed
// commands from standard input, one a line, until the input ends:
//   wait SECONDS | key NAME | tap OBJECT | send OBJECT METHOD | type OBJECT TEXT | show OBJECT
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace RunCriki
{
	/// <summary>
	/// Drives the game from typed commands. Only wait, key and tap advance Engine; send, type and
	/// show act on the current frame.
	/// </summary>
	public static class programa
	{
		public static void Main(string[] args)
		{
			escenas.registrar();
			Engine.LoadLevelNow(args.Length > 0 ? args[0] : "preload");
			string linea;
			// Blank lines and lines starting with # are skipped without output.
			while ((linea = Console.In.ReadLine()) != null)
				if (linea.Trim().Length > 0 && !linea.TrimStart().StartsWith("#"))
					Console.WriteLine(ejecutar(linea.Trim()));
			Engine.Quit();
		}

		// Runs one typed command and says what it did.
		public static string ejecutar(string linea)
		{
			// The line is split into at most three parts, so the last part keeps its spaces: "type
			// inputText Ana Maria" gives the text "Ana Maria".
			string[] partes = linea.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			string orden = partes[0];
			// The object lookup happens for any second word, so wait and key are handled before
			// the "no object" answer. Otherwise "wait 2" would fail looking for an object named 2.
			GameObject objeto = partes.Length > 1 ? Engine.FindAny(partes[1]) : null;
			// The invariant culture makes "0.5" parse with a dot.
			if (orden == "wait" && partes.Length == 2 && float.TryParse(partes[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float segundos))
			{
				Engine.Run(segundos);
				return "> waited " + segundos + " s (game time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + ")";
			}
			if (orden == "key" && partes.Length == 2 && Enum.TryParse(partes[1], out KeyCode tecla))
			{
				Input.PressKey(tecla);
				Engine.Step();
				return "> key " + tecla;
			}
			if (partes.Length > 1 && objeto == null)
				return "> no object named " + partes[1];
			if (orden == "tap" && partes.Length == 2)
			{
				Vector3 camara = GameObject.Find("tk2dCamera").transform.position;
				// The object's offset from the camera plus the screen centre is the screen point
				// that ScreenPointToRay maps back onto the object's x and y.
				Input.PressMouse(objeto.transform.position - camara + Camera.ScreenCentre);
				Engine.Step();
				return "> tapped " + objeto.name;
			}
			if (orden == "send" && partes.Length == 3)
			{
				// The method name is called on every script the object holds.
				foreach (MonoBehaviour script in objeto.GetComponents())
					Engine.Call(script, partes[2]);
				return "> sent " + partes[2] + " to " + objeto.name;
			}
			if (orden == "type" && partes.Length >= 2)
			{
				tk2dTextMesh texto = objeto.GetComponent<tk2dTextMesh>();
				if (texto == null)
					return "> " + objeto.name + " has no text";
				// "type OBJECT" with no text clears the field.
				texto.text = partes.Length == 3 ? partes[2] : "";
				texto.Commit();
				return "> typed \"" + texto.text + "\" in " + objeto.name;
			}
			if (orden == "show" && partes.Length == 2)
				return mostrar(objeto);
			return "> unknown command: " + linea + " (wait SECONDS, key NAME, tap OBJECT, send OBJECT METHOD, type OBJECT TEXT, show OBJECT)";
		}

		public static string mostrar(GameObject g)
		{
			tk2dSprite sprite = g.GetComponent<tk2dSprite>();
			tk2dTextMesh texto = g.GetComponent<tk2dTextMesh>();
			tk2dSpriteAnimator animador = g.GetComponent<tk2dSpriteAnimator>();
			return "> " + g.name + ": active " + g.active + ", position " + g.transform.position
				+ (sprite != null ? ", sprite " + sprite.CurrentSprite.name : "")
				+ (animador != null && animador.CurrentClip != null ? ", clip " + animador.CurrentClip.name : "")
				+ (texto != null ? ", text \"" + texto.text + "\"" : "");
		}
	}
}
