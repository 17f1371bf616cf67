/*
 * Plays a two-panel comic and then loads the next scene. After 4.5 seconds comic2 fades in. Once
 * 3.5 seconds have passed since the fade began, cargarLevel loads the ranking scene if
 * finalHistorieta is set, or criki otherwise; onSkip loads at once.
 */
using System;
using UnityEngine;

[Serializable]
public class comic : MonoBehaviour {

	public tk2dSprite comic2;
	private int tipo;
	private float timer;
	public bool finalHistorieta;
	public AudioSource audioComic;
	
	public virtual void Start () 
	{
		timer = Time.time;
		tipo = 0;
		
		if(PlayerPrefs.GetInt("music") == 1)
		{
			audioComic.Play();
		}
		if(GameObject.Find("admob") != null)
		{
			((AdMobController) GameObject.Find("admob").GetComponent(typeof(AdMobController))).hideAdd(); 
		}
	}
	
	public virtual void Update () 
	{
		if(tipo == 0)
		{
			if(Time.time - timer > 4.5f)
			{
				timer = Time.time;
				tipo = 1;
			}
		}
		else if(tipo == 1)
		{
			if(comic2.color.a < 1)
			{
				// Alpha rises 0.5 per second, so a fade from 0 takes 2 seconds, which count toward
				// the 3.5-second wait because timer is not reset when it ends.
				float semitransparencia = comic2.color.a + Time.deltaTime * 0.5f;
				Color c = comic2.color;
    		    c.a = semitransparencia;
        		comic2.color = c;
			}
			else
			{
				if(Time.time - timer > 3.5f)
				{
					timer = Time.time;
					tipo = 2;
				}
			}
		}
		else if(tipo == 2)
		{
			cargarLevel();
		}
	}

	public virtual void cargarLevel()
	{
		if(finalHistorieta)
		{
			PlayerPrefs.SetInt("desdeHome", 0); 
			Application.LoadLevel("GUIRanking");
		}
		else
		{
			Application.LoadLevel("criki");	
		}
	}

	public virtual void onSkip()
	{
		cargarLevel();
	}
}
