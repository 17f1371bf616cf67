/*
 * Cycles the scene background through four phases, dawn, day, afternoon and night, every 40
 * seconds by crossfading a primary layer (backGround, nube, solLuna), which shows the current
 * phase, into a secondary layer, which shows the next one. Update starts each cycle only while the
 * shaderScheduler found in Start reports none of its psyco, hayBrownie or hayBajon flags. It sets
 * sprites, the sun or moon animation, a start and target tint, and a transicion key. On later
 * frames that key picks a resolver, which calls igualarColor to drift the tints and
 * simpleTransicion to fade the layers, tint tagged platforms and end the cycle by setting
 * transicion to "terminada".
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class cambioEstacion : MonoBehaviour
{
	/// <summary>
	/// Time the current cycle started; compared against 40 seconds to decide when the next cycle
	/// begins.
	/// </summary>
	private float timer;
	/// <summary>
	/// Cycle start time used by the particle windows and by the 2-second delay in
	/// resolverTransicionNocheAmanecer.
	/// </summary>
	private float timerParticle;

	/// <summary>
	/// Phase the scene is moving into, as one of the four constants below; any other value matches
	/// no branch in Update, so no cycle would start.
	/// </summary>
	public int estacion;
	/// <summary>
	/// Each flag opens a timed window in Update during which its particle object is shown, then
	/// clears itself.
	/// </summary>
	private bool particleNocheActive = false;
	private bool particleTardeActive = false;
	private bool particleAmanecerActive = false;
	/// <summary>
	/// Has no initializer, so it holds 0 and the phases run 0, 1, 2, 3 and back to 0.
	/// </summary>
	public readonly int AMANECER;
	public readonly int DIA = 1;
	public readonly int TARDE = 2;
	public readonly int NOCHE = 3;

	private float DELTA_LUNA = -100;
	private float DELTA_SOL_AMANECER = (265);
	private float DELTA_SOL_ATARDECER = (-15);

	private string transicion;
	/// <summary>
	/// Fade step added to the layer alphas each frame by simpleTransicion; it grows every frame, so
	/// the fade accelerates, and it is reset to 0 at each cycle start.
	/// </summary>
	private float deltaTransicion;
	/// <summary>
	/// Growing step used to raise the secondary sun alpha in the dawn-to-day resolver; reset at
	/// each cycle start.
	/// </summary>
	private float deltaTransicionSol;

	public tk2dSprite backGround;
	public tk2dSprite backGroundSecundario;

	public tk2dSprite nube;
	public tk2dSprite nubeSecundario;

	public tk2dSprite solLuna;
	public tk2dSprite solLunaSecundario;

	public GameObject solLunaObj;
	public GameObject solLunaSecundarioObj;

	private float deltaMove = 1;

	public AnimationClip lunaAnim;
	public AnimationClip solAmanecer;
	public AnimationClip solAtardecer;
	public AnimationClip lunaSaleAnim;

	public GameObject particleTarde;
	public GameObject particleNoche;
	public GameObject particleAmanecer;

	public GameObject luciernagas;

	private readonly float LUNA_X = 106;
	private readonly float LUNA_Y = 262;

	private readonly float SOL_AMANECER_X = 6;
	private readonly float SOL_AMANECER_Y = (-34);

	private readonly float SOL_TARDE_X = (-150);
	private readonly float SOL_TARDE_Y = 321;

	public GameObject pasto;
	public GameObject pastoFrente;

	private bool hize = false;

	private Animation anim;

	private GameObject[] plataformas;
	/// <summary>
	/// Guards the one-time platform lookup per cycle; cleared at each cycle start so the tagged
	/// objects are searched again.
	/// </summary>
	private bool busquePlataformas = false;
	/// <summary>
	/// Platform and grass tint on a 0 to 255 scale, ranging between COLOR_PLAT_NOCHE and 255.
	/// </summary>
	private float valorColor;
	private readonly float COLOR_PLAT_NOCHE = 167;

	public criki crikiJS;

	public tk2dSprite backPais;

	/// <summary>
	/// Current backPais tint on a 0 to 255 scale, captured from the sprite at each cycle start and
	/// moved toward the color2 target by igualarColor.
	/// </summary>
	private float color1r;
	private float color1g;
	private float color1b;

	private float color2r;
	private float color2g;
	private float color2b;
	/// <summary>
	/// fondoBlanco tint on a 0 to 255 scale; it falls toward night levels while estacion is NOCHE
	/// and rises back otherwise.
	/// </summary>
	private float colorNocher;
	private float colorNocheg;
	private float colorNocheb;

	/// <summary>
	/// Per-second rates for the red, green and blue steps toward the target tint, chosen per phase.
	/// </summary>
	private float coef1;
	private float coef2;
	private float coef3;

	public tk2dSprite fondoBlanco;

	private shaderScheduler shaderSchedulerJS;

	/// <summary>
	/// When false, no new cycle starts, though a cycle already running still finishes.
	/// </summary>
	public bool comenzar = true;

	/// <summary>
	/// Set when the moon rise starts; Update clears it 2.7 seconds later and only logs.
	/// </summary>
	private bool cambiarZLuna = false;
	private float timerZLuna;

	public void  Start ()
	{
		// The first cycle begins 40 seconds after Start, and the phase begins as DIA, so the first
		// change is day to afternoon.
		timer = Time.time;
		backGround.active = false;
		nube.active = false;
		estacion = DIA;
		particleNoche.active = false;
		particleTarde.active = false;
		particleAmanecer.active = false;
		this.luciernagas.active = false;
		// Update reads this component's flags every frame, so the object named shaderScheduler
		// must exist when Start runs.
		shaderSchedulerJS = (shaderScheduler)GameObject.Find("shaderScheduler").GetComponent(typeof(shaderScheduler));
	}

	/// <summary>
	/// Changes only the alpha of the sprite's color and keeps its RGB.
	/// </summary>
	private static void setearAlfa (tk2dSprite sprite, float alfa)
	{
		Color c = sprite.color;
		c.a = alfa;
		sprite.color = c;
	}
	
	public void  Update ()
	{
		// timer is reset only when a cycle starts, so while a shader flag is set the check repeats
		// every frame and the cycle begins as soon as all three flags clear.
		if(Time.time - timer > 40 && comenzar && !shaderSchedulerJS.psyco && !shaderSchedulerJS.hayBrownie && !shaderSchedulerJS.hayBajon)	{
			timer = Time.time;
			backGround.active = true;
			nube.active = true;
			hize = true;
			deltaTransicion = 0;
			deltaTransicionSol = 0;

			// Each cycle restarts from a fully visible primary layer and a fully transparent
			// secondary layer, which the resolvers then crossfade.
			setearAlfa(nube, 1f);
			setearAlfa(solLuna, 1);
			setearAlfa(backGroundSecundario, 0);
			setearAlfa(nubeSecundario, 0);
			setearAlfa(solLunaSecundario, 0);

			timerParticle = Time.time;

			busquePlataformas = false;

			// Depth values are set again each cycle because the NOCHE branch moves nube to world z
			// 0.
			nubeSecundario.transform.position = new Vector3(nubeSecundario.transform.position.x, nubeSecundario.transform.position.y, (5));
			nube.transform.localPosition = new Vector3(nube.transform.localPosition.x, nube.transform.localPosition.y, (-1));

			// Only one branch runs per cycle because each branch advances estacion and the chain
			// uses else-if.
			if(estacion == AMANECER){

				Debug.Log("AMANECER  ###################################################3....");

				solLunaSecundario.transform.position = new Vector3(solLunaSecundario.transform.position.x, solLunaSecundario.transform.position.y, (5));

				particleNocheActive = true;

				transicion = "amancer_dia";
				backGround.SetSprite("back_01");
				nube.SetSprite("nubes_amanecer");
				solLuna.SetSprite("sol_amanecer_01");

				solLuna.transform.localPosition = new Vector3(SOL_AMANECER_X, solLuna.transform.localPosition.y, solLuna.transform.localPosition.z);
				solLuna.transform.localPosition = new Vector3(solLuna.transform.localPosition.x, SOL_AMANECER_Y, solLuna.transform.localPosition.z);
				((Animation)solLuna.GetComponent(typeof(Animation))).clip = solAmanecer;
				anim = ((Animation)solLuna.GetComponent(typeof(Animation)));
				((Animation)solLuna.GetComponent(typeof(Animation))).Play();
			
				backGroundSecundario.SetSprite("back_02");
				nubeSecundario.SetSprite("nubes_dia");
				solLunaSecundario.SetSprite("sol_dia_01");

				// Places the secondary sun at the primary sun's world x and y so the crossfaded
				// sprites overlap.
				solLunaSecundario.transform.position = new Vector3(solLuna.transform.position.x, solLunaSecundario.transform.position.y, solLunaSecundario.transform.position.z);
				solLunaSecundario.transform.position = new Vector3(solLunaSecundario.transform.position.x, solLuna.transform.position.y, solLunaSecundario.transform.position.z);

				estacion = DIA;

				color1r = backPais.color.r*255;
				color1g = backPais.color.g*255;
				color1b = backPais.color.b*255;

				color2r = 255;
				color2g = 255;
				color2b = 255;

				// Rates per second for red, green and blue; with a target of 255, a channel
				// starting at 243 would need 12 seconds at rate 1.
				coef1 = 1;
				coef2 = 12;
				coef3 = 3;

			} else if(estacion == DIA){

				solLunaSecundario.transform.position = new Vector3(solLunaSecundario.transform.position.x, solLunaSecundario.transform.position.y, (5));

				particleTardeActive = true;

				transicion = "dia_tarde";
				backGround.SetSprite("back_02");
				nube.SetSprite("nubes_dia");
				solLuna.SetSprite("sol_dia_01");
				solLuna.transform.localPosition = new Vector3(SOL_TARDE_X, solLuna.transform.localPosition.y, solLuna.transform.localPosition.z);
				solLuna.transform.localPosition = new Vector3(solLuna.transform.localPosition.x, SOL_TARDE_Y, solLuna.transform.localPosition.z);
				((Animation)solLuna.GetComponent(typeof(Animation))).clip = solAtardecer;
				anim = ((Animation)solLuna.GetComponent(typeof(Animation)));
				// Starts the setting sun at 0.01 speed; each resolver adds deltaTime per frame
				// until speed reaches 1, about one second later.
				anim["solAtardecer"].speed = 0.01f;
				((Animation)solLuna.GetComponent(typeof(Animation))).Play();

				backGroundSecundario.SetSprite("back_03");
				nubeSecundario.SetSprite("nubes_tarde");
				solLunaSecundario.SetSprite("sol_amanecer_01");
			
				solLunaSecundario.transform.position = new Vector3(solLuna.transform.position.x, solLunaSecundario.transform.position.y, solLunaSecundario.transform.position.z);
				solLunaSecundario.transform.position = new Vector3(solLunaSecundario.transform.position.x, solLuna.transform.position.y, solLunaSecundario.transform.position.z);

				estacion = TARDE;

				color1r = backPais.color.r*255;
				color1g = backPais.color.g*255;
				color1b = backPais.color.b*255;

				color2r = 255;
				color2g = 248;
				color2b = 156;

				// Example: blue falling from 255 to the target 156 at 37 per second takes about 99
				// / 37 ≈ 2.7 seconds.
				coef1 = 1;
				coef2 = 2;
				coef3 = 37;

				colorNocher = 255;
				colorNocheg = 255;
				colorNocheb = 255;
			
			} else if(estacion == TARDE) {
				solLunaSecundario.transform.position = new Vector3(solLunaSecundario.transform.position.x, solLunaSecundario.transform.position.y, (5));

				particleNocheActive = true;

				transicion = "tarde_noche";
				backGround.SetSprite("back_03");
				nube.SetSprite("nubes_tarde");
				solLuna.SetSprite("sol_amanecer_01");
				solLuna.transform.localPosition = new Vector3(SOL_AMANECER_X, solLuna.transform.localPosition.y, solLuna.transform.localPosition.z);
				solLuna.transform.localPosition = new Vector3(solLuna.transform.localPosition.x, SOL_AMANECER_Y, solLuna.transform.localPosition.z);

				backGroundSecundario.SetSprite("back_04");
				nubeSecundario.SetSprite("nubes_noche");
				
				solLunaSecundario.SetSprite("luna");
				((Animation)solLunaSecundario.GetComponent(typeof(Animation))).clip = lunaSaleAnim;
				((Animation)solLunaSecundario.GetComponent(typeof(Animation))).Play();
				cambiarZLuna = true;
				timerZLuna = Time.time;

				// The moon starts 1000 units left of LUNA_X before lunaSaleAnim plays on the
				// secondary sprite.
				solLunaSecundario.transform.localPosition = new Vector3(LUNA_X - 1000, solLunaSecundario.transform.localPosition.y, solLunaSecundario.transform.localPosition.z);
				solLunaSecundario.transform.localPosition = new Vector3(solLunaSecundario.transform.localPosition.x, LUNA_Y, solLunaSecundario.transform.localPosition.z);

				estacion = NOCHE;

				crikiJS.isNight = true;

				color1r = backPais.color.r*255;
				color1g = backPais.color.g*255;
				color1b = backPais.color.b*255;

				color2r = 165;
				color2g = 210;
				color2b = 255;

				coef1 = 48;
				coef2 = 20;
				coef3 = 54;
			
			} else if(estacion == NOCHE) {
				solLunaSecundario.transform.position = new Vector3(solLunaSecundario.transform.position.x, solLunaSecundario.transform.position.y, (5));

				particleAmanecerActive = true;

				transicion = "noche_amancer";
				backGround.SetSprite("back_04");
				nube.SetSprite("nubes_noche");
				solLuna.SetSprite("luna");
				((Animation)solLuna.GetComponent(typeof(Animation))).clip = lunaAnim;
				((Animation)solLuna.GetComponent(typeof(Animation))).Play();

				solLunaSecundario.transform.localPosition = new Vector3(LUNA_X, solLunaSecundario.transform.localPosition.y, solLunaSecundario.transform.localPosition.z);
				solLunaSecundario.transform.localPosition = new Vector3(solLunaSecundario.transform.localPosition.x, LUNA_Y, solLunaSecundario.transform.localPosition.z);
			
				backGroundSecundario.SetSprite("back_01");
				nubeSecundario.SetSprite("nubes_amanecer");
				solLunaSecundario.SetSprite("sol_amanecer_01");

				nube.transform.position = new Vector3(nube.transform.position.x, nube.transform.position.y, (0));

				solLunaSecundario.transform.localPosition = new Vector3(SOL_AMANECER_X, solLunaSecundario.transform.localPosition.y, solLunaSecundario.transform.localPosition.z);
				solLunaSecundario.transform.localPosition = new Vector3(solLunaSecundario.transform.localPosition.x, SOL_AMANECER_Y, solLunaSecundario.transform.localPosition.z);
				// deltaTransicion was already zeroed at the top of this block; this second zero
				// keeps it at 0 here as well.
				deltaTransicion = 0;

				estacion = AMANECER;

				color1r = backPais.color.r*255;
				color1g = backPais.color.g*255;
				color1b = backPais.color.b*255;

				color2r = 255;
				color2g = 202;
				color2b = 243;

				coef1 = 35;
				coef2 = 2;
				coef3 = 4;
			}
		}
		
		// Each particle object is visible only between two delays after the cycle start; for
		// example, night particles show from 1.2 to 7 seconds.
		if(particleNocheActive) {
			if(Time.time - timerParticle > 1.2f){
				particleNoche.active = true;
			} 
			if(Time.time - timerParticle > 7) {
				particleNocheActive = false;
				particleNoche.active = false;
			}
		}
		
		if(particleAmanecerActive) {
			if(Time.time - timerParticle > 3) {
				particleAmanecer.active = true;
			}
			if(Time.time - timerParticle > 8) {
				particleAmanecerActive = false;
				particleAmanecer.active = false;
			}
		}
		
		if(particleTardeActive) {
			if(Time.time - timerParticle > (1)) {
				particleTarde.active = true;
			}
			if(Time.time - timerParticle > 7) {
				particleTardeActive = false;
				particleTarde.active = false;
			}
		}

		// Runs every frame; "terminada" or a null key matches no case, so no resolver runs between
		// cycles.
		switch(transicion){
		case "amancer_dia":
			resolverTransicionAmancerDia();
			break;

		case "dia_tarde":
			resolverTransicionDiaTarde();
			break;

		case "tarde_noche":
			resolverTransicionTardeNoche();
			break;

		case "noche_amancer":
			// The coroutine has no yield return, so its whole body runs inside this call; one is
			// started every frame while this key is set.
			StartCoroutine(resolverTransicionNocheAmanecer());
			break;
		}

		if(cambiarZLuna && (Time.time - timerZLuna) > 2.7f) {
			Debug.Log("CAMBIO LUNAAAAAAAAAAAAA");
			cambiarZLuna = false;
		}
	}

	public void  resolverTransicionAmancerDia ()
	{
		// The per-frame step grows by 0.01 × deltaTime, so the secondary sun alpha rises faster as
		// the cycle goes on.
		deltaTransicionSol += Time.deltaTime*0.01f;
		
		// The secondary sun copies the primary's world x, y and vertical scale each frame, so it
		// follows the playing animation.
		solLunaSecundario.transform.position = new Vector3(solLuna.transform.position.x, solLunaSecundario.transform.position.y, solLunaSecundario.transform.position.z);
		solLunaSecundario.transform.position = new Vector3(solLunaSecundario.transform.position.x, solLuna.transform.position.y, solLunaSecundario.transform.position.z);
		solLunaSecundario.transform.localScale = new Vector3(solLunaSecundario.transform.localScale.x, solLuna.transform.localScale.y, solLunaSecundario.transform.localScale.z);

		setearAlfa(solLunaSecundario, solLunaSecundario.color.a + deltaTransicionSol);
		
		igualarColor();
		
		// Layer fading waits until solLunaObj rises above world y 107; until then only the sun and
		// the tint change.
		if(solLunaObj.transform.position.y > 107) {
			simpleTransicion();
		}

		if(((Animation)solLuna.GetComponent(typeof(Animation)))["solAtardecer"].speed < 1)
		   ((Animation)solLuna.GetComponent(typeof(Animation)))["solAtardecer"].speed += Time.deltaTime;
	}
	
	public void  resolverTransicionDiaTarde ()
	{
		deltaTransicionSol += Time.deltaTime*0.01f;
		
		solLunaSecundario.transform.position = new Vector3(solLuna.transform.position.x, solLunaSecundario.transform.position.y, solLunaSecundario.transform.position.z);
		solLunaSecundario.transform.position = new Vector3(solLunaSecundario.transform.position.x, solLuna.transform.position.y, solLunaSecundario.transform.position.z);
		solLunaSecundario.transform.localScale = new Vector3(solLunaSecundario.transform.localScale.x, solLuna.transform.localScale.y, solLunaSecundario.transform.localScale.z);
		
		// Fades the primary sun by the step that simpleTransicion grows, so the sun fades with the
		// background.
		setearAlfa(solLuna, solLuna.color.a - deltaTransicion);
		
		igualarColor();
		simpleTransicion();

		if(((Animation)solLuna.GetComponent(typeof(Animation)))["solAtardecer"].speed < 1)
		   ((Animation)solLuna.GetComponent(typeof(Animation)))["solAtardecer"].speed += Time.deltaTime;
	}
	
	public void  resolverTransicionTardeNoche ()
	{
		// Fades the primary sun twice as fast as the other layers.
		setearAlfa(solLuna, solLuna.color.a - (deltaTransicion*2));
		igualarColor();
		simpleTransicion();
	}
	
	public IEnumerator  resolverTransicionNocheAmanecer ()
	{
		// Skips the first 2 seconds of the night-to-dawn cycle, so tints and fades start late.
		if(Time.time - timerParticle < 2)
			yield break;
		igualarColor();
		simpleTransicion();
	}

	/// <summary>
	/// Moves each backPais channel toward its target by its coef per second; the step is not
	/// clamped, so a channel settles within one step (coef × deltaTime) of its target rather than
	/// exactly on it.
	/// </summary>
	public void  igualarColor ()
	{
		if(color1r < color2r) {
			color1r += coef1*Time.deltaTime;
		} else if (color1r > color2r) {
			color1r -= coef1*Time.deltaTime;
		}

		if(color1g < color2g) {
			color1g += coef2*Time.deltaTime;
		} else if (color1g > color2g) {
			color1g -= coef2*Time.deltaTime;
		}

		if(color1b < color2b) {
			color1b += coef3*Time.deltaTime;
		} else if (color1b > color2b) {
			color1b -= coef3*Time.deltaTime;
		}

		// At night fondoBlanco falls at 140, 125 and 120 per second until it passes 11, 36 and 60;
		// red from 255 takes about 244 / 140 ≈ 1.7 seconds.
		if(estacion == NOCHE) {
			if(colorNocher > 11) {
				colorNocher -= (140)*Time.deltaTime;
			}
			
			if(colorNocheg > 36) {
				colorNocheg -= (125)*Time.deltaTime;
			}
			
			if(colorNocheb > 60) {
				colorNocheb -= (120)*Time.deltaTime;
			}
		} else {
			// Outside night all three channels rise together, gated on red alone.
			if(colorNocher < 255) {
				colorNocher += (140)*Time.deltaTime;
				colorNocheg += (125)*Time.deltaTime;
				colorNocheb += (120)*Time.deltaTime;	
			}
		}

		// Converts back to Unity's 0 to 1 range and keeps the sprite's alpha.
		backPais.color = new Color(color1r/(255), backPais.color.g, backPais.color.b, backPais.color.a);
		backPais.color = new Color(backPais.color.r, color1g/(255), backPais.color.b, backPais.color.a);
		backPais.color = new Color(backPais.color.r, backPais.color.g, color1b/(255), backPais.color.a);

		fondoBlanco.color = new Color((colorNocher/(255)), fondoBlanco.color.g, fondoBlanco.color.b, fondoBlanco.color.a);
		fondoBlanco.color = new Color(fondoBlanco.color.r, (colorNocheg/(255)), fondoBlanco.color.b, fondoBlanco.color.a);
		fondoBlanco.color = new Color(fondoBlanco.color.r, fondoBlanco.color.g, (colorNocheb/(255)), fondoBlanco.color.a);
	}

	/// <summary>
	/// Snaps to the exact target tints when a cycle ends, giving backPais alpha 1 and fondoBlanco
	/// either fixed night values or white.
	/// </summary>
	public void  setearColor ()
	{
		backPais.color = new Color(color2r/(255), color2g/(255), color2b/(255), 1);

		if(estacion == NOCHE) {
			fondoBlanco.color = new Color(0.043137256f, fondoBlanco.color.g, fondoBlanco.color.b, fondoBlanco.color.a);
			fondoBlanco.color = new Color(fondoBlanco.color.r, (0.14117648f), fondoBlanco.color.b, fondoBlanco.color.a);
			fondoBlanco.color = new Color(fondoBlanco.color.r, fondoBlanco.color.g, 0.23529412f, fondoBlanco.color.a);
		} else {
			fondoBlanco.color = new Color((1), fondoBlanco.color.g, fondoBlanco.color.b, fondoBlanco.color.a);
			fondoBlanco.color = new Color(fondoBlanco.color.r, (1), fondoBlanco.color.b, fondoBlanco.color.a);
			fondoBlanco.color = new Color(fondoBlanco.color.r, fondoBlanco.color.g, (1), fondoBlanco.color.a);
		}
	}

	/// <summary>
	/// True forces fondoBlanco to white; false restores the night values only during NOCHE and
	/// otherwise leaves the color as it is.
	/// </summary>
	public void  cambiarColorFondoBlanco (bool cambio)
	{
		if(cambio) {
			fondoBlanco.color = new Color((1), fondoBlanco.color.g, fondoBlanco.color.b, fondoBlanco.color.a);
			fondoBlanco.color = new Color(fondoBlanco.color.r, (1), fondoBlanco.color.b, fondoBlanco.color.a);
			fondoBlanco.color = new Color(fondoBlanco.color.r, fondoBlanco.color.g, (1), fondoBlanco.color.a);
		} else if(estacion == NOCHE) {
			fondoBlanco.color = new Color(0.043137256f, fondoBlanco.color.g, fondoBlanco.color.b, fondoBlanco.color.a);
			fondoBlanco.color = new Color(fondoBlanco.color.r, (0.14117648f), fondoBlanco.color.b, fondoBlanco.color.a);
			fondoBlanco.color = new Color(fondoBlanco.color.r, fondoBlanco.color.g, 0.23529412f, fondoBlanco.color.a);
		}
	}

	public void  simpleTransicion ()
	{
		// Once the incoming background passes 0.3 alpha, the two night-related cycles search for
		// the tagged platforms once and set their starting tint and the fireflies.
		if(backGroundSecundario.color.a > (0.3f)) {
			if(transicion == "tarde_noche") {
				if(!busquePlataformas) {
					busquePlataformas = true;
					plataformas = GameObject.FindGameObjectsWithTag("plataforma");
					valorColor = 255;

					this.luciernagas.active = true;
				}
			} else if (transicion == "noche_amancer") {
				if(!busquePlataformas) {
					busquePlataformas = true;
					plataformas = GameObject.FindGameObjectsWithTag("plataforma");
					valorColor = COLOR_PLAT_NOCHE;

					this.luciernagas.active = false;
				}
			}
		}

		// Reads as (night-related key and incoming background alpha below 1) or solLuna animation
		// playing, so day cycles fade only while the animation plays.
		if((((transicion == "tarde_noche") || (transicion == "noche_amancer"))) && backGroundSecundario.color.a < 1 || ((Animation)solLuna.GetComponent(typeof(Animation))).isPlaying) {
			// At 60 frames per second the step after n frames is n × 0.01 / 60, so the summed
			// alpha reaches 1 after about 110 frames, near 1.8 seconds.
			deltaTransicion += Time.deltaTime*(0.01f);
			setearAlfa(nube, nube.color.a - deltaTransicion);

			setearAlfa(backGroundSecundario, backGroundSecundario.color.a + deltaTransicion);
			setearAlfa(nubeSecundario, nubeSecundario.color.a + deltaTransicion);
			setearAlfa(solLunaSecundario, solLunaSecundario.color.a + deltaTransicion);

			if(busquePlataformas) {
				if(transicion == "tarde_noche")
					oscurecerPlataformas();
				else
					aclararPlataformas();
			}
		} else {
			// Ends the cycle by hiding the primary layer; the secondary layer keeps showing the
			// new phase until the next cycle resets both.
			setearColor();
			transicion = "terminada";
			backGround.active = false;
			nube.active = false;
		}
	}

	public void  aclararPlataformas ()
	{
		// Raises the tint from 167 to 255 at 105 per second, about 0.84 seconds, clamped at 255.
		valorColor += 105*Time.deltaTime;

		if(valorColor > 255) {
			valorColor = 255;
		}

		// Skips destroyed entries and objects without a tk2dSprite; the three-argument Color gives
		// alpha 1.
		foreach(GameObject g in plataformas) {
			if(g != null && g.GetComponent(typeof(tk2dSprite)) != null) {
				((tk2dSprite)g.GetComponent(typeof(tk2dSprite))).color = new Color(valorColor/255, valorColor/255, valorColor/255);
			}
		}

		((tk2dSprite)pasto.GetComponent(typeof(tk2dSprite))).color = new Color(valorColor/255, valorColor/255, valorColor/255);
		((tk2dSprite)pastoFrente.GetComponent(typeof(tk2dSprite))).color = new Color(valorColor/255, valorColor/255, valorColor/255);
	}

	public void  oscurecerPlataformas ()
	{
		// Lowers the tint from 255 to COLOR_PLAT_NOCHE at 105 per second and holds it there.
		valorColor -= 105*Time.deltaTime;

		if(valorColor < COLOR_PLAT_NOCHE) {
			valorColor = COLOR_PLAT_NOCHE;
		}
		
		foreach(GameObject g in plataformas) {
			if(g != null && g.GetComponent(typeof(tk2dSprite)) != null) {
				((tk2dSprite)g.GetComponent(typeof(tk2dSprite))).color = new Color(valorColor/255, valorColor/255, valorColor/255);
			}
		}

		((tk2dSprite)pasto.GetComponent(typeof(tk2dSprite))).color = new Color(valorColor/255, valorColor/255, valorColor/255);
		((tk2dSprite)pastoFrente.GetComponent(typeof(tk2dSprite))).color = new Color(valorColor/255, valorColor/255, valorColor/255);
	}
}
