/*
 * Runs a sign through a timed slide-and-pulse sequence driven by estado. correrCartel sets state
 * 1, and Update then moves the sign left to x 100, squashes and restores its width, and holds it
 * for 2 seconds. It then sends the sign right to x 415 and returns to idle state 0. While the
 * width grows back, cartelFondo's animation plays if correrCartel asked for it.
 */
using System;
using UnityEngine;

[Serializable]
public class cartel : MonoBehaviour {

	private float VELOCIDADCTTE = 450;
	public int estado = 0;
	private float timer;
	public Animation cartelFondo;
	public tk2dSprite cartelFondoSprite;
	public GameObject cartelDesp;
	private bool mostarAnimacionFondoCartel;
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
			{
				transform.localPosition = new Vector3(transform.localPosition.x - Time.deltaTime * VELOCIDADCTTE, transform.localPosition.y, transform.localPosition.z);
			}
			else
			{
				estado = 2;
			}
		}
		else if(estado == 2)
		{
			// Width shrinks by 0.002 × 450 = 0.9 per second while the sign drifts right at 67.5
			// per second, so going from 1 to 0.85 takes about 0.17 seconds; state 3 reverses both
			// at the same rates.
			if(transform.localScale.x > 0.85f)
			{
				transform.localPosition = new Vector3(transform.localPosition.x + Time.deltaTime * VELOCIDADCTTE * 0.15f, transform.localPosition.y, transform.localPosition.z);
				transform.localScale = new Vector3(transform.localScale.x - 0.002f * Time.deltaTime * VELOCIDADCTTE, transform.localScale.y, transform.localScale.z);
			}
			else
			{
				estado = 3;
			}
		}
		else if(estado == 3)
		{
			if(transform.localScale.x < 1)
			{
				if(mostarAnimacionFondoCartel)
					cartelFondo.Play();
				
				transform.localPosition = new Vector3(transform.localPosition.x - Time.deltaTime * VELOCIDADCTTE * 0.15f, transform.localPosition.y, transform.localPosition.z);
				transform.localScale = new Vector3(transform.localScale.x + 0.002f * Time.deltaTime * VELOCIDADCTTE, transform.localScale.y, transform.localScale.z);
			}
			else
			{
				estado = 4;
				// Start time of the 2-second hold in state 4.
				timer = Time.time;
			}
		}
		else if(estado == 4)
		{
			if(Time.time - timer > 2)
			{
				estado = 5;
			}
		}
		else if(estado == 5)
		{
			// Leaves at five times the base speed, 2250 units per second, and is clamped to
			// distFinal so it stops exactly there.
			transform.localPosition = new Vector3(transform.localPosition.x + Time.deltaTime * VELOCIDADCTTE * 5, transform.localPosition.y, transform.localPosition.z);
			
			if(transform.localPosition.x > distFinal)
			{
				transform.localPosition = new Vector3(distFinal, transform.localPosition.y, transform.localPosition.z);
				estado = 0;
			}
		}
	}
	
	/// <summary>
	/// Places the cartelDesp object at the given local x and y, keeping its z.
	/// </summary>
	public virtual void desplazamientoCartel(float posX, float posY)
	{
		cartelDesp.transform.localPosition = new Vector3(posX, cartelDesp.transform.localPosition.y, cartelDesp.transform.localPosition.z);
		cartelDesp.transform.localPosition = new Vector3(cartelDesp.transform.localPosition.x, posY, cartelDesp.transform.localPosition.z);
	}
	
	public virtual void correrCartel(bool mostrarFondoCartel)
	{
		mostarAnimacionFondoCartel = mostrarFondoCartel;
		estado = 1;
	}
}
