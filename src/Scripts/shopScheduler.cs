/*
 * Runs the extra-lives shop screen. Each purchase button starts a Soomla store purchase of an item
 * ID built as "lifes" plus a count, logs analytics events, and sets a flag that makes Update poll
 * the inventory every frame. When the bought item shows up, Update consumes one unit, recovers the
 * count from the ID and passes it to finalizacionCompra. That method stores the lives in
 * PlayerPrefs, revives the player or restores the menu particles, and destroys the shop. A
 * PlayerIO path connects once and opens a payment page in the browser, and the share flow waits
 * for a reply in respuesta before granting one life.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PlayerIOClient;
using System;

public class shopScheduler : MonoBehaviour
{
	private  GameObject camaraFrontal;
	public  GameObject componenteFB;
	/// <summary>
	/// Set from outside while share waits; "tipo1" counts as a successful share and any other
	/// non-empty value as an error.
	/// </summary>
	public   string respuesta=string.Empty;
	public   Animation anim;
	/// <summary>
	/// True when the shop was opened from the menu: this hides the social button, adds bought lives
	/// to the stored count, and restores menu particles instead of reviving the player.
	/// </summary>
	public   bool shopDesdeMenu;
	private  int logueado=-1;
	private readonly int UNLOGED;
	private readonly int CANCELED=1;
	private readonly int LOGED=2;
	private  Client myClient=null;
	private  GameObject procesingPurchase;
	private  string strAviso="Nada";
	/// <summary>
	/// Last count passed to compraWeb, reused by tryAgain.
	/// </summary>
	private  int extraLifesAComprar;
	/// <summary>
	/// Set by compraAndroid; while true, Update polls the balance of the item ID held in
	/// tipoCompraExtraLifes.
	/// </summary>
	private  bool testingCompra;
	private  string tipoCompraExtraLifes;
	public   GameObject couponCode;

	public virtual void Start()
	{
		camaraFrontal= GameObject.Find("tk2dCameraFijaFrontal");
		if (shopDesdeMenu || variableGlobal.quitarFacebook)
			componenteFB.active=false;

			// Runs on every Start whatever the condition above, so the store is set up before any
			// BuyItem or balance query.
			Soomla.Store.SoomlaStore.Initialize( new Soomla.Store.Example.MuffinRushAssets());
		
	}

	public virtual void Update()
	{


		if (testingCompra)
				{
			if (Soomla.Store.StoreInventory.GetItemBalance(tipoCompraExtraLifes)>0)
				{
				// Cleared first so the purchase is handled only once, although the coroutine it
				// starts runs over later frames.
				testingCompra=false;
				Debug.Log("balance "+Soomla.Store.StoreInventory.GetItemBalance(tipoCompraExtraLifes));
				Soomla.Store.StoreInventory.TakeItem(tipoCompraExtraLifes, 1);
				Debug.Log("nuevo balance "+Soomla.Store.StoreInventory.GetItemBalance(tipoCompraExtraLifes));

				// Splitting "lifes15" on "lifes" gives {"", "15"}, so element 1 parses to 15; an
				// ID with no digits after the prefix makes int.Parse throw.
				string[] strDividido=tipoCompraExtraLifes.Split (new string[]{"lifes"},StringSplitOptions.None);
				int extraLifes=int.Parse(strDividido[1]);
				StartCoroutine(finalizacionCompra(extraLifes));
					}
				}


	}

	public virtual void deshabilitarFB()
	{
		componenteFB.active=false;
	}

	/// <summary>
	/// Every purchase button follows this pattern with its own count (3, 6, 15, 50, 200): a click
	/// sound when the "fx" preference is 1, the purchase start, a first-purchase event logged only
	/// while the "compra" key is absent, and then a per-button sale event.
	/// </summary>
	public virtual void onBotonCompra1()
	{
		if (PlayerPrefs.GetInt("fx")==1)
			audio.Play();
		compra(3);
		if (!PlayerPrefs.HasKey("compra"))
			{
			((GoogleAnalyticsHelper)GameObject.Find("googleAnalyticHelper").GetComponent( typeof(GoogleAnalyticsHelper) )).logEvent("ventas","primeraCompra1",0);
			PlayerPrefs.SetInt("compra",1);
			}

		((GoogleAnalyticsHelper)GameObject.Find("googleAnalyticHelper").GetComponent( typeof(GoogleAnalyticsHelper) )).logEvent("ventas","compra1",0);
	}

	public virtual void onBotonCompra2()
	{
		if (PlayerPrefs.GetInt("fx")==1)
			audio.Play();
		compra(6);
		if (!PlayerPrefs.HasKey("compra"))
		{
			((GoogleAnalyticsHelper)GameObject.Find("googleAnalyticHelper").GetComponent( typeof(GoogleAnalyticsHelper) )).logEvent("ventas","primeraCompra2",0);	
			PlayerPrefs.SetInt("compra",1);
		}

		((GoogleAnalyticsHelper)GameObject.Find("googleAnalyticHelper").GetComponent( typeof(GoogleAnalyticsHelper) )).logEvent("ventas","compra2",0);

	}

	public virtual void onBotonCompra3()
	{
		if (PlayerPrefs.GetInt("fx")==1)
			audio.Play();
		compra(15);
		if (!PlayerPrefs.HasKey("compra"))
		{
			((GoogleAnalyticsHelper)GameObject.Find("googleAnalyticHelper").GetComponent( typeof(GoogleAnalyticsHelper) )).logEvent("ventas","primeraCompra3",0);
			PlayerPrefs.SetInt("compra",1);
		}
		((GoogleAnalyticsHelper)GameObject.Find("googleAnalyticHelper").GetComponent( typeof(GoogleAnalyticsHelper) )).logEvent("ventas","compra3",0);

	}

	public virtual void onBotonCompra4()
	{
		if (PlayerPrefs.GetInt("fx")==1)
			audio.Play();
		compra(50);
		if (!PlayerPrefs.HasKey("compra"))
		{
			((GoogleAnalyticsHelper)GameObject.Find("googleAnalyticHelper").GetComponent( typeof(GoogleAnalyticsHelper) )).logEvent("ventas","primeraCompra4",0);
			PlayerPrefs.SetInt("compra",1);
		}
		((GoogleAnalyticsHelper)GameObject.Find("googleAnalyticHelper").GetComponent( typeof(GoogleAnalyticsHelper) )).logEvent("ventas","compra4",0);

	}

	public virtual void onBotonCompra5()
	{
		if (PlayerPrefs.GetInt("fx")==1)
			audio.Play();
		compra(200);
		if (!PlayerPrefs.HasKey("compra"))
		{
			((GoogleAnalyticsHelper)GameObject.Find("googleAnalyticHelper").GetComponent( typeof(GoogleAnalyticsHelper) )).logEvent("ventas","primeraCompra5",0);
			PlayerPrefs.SetInt("compra",1);
		}
		((GoogleAnalyticsHelper)GameObject.Find("googleAnalyticHelper").GetComponent( typeof(GoogleAnalyticsHelper) )).logEvent("ventas","compra5",0);

	}

	public virtual void onBotonFB()
	{
		if (PlayerPrefs.GetInt("fx")==1)
			audio.Play();
		StartCoroutine(share(1));

	}

	public  virtual void compra(int extraLifes)
	{
		compraAndroid(extraLifes);
	}



	public virtual void compraAndroid(int extraLifes)
	{
		// The ID encodes the count, e.g. 6 gives "lifes6", which Update later splits back into 6.
		tipoCompraExtraLifes="lifes"+extraLifes;
		Soomla.Store.StoreInventory.BuyItem(tipoCompraExtraLifes);
		Debug.Log("#########################################realizando compra "+tipoCompraExtraLifes);
		// Hands control to Update, which waits for the item balance to rise above zero.
		testingCompra=true;



	}

	public virtual void tryAgain()
	{
		compraWeb(extraLifesAComprar);
	}

	/// <summary>
	/// Needs myClient set by an earlier successful compraWeb connection; logs the ProviderPrice of
	/// the first history entry returned for the arguments 0 and 10.
	/// </summary>
	public virtual void checkObj()
	{

			PayVault vault=myClient.PayVault;
			vault.ReadHistory((uint)0,(uint)10, delegate(PayVaultHistoryEntry[] history) {
				if (history.Length>0)
					{
					string item_id=(string)history[0].ProviderPrice;
					Debug.Log ( "compro "+item_id);
					}
				else
				{
				Debug.Log ( "historia 0");
				}

			});


	}

		public virtual void compraWeb(int extraLifes)
	{
		extraLifesAComprar=extraLifes;
		Debug.Log ("realizando comnpra");
		// The connection is made once and kept in myClient; later calls go straight to
		// clienteConectadoCompra.
		if (myClient==null)
		{
			PlayerIO.UnityInit(this);

			PlayerIO.Connect ( "YOUR_PLAYERIO_GAME_ID", "public","clienteOblenia",null,null,null, delegate(Client client) { 

				Debug.Log ("Cliente conectado con exito");
				myClient=client;
				procesingPurchase=(GameObject)Instantiate(Resources.Load("procesingPurchase"));
				clienteConectadoCompra (extraLifes);
			}, delegate(PlayerIOError error) {
				// On failure, shows the error prefab and removes the shop after the three-second
				// delay in finalizar.
				Instantiate(Resources.Load("compraError"));
				Debug.Log ( "Cliente con Error");
				Destroy(procesingPurchase);
				StartCoroutine(finalizar());
			});
		}
		else
			clienteConectadoCompra(extraLifes);
		}

	private IEnumerator finalizar()
	{
		yield return new WaitForSeconds(3);
		Destroy(gameObject);
	}



	public virtual void clienteConectadoCompra(int extraLifes)
	{
		// Local variable that shadows the field, so this path does not feed the polling in Update.
		string tipoCompraExtraLifes="lifes"+extraLifes;
		Debug.Log ("comprando "+tipoCompraExtraLifes);
			
			PayVault vault=myClient.PayVault;
			Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("currency", "USD");
            parameters.Add("item_name", tipoCompraExtraLifes);
			BuyItemInfo[] items=new BuyItemInfo[] { new BuyItemInfo(tipoCompraExtraLifes) };
		string url="http://api.playerio.com/payvault/paypal/coinsredirect?gameid=YOUR_PLAYERIO_GAME_ID&connectuserid=clienteOblenia&connection=public&coinamount=100&currency=USD&item_name=lifes3";

					// Opens the fixed URL in a new browser window through the hosting page's
					// JavaScript.
					Application.ExternalEval("window.open('"+url+"', '_blank')");

				}							





	/// <summary>
	/// Maps the item's PriceUSD value to a life count, e.g. 499 gives 15; any price not listed
	/// gives 0.
	/// </summary>
	public virtual int ObtenerCantidadExtraLifes(int lifeInt)
	{
		switch (lifeInt)
	{
		case 99:
			return 3;
		case 199:
			return 6;
		case 499:
			return 15;
		case 999:
			return 50;
		case 1799:
			return 200;
	}
		return 0;
	}

	public virtual IEnumerator chequearTransaccion(string tipoCompra)
	{
		// Set inside the Consume callback; until then the loop refreshes the vault and waits one
		// second between checks.
		bool consumeFinalizo=false;
		while (!consumeFinalizo)
			{

				PayVault vault=myClient.PayVault;
			vault.Refresh(delegate() {
				VaultItem item = myClient.PayVault.First(tipoCompra);
				if (item != null)
				{
					Debug.Log("el usuario compro el articulo "+item.ToString());
					VaultItem[] unic = new VaultItem[] { item };
					int precio=item.GetInt("PriceUSD");
					int cantExtraLifes=ObtenerCantidadExtraLifes(precio);
					Debug.Log("compre "+precio+" cantExtraLifes "+cantExtraLifes);
					vault.Consume(unic, delegate() {
						Debug.Log ("consumi el articulo");
						consumeFinalizo=true;
						StartCoroutine(finalizacionCompra(cantExtraLifes));
					}); // Define item as consumed and kill it in the PayVault						
				}
			});

				
			if (!consumeFinalizo)
				yield return new WaitForSeconds(1);				
		}

	}



	public virtual IEnumerator finalizacionCompra(int extraLifes)
	{
		Debug.Log("seteando extraLifes en "+extraLifes);

        Destroy(procesingPurchase);
        // A count of 1 comes from the share reward, which skips the success popup.
        if (extraLifes!=1)
		Instantiate(Resources.Load("compraExitosa"));

        yield return new WaitForSeconds(3);
		if (shopDesdeMenu)
			{
			int cantVidas=PlayerPrefs.GetInt("extraLifes");
			// From the menu, a stored count under 5 is replaced by 99 before adding: stored 3 with
			// 6 bought saves 105, stored 10 with 6 bought saves 16. In game, the count is
			// overwritten with the exact number bought.
			if (cantVidas<5)
				cantVidas=99;
			PlayerPrefs.SetInt("extraLifes",extraLifes+cantVidas);
				}
		else
			PlayerPrefs.SetInt("extraLifes",extraLifes);
	        
		// In game, the player is revived with the new lives; from the menu, the particles are
		// restored instead.
		if (!shopDesdeMenu)
			((criki)GameObject.Find("criki").GetComponent( typeof(criki) )).revivirPorCompraDeVidas(extraLifes);
		else
			activarFireHumo();

		Destroy(gameObject);

	}


	public virtual IEnumerator share(int tipo)
	{

		string textoACompartir=null;
		fbScheduler fbSchedulerJS=(fbScheduler)GameObject.Find("fbScheduler").GetComponent( typeof(fbScheduler) );
		if (Application.systemLanguage.ToString()=="Spanish") 
			textoACompartir="Estoy jugando a Run Criki, puedes hacer mas kilometros que yo?";
	        else
			textoACompartir="I'm playing this runner Game of a pothead cricket!";

		// Passes this object's name to the share coroutine, then checks respuesta once per second
		// until it is non-empty.
		StartCoroutine(fbSchedulerJS.onShareAndroid(textoACompartir,name));

		while(respuesta==string.Empty)
		{
			yield return new WaitForSeconds (1);
			Debug.Log ("esperando Respuesta");
		}

		Debug.Log("llego respuesta "+respuesta);

		if (respuesta=="tipo1")
		{
			((tk2dSprite)GameObject.Find("connectionFB").GetComponent( typeof(tk2dSprite) )).SetSprite("Connect_sharing_01");
			if (tipo==1)
				((GoogleAnalyticsHelper)GameObject.Find("googleAnalyticHelper").GetComponent( typeof(GoogleAnalyticsHelper) )).logEvent("marketing","vidasShareConExito1",0);
			else
				((GoogleAnalyticsHelper)GameObject.Find("googleAnalyticHelper").GetComponent( typeof(GoogleAnalyticsHelper) )).logEvent("marketing","vidasShareConExito2",0);


		}
		else
		{
			((tk2dSprite)GameObject.Find("connectionFB").GetComponent( typeof(tk2dSprite) )).SetSprite("Connect_error_01");
			((GoogleAnalyticsHelper)GameObject.Find("googleAnalyticHelper").GetComponent( typeof(GoogleAnalyticsHelper) )).logEvent("marketing","vidasShareConError",0);
		}

		anim["fb"].speed=0.5f;
		anim.Play("fbzchico");

		yield return new WaitForSeconds (3);
		// Only a successful share started with tipo 1 grants one life.
		if (tipo==1 && respuesta=="tipo1")
			StartCoroutine(finalizacionCompra(1));

	}

	public virtual void onCouponCode()
	{
		this.couponCode .active = true;
	}

	/// <summary>
	/// Restores the menu particles, removes any processing overlay and destroys the shop without
	/// granting lives.
	/// </summary>
	public virtual void onClose()
	{
		activarFireHumo();
		if (procesingPurchase!=null)
			Destroy(procesingPurchase);
		Destroy(gameObject);
	}

	public virtual void activarFireHumo()
	{
		// Re-enables emission only for the menu scene's humo and fire particle systems; in game
		// nothing happens.
		if (shopDesdeMenu)
		{
		GameObject humo=GameObject.Find("humo");
		GameObject fire=GameObject.Find("fire");
		((ParticleSystem)humo.GetComponent(typeof(ParticleSystem))).enableEmission=true;
		((ParticleSystem)fire.GetComponent(typeof(ParticleSystem))).enableEmission=true;
		}
	}

	public virtual void shareWEB(int tipo)
	{
	}

	public virtual void Main()
	{
	}
}
