/*
 * Moves a police chaser rightward past the player object criki at the global VXSPEED, 1.5 times
 * faster while more than 300 units away. The first timed check adds 510 to its speed and switches
 * to the milicoRun2 animation. Once it is 10 units past the player, an instance with index below 2
 * spawns one follower with the next index, so a chain spawned from index 0 holds at most three
 * chasers. Instances with index below 2 also drop a bichoReventado3 object past posFinal + 100.
 * The siren starts once for index 1 and is stopped when a chaser gets 2400 units ahead.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class policia : MonoBehaviour
{
	
	private GameObject crikiObj;
	float VEL_CTTE = 300;
	
	private int Max = 5;
	
	private bool unaVez = true;
	
	private float timerEvaluo;
	
	
	private bool unaVezAnim = true;
	
	private float posY;
	
	private  int index;
	
	private  float timerComienzo;
	
	private  criki crikiJS;
	
	private bool unaVezSonido = true;
	
	private bool unaVezSonidoDetengo = true;
	
	private float TIMER_MAX = 1;
	
	private float posFinal;
	
	private bool unaVezBichoRoto =true;
	
	private float posReventadoX;
	
	private float posReventadoY;
	
	
	public policia()
	{
	}
	
	
	public void  Start()
	{
		crikiObj = GameObject.Find("criki");
		
		VEL_CTTE = variableGlobal.VXSPEED;
		
		timerComienzo = Time.time;
		
		// Start of a spawned chaser runs after setearValores, so this sets x 320 units behind the
		// player while keeping the y already set there.
		transform.position = new Vector3(crikiObj.transform.position.x - 320, transform.position.y, transform.position.z);
		
		crikiJS = (criki) crikiObj.GetComponent(typeof(criki));
		
		// With COEF above 1 the timed checks run every 0.8 s instead of every second.
		if (variableGlobal.COEF > 1)
		{
			TIMER_MAX = 0.8f;
		}
	}
	
	
	public void  Update()
	{
		if (index==1 && unaVezSonido)
		{
			crikiJS.playSonido("policia");
			
			unaVezSonido = false;
			
		}
		
		if (Mathf.Abs(crikiObj.transform.position.x - transform.position.x) > 300)
			transform.position = new Vector3(transform.position.x + VEL_CTTE * Time.deltaTime*1.5f, transform.position.y, transform.position.z);
		else
			transform.position = new Vector3(transform.position.x + VEL_CTTE * Time.deltaTime, transform.position.y, transform.position.z);
		
		
		if (Time.time - timerComienzo > TIMER_MAX)
		{
			
			
			timerComienzo = Time.time;
			
			// rn is then forced to 0, so every tick takes the first branch and Max is never
			// lowered. unaVezAnim limits the +510 boost to one tick.
			int rn = UnityEngine.Random.Range(0, Max);
			
			rn = 0;
			if (rn == 0)
			{
				if (unaVezAnim)
				{
					VEL_CTTE = VEL_CTTE + 510;
					unaVezAnim = false;
					((tk2dSpriteAnimator) gameObject.GetComponent(typeof(tk2dSpriteAnimator))).Play("milicoRun2");
				}
			}
			else
				Max--;
			
			if (unaVezSonidoDetengo)
				if (transform.position.x > crikiObj.transform.position.x + 2400)
				{
					crikiJS.playSonido("");
					unaVezSonidoDetengo = false;
				}
			
			if (transform.position.x > crikiObj.transform.position.x + 10 && index < 2 && unaVez)
			{
				unaVez = false;
				GameObject go = (GameObject) Instantiate(Resources.Load("policia"));
				
				// The follower's posFinal is based on a point 400 units behind this chaser. Its
				// actual x comes later from its own Start.
				int indexNuevo = index + 1;
				
				((policia) go.GetComponent(typeof(policia))).setearValores(transform.position.x - 400, posY, indexNuevo);
			}
			
			if (index < 2)
				if (transform.position.x > posFinal + 100)
				{
					if (unaVezBichoRoto)
					{
						StartCoroutine(instanciarBichoRoto());
						
						unaVezBichoRoto = false;
					}
				}
		}
	}
	
	
	public void  setearValores(float posX, float posY, int index)
	{
		transform.position = new Vector3(transform.position.x, posY, transform.position.z);
		
		this.posY = posY;
		
		this.index = index;
		
		// The drop in Update happens once x exceeds posX + SIZEDESCANSO + 100.
		posFinal = posX + variableGlobal.SIZEDESCANSO;
	}
	
	
	/// <summary>
	/// Needs to be called before the drop fires; otherwise the fields stay zero and the object
	/// appears at x 45, y 0.
	/// </summary>
	public void  setearPosReventado(float posX, float posY)
	{
		posReventadoX = posX;
		
		posReventadoY = posY;
	}
	
	
	public IEnumerator instanciarBichoRoto()
	{
		GameObject bicho = (GameObject) Instantiate(Resources.Load("bichoReventado3"));
		
		Debug.Log(("bicho reventado " + posReventadoX) + "  " + posReventadoY);
		bicho.transform.position = new Vector3(posReventadoX + 45, bicho.transform.position.y, bicho.transform.position.z);
		
		bicho.transform.position = new Vector3(bicho.transform.position.x, posReventadoY, bicho.transform.position.z);
		
		// The breaking sound plays half a second after the object appears.
		yield return new WaitForSeconds(0.5f);

		crikiJS.playSonido("caballitoRoto");
	}
}
