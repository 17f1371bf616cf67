// Stand-in of Run Criki's web server (save.php: scores, ranking, promo codes) on loopback; not the real server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace servidorCriki
{
	public class servidor
	{
		class entrada
		{
			public string nombre;
			public string pais;
			public float puntaje;
		}

		static readonly object candado = new object();
		static readonly List<entrada> puntajes = new List<entrada>();
		static Dictionary<string, int> codigos;

		public static HttpListener iniciar(int puerto)
		{
			lock (candado)
			{
				if (codigos == null) codigos = leerCodigos();
			}
			HttpListener escucha = new HttpListener();
			escucha.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
			escucha.Start();
			Thread hilo = new Thread(() =>
			{
				while (escucha.IsListening)
				{
					HttpListenerContext ctx;
					try { ctx = escucha.GetContext(); }
					catch (Exception) { break; }
					try { atender(ctx); }
					catch (Exception) { }
				}
			});
			hilo.IsBackground = true;
			hilo.Start();
			return escucha;
		}

		static Dictionary<string, int> leerCodigos()
		{
			Dictionary<string, int> d = new Dictionary<string, int>();
			string ruta = Path.Combine(AppContext.BaseDirectory, "codigos.txt");
			if (!File.Exists(ruta)) return d;
			foreach (string linea in File.ReadAllLines(ruta))
			{
				string l = linea.Trim();
				if (l.Length == 0 || l.StartsWith("#")) continue;
				string[] partes = l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				int usos;
				if (partes.Length >= 2 && int.TryParse(partes[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out usos))
					d[partes[0]] = usos;
			}
			return d;
		}

		static string valor(System.Collections.Specialized.NameValueCollection q, string clave)
		{
			return (q[clave] ?? "").Trim();
		}

		static void atender(HttpListenerContext ctx)
		{
			string respuesta = "";
			string ruta = ctx.Request.Url.AbsolutePath;
			string ultimo = ruta.Substring(ruta.LastIndexOf('/') + 1);
			if (ultimo == "save.php")
			{
				var q = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
				string g = valor(q, "g");
				if (g == "s")
				{
					float met;
					if (!float.TryParse(valor(q, "met"), NumberStyles.Float, CultureInfo.InvariantCulture, out met)) met = 0;
					lock (candado) puntajes.Add(new entrada { nombre = valor(q, "usu"), pais = valor(q, "pai"), puntaje = met });
					respuesta = "ok";
				}
				else if (g == "l")
				{
					string pais = valor(q, "pai");
					lock (candado)
					{
						respuesta = string.Join("\n", puntajes
							.Where(e => string.Equals(e.pais, pais, StringComparison.OrdinalIgnoreCase))
							.OrderByDescending(e => e.puntaje)
							.Take(5)
							.Select(e => e.nombre + ";" + e.puntaje.ToString(CultureInfo.InvariantCulture)));
					}
				}
				else if (g == "r")
				{
					string codigo = valor(q, "codigo");
					int usos;
					lock (candado)
					{
						if (codigos.TryGetValue(codigo, out usos) && usos > 0)
						{
							codigos[codigo] = usos - 1;
							respuesta = usos.ToString(CultureInfo.InvariantCulture);
						}
						else respuesta = "0";
					}
				}
			}
			byte[] datos = Encoding.UTF8.GetBytes(respuesta);
			ctx.Response.StatusCode = 200;
			ctx.Response.ContentType = "text/plain; charset=utf-8";
			ctx.Response.ContentLength64 = datos.Length;
			ctx.Response.OutputStream.Write(datos, 0, datos.Length);
			ctx.Response.Close();
		}

		static void Main(string[] args)
		{
			int puerto = 8765;
			if (args.Length > 0) puerto = int.Parse(args[0], CultureInfo.InvariantCulture);
			iniciar(puerto);
			Console.WriteLine("servidor en http://127.0.0.1:" + puerto + "/");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
