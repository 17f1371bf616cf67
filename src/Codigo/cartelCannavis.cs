/*
 * Slides a sign in and shows a countdown on it. In state 1 it moves left to x 100. State 2 then
 * swaps the numero sprite from numero_5 down to numero_1, one step per second. State 5 moves it
 * right to x 415 and back to idle, and anular jumps straight to that exit.
 */
using System;
using UnityEngine;

[Serializable]
public class cartelCannavis : MonoBehaviour {
	
	private float VELOCIDADCTTE = 450;
	public int estado = 0;
	private float timer;
	public Animation cartelFondo;
	public tk2dSprite cartelFondoSprite;
	public GameObject cartelDesp;
	private bool mostarAnimacionFondoCartel;
	public tk2dSprite numero;
	public tk2dSprite numeroSprite;
	private int tipo = 5;
	
	private float dist;
	private float distFinal;

	public virtual void Start () 
	{
		dist = 100;
		distFinal = 415;
    }

	public virtual void Update () 
	{
		if(estado == 1)
		{
			if(transform.localPosition.x > dist)
				transform.localPosition = new Vector3(transform.localPosition.x - Time.deltaTime * VELOCIDADCTTE, transform.localPosition.y, transform.localPosition.z);
			else
			{
				estado = 2;
				tipo = 5;
				timer = Time.time;
				numero.SetSprite("numero_" + tipo);
			}
		}
		else if(estado == 2)
		{
			if(Time.time - timer > 1)
			{
				timer = Time.time;
				// After numero_1 has shown for a second, tipo reaches 0 and the sign leaves, so
				// the countdown lasts about 5 seconds.
				tipo--;
				if(tipo > 0)
					numero.SetSprite("numero_" + tipo);
				else
					estado = 5;
			}
		}
		else if(estado == 5)
		{
			transform.localPosition = new Vector3(transform.localPosition.x + Time.deltaTime * VELOCIDADCTTE * 5, transform.localPosition.y, transform.localPosition.z);
			if(transform.localPosition.x > distFinal)
			{
				transform.localPosition = new Vector3(distFinal, transform.localPosition.y, transform.localPosition.z);
				estado = 0;
			}
		}
	}

	public virtual void anular()
	{
		estado = 5;
	}
}
