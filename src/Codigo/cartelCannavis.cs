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

	public virtual void anular()
	{
		estado = 5;
	}
}
