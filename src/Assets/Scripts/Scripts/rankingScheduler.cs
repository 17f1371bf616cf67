/*
 * Runs the ranking scene. Each frame a mouse click becomes a raycast from the tk2d camera, which
 * switches between the country list and the ranking panel. On Android, Escape uploads the player's
 * score before going home. The upload sends the scores stored in PlayerPrefs to a web endpoint,
 * guarded by guardeEnServidor and by a check that the name is not already among the five ranking
 * names. Sharing and friend invites go through a Facebook Android plugin. shareScore waits on the
 * public respuesta field until it is non-empty, then shows a result sprite and reloads home.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class rankingScheduler : MonoBehaviour
{
	
	private int logueado = -1;
	private readonly int UNLOGED;
	
	private readonly int CANCELED = 1;

	private readonly int LOGED = 2;
	
	private RaycastHit hit;
	private Ray ray;
	
	public GameObject lista;
	private GameObject tkCamera;
	
	public tk2dTextMesh countryText;
	
	public GameObject paisesRanking;
	
	public GameObject inputText;
	
	private GameObject fondoNegro;
	
	public Animation anim;

	public String respuesta = "";

	/// <summary>
	/// Set to true as soon as an upload coroutine starts, so later calls to guardarEnServidor do
	/// nothing. It goes back to false only when the request reports an error, which lets a later
	/// call retry.
	/// </summary>
	private bool guardeEnServidor;

	private string strFB;
	
	private string APPID = "YOUR_FACEBOOK_APP_ID";
	
	public void Start()
	{
		tkCamera = GameObject.Find("tk2dCamera");
		
		lista.active = false;
		
		// The reference is cached before the object is deactivated, because GameObject.Find only
		// returns active objects and could not locate it again later in shareScore.
		fondoNegro = GameObject.Find("fondoNegro");
		
		fondoNegro.active = false;
		
		if (PlayerPrefs.GetInt("music") == 1)
		{
			audio.Play();
		}
		
		// With Facebook turned off globally, the share and invite buttons are hidden and the two
		// characters are moved to fixed heights (-242 and -268), keeping their x and z.
		if (variableGlobal.quitarFacebook)
		{
			GameObject.Find("shareScore").active = false;
			GameObject.Find("invitarAmigos").active = false;
			
			Transform crikiTransform = GameObject.Find("criki").transform;
			crikiTransform.position = new Vector3(crikiTransform.position.x, -242, crikiTransform.position.z);
			Transform bichoTransform = GameObject.Find("bichoColorado").transform;
			bichoTransform.position = new Vector3(bichoTransform.position.x, -268, bichoTransform.position.z);
		}
	}
	
	
	public void Update()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				// guardarEnServidor only starts the upload; the level change follows in the same
				// frame without waiting for the response.
				guardarEnServidor();
				
				Application.LoadLevel("home");
			
			}

		}
			
		
		
		
		detectarBoton();
	}
	
	
	public void  detectarBoton()
	{
		if (Input.GetMouseButtonDown(0))
		{
			
			// Only a press of the primary button casts a ray through the pointer, and hits farther
			// than 100 units count as a miss.
			ray = ((Camera) tkCamera.GetComponent(typeof(Camera))).ScreenPointToRay(Input.mousePosition);
			
			
			if (Physics.Raycast(ray, out hit, 100))
			{
				
				String t = hit.transform.gameObject.name;
				Debug.Log(("hittt " + t));
				
				if (hit.transform.gameObject != null)
				{
					
					// A name containing countrySelector opens the list and hides the ranking. An
					// object tagged paises selects that country. Any other hit leaves both panels
					// unchanged, while a miss of everything closes the list.
					if (t.Contains("countrySelector"))
					{
						lista.active = true;
					
						paisesRanking.active = false;
					}
						
					
					else if (hit.transform.tag == "paises")
					{
						Debug.Log("cierro x tag pais");
						lista.active = false;
						
						paisesRanking.active = true;
						
						countryText.text = hit.transform.name;
						
						// Commit makes the tk2dTextMesh rebuild with the new text; the paises
						// component then shows the flag for the same name.
						countryText.Commit();
						
						((paises) GetComponent(typeof(paises))).setearBandera(hit.transform.name);
					}
					else
						Debug.Log("cierro x GO null");
				}
				else
				{
					lista.active = false;
					
					paisesRanking.active = true;
				}
			}
			else
			{
				lista.active = false;
				
				paisesRanking.active = true;
			}
		}
	}
	
	
	public IEnumerator guardarEnServidorAprobado()
	{
		

		// Country and name are URL-escaped before being joined into the query, while the score is
		// appended as the float's default string form.
		string pais = PlayerPrefs.GetString("miBandera");
		string nombre = PlayerPrefs.GetString("miNombre");
		float puntaje = PlayerPrefs.GetFloat("miPuntaje");

		Debug.Log(">>>>>>>pais " + pais + " nombre " + nombre + " puntaje " + puntaje);

		string guardadoURL = "http://scores.example/ext/grillo/save.php?s=YOUR_SAVE_KEY&met=" + puntaje + "&pai=+" + WWW.EscapeURL(pais) + "&g=s&usu=" + WWW.EscapeURL(nombre);
		WWW t_load = new WWW(guardadoURL);

		yield return t_load;

		string stringURL = null;

		// On error the guard is cleared so a later guardarEnServidor call can try again; the
		// response body is only logged.
		if (t_load.error != null)
			guardeEnServidor = false;

		if (t_load.isDone)
		{
			stringURL = t_load.text;
			Debug.Log(stringURL);
		}

	}

	public void onShareRanking()
	{
		// Sharing is offered only once a player name has been stored.
		if (PlayerPrefs.HasKey("miNombre"))
		{
	
			
			StartCoroutine(shareScore());

		}			

	}

	
	public void guardarEnServidor()
	{
		// All three must hold: the name is not among the shown five, no upload has started, and
		// the stored name is non-empty (GetString yields an empty string for a missing key).
		if (noExisteEnRanking() && guardeEnServidor == false && PlayerPrefs.GetString("miNombre").Length > 0)
		{
			StartCoroutine(guardarEnServidorAprobado());

			guardeEnServidor = true;
		}
	}
	
	
	public bool noExisteEnRanking()
	{
		// Compares the stored name with exact, case-sensitive equality against the first five
		// entries of personas, so that array needs at least five elements.
		String[] nombres = ((paises) GetComponent(typeof(paises))).personas;
		
		Debug.Log("name " + PlayerPrefs.GetString("miNombre"));
		
		for (int i = 0; i < 5; i++)
		{
			if (nombres[i] == PlayerPrefs.GetString("miNombre"))
			{
				
				return false;
			}
		}
		return true;
	}
	
	
	public void onBackToGame()
	{
		// When desdeHome is 1 the scene returns home without uploading; otherwise the score is
		// submitted first and the criki level loads.
		if (PlayerPrefs.GetInt("desdeHome") == 1)
			Application.LoadLevel("home");
		else
		{
			guardarEnServidor();
			Application.LoadLevel("criki");

		}
		
	}
	
	
	public IEnumerator shareScore()
	{
		String textoACompartir = null;
		// The "#.0" format keeps one decimal and drops a leading zero: 12.34 becomes "12.3" and
		// 0.5 becomes ".5".
		float score = PlayerPrefs.GetFloat("scoreActual");

		fbScheduler fbSchedulerJS = (fbScheduler) GameObject.Find("fbScheduler").GetComponent(typeof(fbScheduler));
		

		// Only a Spanish system language gets the Spanish text; every other language gets English.
		if (Application.systemLanguage.ToString() == "Spanish")
			textoACompartir = "He corrido " + score.ToString("#.0") + " km en Run Criki , puedes superarme ? Juga Gratis Ahora";
		else
			textoACompartir = "I have run " + score.ToString("#.0") + " km playing Run Criki, Can you make it better?";
				
		
		StartCoroutine(fbSchedulerJS.onShareAndroid(textoACompartir, name));

		// Checks once per second until respuesta is non-empty. Then "tipo1" counts as success and
		// any other value as an error, each choosing its own sprite and analytics event.
		while (respuesta == "")
		{
			yield return new WaitForSeconds(1);
		}
		

		if (respuesta == "tipo1")
		{
			((tk2dSprite) GameObject.Find("connectionFB").GetComponent(typeof(tk2dSprite))).SetSprite("Connect_sharing_01");

			((GoogleAnalyticsHelper) GameObject.Find("googleAnalyticHelper").GetComponent(typeof(GoogleAnalyticsHelper))).
			logEvent("marketing", "rankingShareConExito", 0);
		}
		else
		{
			((tk2dSprite) GameObject.Find("connectionFB").GetComponent(typeof(tk2dSprite))).SetSprite("Connect_error_01");

			((GoogleAnalyticsHelper) GameObject.Find("googleAnalyticHelper").GetComponent(typeof(GoogleAnalyticsHelper))).
			logEvent("marketing", "rankingShareConError", 0);
		}

	    // After the result is shown, the black backdrop and the fb animation at half speed stay up
	    // for three seconds before the home level loads.
	    fondoNegro.active = true;

		anim["fb"].speed = 0.5f;
	    anim.Play("fb");

	    yield return new WaitForSeconds(3);
	    
	    Application.LoadLevel("home");
	}
	
	
	public void onShareRankingWEB()
	{
	}
	
	
	public void onInvitarAmigos()
	{
		StartCoroutine(onInvitarAmigosAndroid());
	}
	
	
	public void onInvitarAmigosWeb()
	{
		Debug.Log("invitando Amigos");
	}
	
	
	public IEnumerator onInvitarAmigosAndroid()
	{
		// The plugin instance is created with APPID and inviteFriends is called once.
		// inviteFriendsIfLogued then ends the first loop on "llamo" or "error", and "notLogued"
		// waits two seconds before asking again.
		AndroidJavaClass pluginClass = new AndroidJavaClass("com.example.facebookunity.ShareOnFacebook");
		AndroidJavaObject jo = pluginClass.CallStatic<AndroidJavaObject>("instance", APPID);
	
		Debug.Log("antes del invite Friends");
		
		jo.Call("inviteFriends");
		
		bool salir = false;
		
		String respuesta = "";
		
		while (!salir)
		{
			String tipoLlamado = jo.Call<string>("inviteFriendsIfLogued");
			
			Debug.Log("tipoLlamado " + tipoLlamado);
			
			if (tipoLlamado == "llamo" || tipoLlamado == "error")
			{
				salir = true;
			}
			else if (tipoLlamado == "notLogued")
			{
				yield return new WaitForSeconds(2);
			}
		}
		
		salir = false;
		
		Debug.Log("luego del invite Friends");
		
		// Asks verResponse every two seconds until it returns a non-null, non-empty string.
		while (!salir)
		{
	
			yield return new WaitForSeconds(2);
			respuesta = jo.Call<string>("verResponse");
			
			if (respuesta != null && respuesta != "")
			{
				salir = true;
			}
		}
		
		// Keeps only the text after the first "cantidad" (up to any second one), so "cantidad3"
		// becomes "3". This local shadows the respuesta field, which stays unchanged.
		if (respuesta.Contains("cantidad"))
			respuesta = respuesta.Split(new string[]{"cantidad"}, StringSplitOptions.None)[1];
	}

}
