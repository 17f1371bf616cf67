using UnityEngine;
using System;
using System.Collections;

// La bandera y los cinco mejores del ranking del pais elegido (consulta URLCONSULTA); guarda el
// pais elegido y el nombre escrito en el campo de nombre, que el ranking usa al guardar.
[Serializable]
public class paises : MonoBehaviour
{
	public String[] personas = new String[] { "", "", "", "", "" };
	public tk2dSprite bandera;
	public tk2dTextMesh[] nombresText;
	public tk2dTextMesh[] puntajesText;

	public virtual void Start()
	{
		if (PlayerPrefs.HasKey("miBandera"))
			setearBandera(PlayerPrefs.GetString("miBandera"));
	}

	public virtual void Update()
	{
		string nombre = ((tk2dTextMesh)((rankingScheduler)GetComponent(typeof(rankingScheduler))).inputText.GetComponent(typeof(tk2dTextMesh))).text;
		if (nombre.Length > 0 && nombre != PlayerPrefs.GetString("miNombre"))
			PlayerPrefs.SetString("miNombre", nombre);
	}

	public virtual void setearBandera(string pais)
	{
		PlayerPrefs.SetString("miBandera", pais);
		bandera.SetSprite("bandera_" + pais);
		StartCoroutine(cargarRanking(pais));
	}

	public virtual IEnumerator cargarRanking(string pais)
	{
		WWW t_load = new WWW(variableGlobal.URLCONSULTA + "&pai=" + WWW.EscapeURL(pais));
		yield return t_load;

		String[] lineas = t_load.text.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < 5; i++)
		{
			String[] datos = i < lineas.Length ? lineas[i].Split(';') : new String[] { "", "" };
			personas[i] = datos[0];
			nombresText[i].text = datos[0];
			nombresText[i].Commit();
			puntajesText[i].text = datos.Length > 1 ? datos[1] : "";
			puntajesText[i].Commit();
		}
	}
}
