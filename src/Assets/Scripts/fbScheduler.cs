using UnityEngine;
using System;
using System.Collections;

// Comparte un texto con el plug-in de Facebook de Android y le pasa la respuesta al que lo pidio
// (el objeto llamado nombre, que espera en su campo respuesta; "tipo1" es compartido).
[Serializable]
public class fbScheduler : MonoBehaviour
{
	private string APPID = "YOUR_FACEBOOK_APP_ID";

	public virtual IEnumerator onShareAndroid(string texto, string nombre)
	{
		AndroidJavaClass pluginClass = new AndroidJavaClass("com.example.facebookunity.ShareOnFacebook");
		AndroidJavaObject jo = pluginClass.CallStatic<AndroidJavaObject>("instance", APPID);

		jo.Call("share", texto);

		String respuesta = "";
		while (respuesta == null || respuesta == "")
		{
			yield return new WaitForSeconds(1);
			respuesta = jo.Call<string>("verResponse");
		}
		Debug.Log("respuesta de facebook " + respuesta);

		GameObject llamador = GameObject.Find(nombre);
		if (llamador.GetComponent(typeof(shopScheduler)) != null)
			((shopScheduler)llamador.GetComponent(typeof(shopScheduler))).respuesta = respuesta;
		else
			((rankingScheduler)llamador.GetComponent(typeof(rankingScheduler))).respuesta = respuesta;
	}
}
