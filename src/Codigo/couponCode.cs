/*
 * Redeems a typed coupon code. onAccept, run as a coroutine, sends the code in a web request and
 * reads back a number. When that number is above 0, it passes the amount after the first K in the
 * code to shopScheduler.finalizacionCompra on the shop(Clone) object. An empty, zero or blocked
 * result blanks the input instead.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class couponCode : MonoBehaviour {

	private string urlCode = "http://promo.example/ext/promocodes/save.php?s=YOUR_PROMO_SECRET&g=r&codigo=";
	public tk2dTextMesh inputCode;
	
	// Use this for initialization
	public virtual void Start () 
	{	
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
	}
	
	public virtual IEnumerator onAccept()
	{
		string code = inputCode.text;
		string codeUrlLocal = null;
		bool puedoContinuar = true;
		// Codes containing ONCE are accepted only while the CouponCodeUnaVez preference is absent;
		// it is saved below after a success, which blocks later attempts.
		if(code.Contains("ONCE") && PlayerPrefs.HasKey("CouponCodeUnaVez"))
			puedoContinuar = false;
		
		if(puedoContinuar)
		{
			codeUrlLocal = urlCode + code;
			Debug.Log("llamando con codigo " + code);
			WWW t_load = new WWW(codeUrlLocal);
			yield return t_load;
			string stringURL = null;
			int cantCodes = 0;
			if(t_load.isDone)
			{
				stringURL = t_load.text;
				if(stringURL.Length > 0)
				{
					Debug.Log("stringURL" + stringURL);
					cantCodes = int.Parse(stringURL);
					if(cantCodes > 0)
					{
						if(code.Contains("ONCE"))
							PlayerPrefs.SetInt("CouponCodeUnaVez", 1);
					
						// The amount is the text between the first and second K, so ONCEK250
						// splits into ONCE and 250 and gives 250.
						string cantStr = code.Split(new string[]{"K"}, System.StringSplitOptions.None)[1];
						Debug.Log("cantStr");
						int cantInt = int.Parse(cantStr);
						Debug.Log("comprando con " + cantInt);
						StartCoroutine(((shopScheduler) GameObject.Find("shop(Clone)").GetComponent(typeof(shopScheduler))).finalizacionCompra(cantInt));
					}
					else
					{
						blanquearText();
					}
				}
				else
				{
					blanquearText();
				}
			}
		}
		else
		{
			blanquearText();
		}
	}
	
	public virtual void onClose()
	{
		this.active = false;
	}
	
	public virtual void blanquearText()
	{
		inputCode.text = string.Empty;
		inputCode.Commit();
	}
}
