/*
 * Runs the player character in a Unity runner. Start loads lives and timers and loops an intro
 * animation; a chain of tk2d AnimationCompleted callbacks then leads into play and later through
 * the falling and recovery sequences. Each frame, Update applies gravity to vYSpeed, takes jump
 * input (at most two jumps per landing), moves the player, places the camera, grass and buttons,
 * and checks for falls. OnTriggerEnter handles landings, pickups and hazards by the name of the
 * collider. The whole class shares one set of flags: estado, tipo, nubeOReset and the
 * quedarseQuieto fields decide which movement and camera branch runs. A platform counter,
 * cantPlataforma, times how long the effects last.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class criki : MonoBehaviour
{

	/// <summary>
	/// While true, Update takes gravity off vYSpeed each frame. Touching a platform in
	/// OnTriggerStay or OnTriggerEnter clears it; a jump, OnTriggerExit from a platform and several
	/// hazards set it again.
	/// </summary>
	private bool hayGravedad = true;
	
	public float gravity;
	public float vYSpeed;
	public GameObject tkCamera; 
	public GameObject tkCameraBackGround;
	public GameObject objetosAMover;
	public GameObject pastoOBJ;
	public GameObject pastoOBJFrente;
	public GameObject fondoBlanco;
	public GameObject boton;
	public GameObject botonPause;
	public GameObject tablero;
	/// <summary>
	/// Jumps made since the last landing. Update accepts a jump only while this is below 2,
	/// OnTriggerEnter resets it to 0 on a platform, and the mariquita bounce sets it to 2 so no
	/// more jumps are possible until the next landing.
	/// </summary>
	private int cantJump = 0;
	public GameObject tableroSonido;
	
	/// <summary>
	/// Start sets this from the "extraLifes" PlayerPrefs key, raised to at least
	/// variableGlobal.EXTRA_LIFES. detectorDeFalla increments it when the player has not moved.
	/// </summary>
	public int extraLife = 0;
	
	public tk2dTextMesh lifeText;

	private float DELTA_CAIDA = 250;
	public bool comenzar = true;
	public plataformaScheduler plataformaSchedulerJS;
	public sceneScheduler sceneSchedulerJS;
	private float timerNubePlataforma;
	private bool nubeOReset;
	private float timerNube;
	private bool posicionEstable;
	private GameObject nubeBase;
	private bool comenzarTimerFroze;
	private float timerFroze;
	private bool unaVezGuitarra = true;
	private float timerNubeGuitarra;
	private GameObject polvoNube;
	private bool estoyEnZonaPolicia;
	private bool salirZonaPolicia;
	private bool moverCamaraPolicia;
	/// <summary>
	/// tipo is compared against NUBE and RESET, but it also takes 0 (set in bajarNube) and
	/// CAMBIOPAIS (set on a platform whose name has both "Descanso" and "Pais"). Any value other
	/// than NUBE counts as ordinary running in the checks below.
	/// </summary>
	private readonly int NUBE = 1;
	private readonly int RESET = 2;
	private bool deboCrearHamburguesa;
	public bool pegoBajon;
	private bool comenzarTimerTerminoBajon;
	private bool comenzarTimerBichoColorado;
	public GameObject plataformaActualCriki;
	public int tipo;
	public bool isNight = true;
	public tk2dSpriteAnimator miAnimationTorso;
	public tk2dSpriteAnimator miAnimationPierna;
	public GameObject piernas;
	/// <summary>
	/// Multiplies the gravity step in Update. With gravity 10 at 60 fps, vYSpeed drops by 10 ×
	/// (1/60) × 61 ≈ 10.2 each frame.
	/// </summary>
	private float VEL_CTTE = 61;
	public bool poderActivado;
	public GameObject cuerpoCollider;
	public float plataformaDELTAX;
	public int cantPlatForCamera;
	/// <summary>
	/// Counts landings on a platform whose name differs from the current one, while one of the
	/// timed effects is active. Update ends each effect at fixed counts: 17 and 20 for
	/// comenzarTimerBichoColorado, 10 and 13 for comenzarTimerTerminoBajon, 12 and 15 for
	/// comenzarTimerAftercannabis. Every effect resets it to 0 when it starts, so the effects share
	/// one counter.
	/// </summary>
	private int cantPlataforma;
	/// <summary>
	/// Makes the first-threshold action of a timed effect run only once, even though cantPlataforma
	/// stays at that value over many frames.
	/// </summary>
	private bool unaVez = true;
	public bool comenzarTimerAftercannabis;
	private float targetY;
	private float timer;
	public int estado;
	private int estadoPrevio;
	private bool effectoFaso;
	private float timerFaso;
	public bool quedarseQuietoPorCaida;
	public bool quedarseQuietoEnX;
	public bool moverCamara = true;
	private bool pegoBichoColorado;
	public bool pegoBichoUnaVez;
	public bool tengoTermo;
	private bool puedoCambiarEstado;
	public GameObject tiroMate;
	private bool triggerHabilitado = true;
	private bool hongoOJucaHabilitado;
	private string animCambioGorro;
	private float timerGorro;
	private bool correGorro;
	private float timerPita;
	public GameObject saltoRastroFx;
	public string paisStrActualizado;
	/// <summary>
	/// Set from CAIDA, BURN or CARACOL when the run ends. Update's playNow sound sequence uses the
	/// same ints through tipoSonido: CAIDA, BURN, then PING2 after BURN, and ERUCTO.
	/// </summary>
	public int TIPO_MUERTE;
	private int CAIDA = 0;
	private int BURN = 1;
	public int CARACOL = 2;
	public int CAMBIOPAIS = 3;
	private int PING2 = 2;
	public int ERUCTO = 3;
	private bool fuegoHabilitado = true;
	private shaderScheduler shaderSchedulerJS;
	private float timerSalto;
	private bool saltoHabilitado = true;
	private bool dobleSalto;
	private bool dobleSaltoHabilitado;
	/// <summary>
	/// detectorDeFalla compares the position against these every 4 seconds. The start value of -400
	/// gives the first check a fixed point to compare against.
	/// </summary>
	private float posicionAnteriorX = -400;
	private float posicionAnteriorY = -400;
	private bool triggerPlataformaHabilitado = true;
	public int tipoSonido;
	private bool reviviCompraVida;
	private bool cambiePais;
	private float timerPais;
	private bool piseMariquita;
	public bool estoyEnCielo;
	private bool triggerCielo;
	public nubePlataformaScheduler nubePlataformaSchedulerJS;
	private bool caiPorRevivir;
	public int planta;
	public tk2dSpriteAnimator miAnimationPlanta;
	private float radioSet;
	private int paisEs;
	public bool saltoHabilitado2 = true;
	private int random;
	public AudioSource audioFx;
	public AudioSource audioSecundarioFx;
	public AudioSource audioTresFx;
	public AudioClip saltoGrilloFx;
	public AudioClip bananaFx;
	public AudioClip correGrilloFx;
	public AudioClip saltoGrilloHongoFx;
	public AudioClip bajonFx;
	public AudioClip agarreFasoFx;
	public AudioClip agarroPoderFx;
	public AudioClip bichoColoradoFx;
	public AudioClip aguaHirviendoFx;
	public AudioClip caidaPiedraFx;
	public AudioClip golpePiedraGrandeFx;
	public AudioClip resorteMariquitaFx;
	public AudioClip piedraGrandeFx;
	public AudioClip quemadoFx;
	public AudioClip ping1Fx;
	public AudioClip ping2Fx;
	public AudioClip caidaPisoFx;
	public AudioClip revivePuchoFx;
	public AudioClip jucaFx;
	public AudioClip eructoFx;
	public AudioClip mate4Fx;
	public AudioClip caballitoFx;
	public AudioClip caballitoRotoFx;
	public AudioClip persecucionMotoFx;
	public AudioClip persecucionMotoRotaFx;
	public AudioClip milicoFx;
	public AudioClip puffPlantaFx;
	public AudioClip caida1Fx;
	public AudioClip caida2Fx;
	public AudioClip caida5Fx;
	public AudioClip caida8Fx;
	public bool playNow;
	public float timerSonido;
	private bool animComboActivo;
	private float timerHumo;
	private float timerHumoEmitido;
	private bool humoEmitido;
	public ParticleSystem particleEmitterHumo;
	private bool pisadaHabilitada = true;
	private bool unaVezGradualBrownie;
	private bool unaVezPolvo;
	/// <summary>
	/// Saved in Start because terminarCieloVariables divides gravity by 10. OnTriggerEnter restores
	/// it when triggerCielo is handled.
	/// </summary>
	private float gravityOriginal;
	private bool cambieGorro;
	private float DELTAYCAMARA;
	private float PAUSEX;
	private float PAUSEY;
	
	public IEnumerator Start()
	{
		// This must run before anything can change gravity, or the restore would bring back a
		// reduced value.
		gravityOriginal = gravity;
		
		PlayerPrefs.SetInt("juegaUnaVez",1);
		
		// A stored value is kept only if it is not below the minimum. For example, a stored 1 with
		// EXTRA_LIFES at 3 starts the run with 3 lives, while a stored 5 keeps 5.
		if (PlayerPrefs.HasKey("extraLifes"))
		{
			int extra = PlayerPrefs.GetInt("extraLifes");
			if (extra < variableGlobal.EXTRA_LIFES)
				extra = variableGlobal.EXTRA_LIFES;
			extraLife = extra;
		}
		else
			extraLife = variableGlobal.EXTRA_LIFES;
			
		Debug.Log("comienzo el juego con "+extraLife);
		
		timerNube = Time.time;
		timer = Time.time;
		
		// Starts the intro loop. sebaMate and tomaMate each register the other as the completion
		// callback, so the two clips alternate until tirarMate registers a different callback.
		miAnimationTorso.Play("inicioTomaMate");
		miAnimationTorso.AnimationCompleted = (animator, clip) => sebaMate();
		
		saltoRastroFx.active = false;
		
		paisStrActualizado = "HOLANDA";
		shaderSchedulerJS = GameObject.Find("shaderScheduler").GetComponent<shaderScheduler>();
		variableGlobal.COEF = variableGlobal.COEF_INI;
		
		sceneSchedulerJS.restablecerValoresDELTASPEED();
		sceneSchedulerJS.restablecerValoresDELTASALTO();

		lifeText.text = extraLife+"x";
		lifeText.Commit();
		
		PlayerPrefs.SetInt("partida", 0); //si es 0 es la primera vez que se juega
		
		PlayerPrefs.SetFloat("timeStart",Time.time);
		// Everything below runs 0.2 seconds later. Until then Update sees DELTAYCAMARA, PAUSEX and
		// PAUSEY at 0.
		yield return new WaitForSeconds(0.2f);
	
		if (PlayerPrefs.GetInt("fx") == 1)
			audioSecundarioFx.PlayOneShot(mate4Fx);

		// Smoke emission begins off; emitirHumo and cancelarEmisionHumo turn it on and off on a
		// timer in Update.
		particleEmitterHumo.enableEmission = false;

		// Fixed offsets Update uses to place the camera above the player and the pause button
		// relative to the camera.
		DELTAYCAMARA = 50;
		PAUSEX = 207;
		PAUSEY = 366;

		Debug.Log(" Application.targetFrameRate"+Application.targetFrameRate);
	}
	
	/// <summary>
	/// One half of the intro loop. It plays the inicioSebaMate clip and hands over to tomaMate when
	/// the clip ends.
	/// </summary>
	public void sebaMate()
	{
		miAnimationTorso.Play("inicioSebaMate");
		miAnimationTorso.AnimationCompleted = (animator, clip) => tomaMate();
	}
	
	/// <summary>
	/// The other half of the intro loop. It plays the clip, plays the mate4Fx sound when the "fx"
	/// preference is 1, and hands back to sebaMate.
	/// </summary>
	public void tomaMate()
	{
		miAnimationTorso.Play("inicioTomaMate");
		
		if (PlayerPrefs.GetInt("fx") == 1)
			audioSecundarioFx.PlayOneShot(mate4Fx);
		
		miAnimationTorso.AnimationCompleted = (animator, clip) => sebaMate();
	}
	
	/// <summary>
	/// Breaks the intro loop by replacing the completion callback. After inicioCorre finishes,
	/// comenzarJuego starts play.
	/// </summary>
	public void tirarMate()
	{
		piernas.active = false;
		
		miAnimationTorso.Play("inicioCorre");
		miAnimationTorso.AnimationCompleted = (animator, clip) => comenzarJuego();
	}
	
	/// <summary>
	/// Puts the player at the fixed start position and shows the legs again. It spawns the tiroMate
	/// object, which destroys itself when its mateVuela clip completes, and plays uruguaySacaGorro,
	/// which switches to NORMAL state when done. Resetting timerDetectorFalla and timerHumo here
	/// makes the stall check and the smoke interval count from the start of play.
	/// </summary>
	public void comenzarJuego()
	{
		transform.position = new Vector3(-218, -52, -1);
		
		piernas.active = true;
		
		piernas.transform.localPosition = new Vector3(0, 0, piernas.transform.localPosition.z);

		tiroMate = (GameObject)Instantiate(Resources.Load("tiroMate"));
		tiroMate.GetComponent<tk2dSpriteAnimator>().Play("mateVuela") ;
		tiroMate.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = (animator, clip) => destruirTiroMate();
		
		miAnimationTorso.Play("uruguaySacaGorro");
		miAnimationTorso.AnimationCompleted = (animator, clip) => cambiarEstadoANormal();
		
		miAnimationPierna.Play("correPierna");
		
		comenzar = true;
		timerDetectorFalla = Time.time;
		timerHumo = Time.time;
	}
	
	public void destruirTiroMate()
	{
		Destroy(tiroMate);
	}
	
	private RaycastHit hit;
	private Ray ray;
	
	/// <summary>
	/// Casts a ray from tkCamera's Camera through the click or touch point, up to 100 units. A hit
	/// on an object whose name contains "jumpButton" sets apreteBoton, which Update treats the same
	/// as holding Space or UpArrow. Update clears the flag after a jump and on every frame in which
	/// dobleSaltoHabilitado is false.
	/// </summary>
	public void detectarBoton()
	{
		//esta funcion la hice para evitar bugs en el iphone
		if (Input.GetMouseButtonDown(0))
		{
			ray = tkCamera.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit, 100) && hit.transform.gameObject != null)
			{
				if (hit.transform.gameObject.name.Contains("jumpButton"))
				{
					apreteBoton = true;
				}
			}
		}
	}
	
	private bool apreteBoton = false;
	
	/// <summary>
	/// Update has three parts. While comenzar is true it runs input, movement, the timed effects
	/// and the animation timers; then, always, it places the camera and UI; then it checks for
	/// falls, staggered sounds and the termo sound.
	/// </summary>
	public void Update () 
	{
		if (comenzar)
		{
			
		  	detectarBoton();
		  	detectorDeFalla();

			// vYSpeed is integrated into position further down, in whichever movement branch runs.
			if (hayGravedad)
	   			vYSpeed -= gravity * Time.deltaTime * VEL_CTTE; 

			if (Input.GetKey(KeyCode.UpArrow) || apreteBoton || Input.GetKey(KeyCode.Space))
			{
				if (cantJump < 2)
				{
					// The jump is refused while falling (CAIDA), while saltoHabilitado is false,
					// and within 0.2 seconds of the last jump. For example, timerSalto 10.0 at
					// time 10.15 blocks it. Landing sets timerSalto to 0, so this cooldown never
					// blocks the first jump after a landing.
					if (estado != variableGlobal.CAIDA && saltoHabilitado  && !(Time.time - timerSalto <= 0.2f))
					{
						// saltoHabilitado2 is cleared by hazards and "Final" platforms.
						// nubeJumpPolvo blocks jumps in NUBE mode once polvoNube is gone, and
						// ejecutaAnimacionEspecial blocks them during slip, burn and similar
						// clips.
						if ( saltoHabilitado2 && nubeJumpPolvo() && !ejecutaAnimacionEspecial())
						{
							
							timerSalto = Time.time;

							cantJump++;

							// The first jump sets vYSpeed to JUMPSPEED. The jump sound plays only
							// if audioFx is idle, and uses the hongo variant in HONGO state. The
							// jump clip is chosen from estado.
							if (cantJump == 1)
							{
								 
									vYSpeed = variableGlobal.JUMPSPEED;
									
									if (PlayerPrefs.GetInt("fx") == 1)
            								{
            									if (!audioFx.isPlaying)
            									{
                									if (estado == variableGlobal.HONGO)
                									{
                										audioFx.clip = saltoGrilloHongoFx;
                									}
                									else
                									{	
														audioFx.clip = saltoGrilloFx;
                									}
											
                									audioFx.Play();
                								}
                								
            								}
									
									ejecutarAnimacionSaltoEstado();
									apreteBoton = false;
	
									hayGravedad = true;
									piernas.active = false;
									
							}
							else 
							{
									
									// The second jump needs dobleSaltoHabilitado, which is set by
									// landing on a platform whose name contains "dobleSalto" and
									// cleared on special platforms. It uses that permission up and
									// marks dobleSalto so the next landing recomputes
									// plataformaDELTAX.
									if (dobleSaltoHabilitado)
									{
										dobleSaltoHabilitado = false;
										vYSpeed = variableGlobal.JUMPSPEED;
										
										dobleSalto = true;
										
										if (PlayerPrefs.GetInt("fx") == 1)
            									{
            										if (!audioFx.isPlaying)
            										{
                									if (estado == variableGlobal.HONGO)
                									{
                										audioFx.clip = saltoGrilloHongoFx;
                									}
                									else
                									{	
														audioFx.clip = saltoGrilloFx;
                									}
                									
                										audioFx.Play();
                									}
            									}
            									
            									saltoHabilitado = false;
												ejecutarAnimacionSaltoEstado();

									apreteBoton = false;
									hayGravedad = true;
									piernas.active = false;
										
									}
									
							}
						}
						
					}
				
				}
			}
			
			//tengo un bug que me quedo el boton seteado en true
			if (!dobleSaltoHabilitado)
				apreteBoton = false;
			
			// Exactly one movement mode runs per frame, in priority order: fully held, vertical
			// only (quedarseQuietoEnX), the FASO pause, normal or NUBE running, cloud/reset
			// resolution, and plain vertical motion while comenzarTimerFroze is set.
			if (quedarseQuietoPorCaida)
			{
				//no me dejo destruidoInicio dentro de quedarse quieto
				
			}
			else if (quedarseQuietoEnX)
			{
				transform.position = new Vector3(transform.position.x, transform.position.y +(vYSpeed * Time.deltaTime), transform.position.z);
				
			}
			else if (effectoFaso && hayGravedad == true)
			{
				// For 0.9 seconds after entering FASO the player does not move at all. After that
				// the flag clears and normal movement resumes.
				if ((Time.time - timerFaso) <= 0.9f)
				{
				}
				else
					effectoFaso = false;
			}
			else if (!nubeOReset)
			{
				
				// NUBE mode moves forward but cancels vertical speed, unless the player is already
				// falling faster than 500 units per second. It then calls resolverNubeOReset,
				// which takes over once nubeOReset is set.
				if (tipo == NUBE)
				{
					transform.position = new Vector3(transform.position.x + variableGlobal.VXSPEED * Time.deltaTime, transform.position.y, transform.position.z);
					if (vYSpeed < - 500)
					{
						
					}
					else
						vYSpeed = 0;
						
					resolverNubeOReset();

				}
				else
				{
					// plataformaDELTAX grows by the same horizontal distance, except on Descanso,
					// Gigante or Banana platforms. The camera height is √3/3 × plataformaDELTAX,
					// so the camera climbs along a 30° slope: 300 units of forward travel raise it
					// by about 173.
					transform.position = new Vector3(transform.position.x + variableGlobal.VXSPEED * Time.deltaTime, transform.position.y, transform.position.z);
					
					if (plataformaActualCriki != null && !plataformaActualCriki.name.Contains("Descanso") && 
					!plataformaActualCriki.name.Contains("Gigante") && !plataformaActualCriki.name.Contains("Banana"))
					plataformaDELTAX +=  variableGlobal.VXSPEED * Time.deltaTime ;

				}
				
				// Vertical speed is applied after the horizontal step, in both the NUBE and the
				// normal case.
				transform.position = new Vector3(transform.position.x, transform.position.y +(vYSpeed * Time.deltaTime), transform.position.z);
				
			}
			else if (!comenzarTimerFroze)
			{
				// nubeOReset is set but the post-cloud hop has not started, so resolverNubeOReset
				// steers the player: either the cloud flight or the move after revive.
				resolverNubeOReset();
			}
			else
				transform.position = new Vector3(transform.position.x, transform.position.y +(vYSpeed * Time.deltaTime), transform.position.z);
			
			// A one-frame trigger set by impactoBicho. It slows the scene to 0.7, sets
			// COUNT_METROS, freezes the board, lowers the pitch and starts counting platforms from
			// 0.
			if (pegoBichoColorado)
			{	
				
				pegoBichoColorado = false;
				sceneSchedulerJS.cambioVelocidad(0.7f);
				variableGlobal.COUNT_METROS = 8;
				
				sceneSchedulerJS.freezarTablero(true);
				
				comenzarTimerBichoColorado = true;
				
				cantPlataforma = 0;
				unaVez = true;
				
				audioFx.pitch = 0.8f;
				sceneSchedulerJS.cambiarPitchMethod(0.8f); 				
			}
			
			if (comenzarTimerBichoColorado == true)
			{
				// At 17 new platforms, jump deltas are restored once and the next platforms are
				// swapped. At 20 everything is restored: NORMAL state, speed, board, pitch and
				// zone creation.
				if (cantPlataforma == 17)
				{
					if (unaVez)
					{

						sceneSchedulerJS.restablecerValoresDELTASALTO();
					
				    	plataformaSchedulerJS.eliminarYCambiarPlataformas3mas(plataformaActualCriki);

						unaVez = false;
					}
				}
				else if (cantPlataforma == 20)
				{
				
					comenzarTimerBichoColorado = false;
					plataformaSchedulerJS.huboCreacionPremio = false;
					cantPlataforma = 0;
					
					estadoPrevio = variableGlobal.NORMAL;
						cambiarEstado(variableGlobal.NORMAL);
					
					//velocidad
					sceneSchedulerJS.restablecerValoresDELTASPEED();
					sceneSchedulerJS.freezarTablero(false);
					
					audioFx.pitch = 1;
					sceneSchedulerJS.cambiarPitchMethod(1); 
					plataformaSchedulerJS.huboZonaEspecial = false;
					
					plataformaSchedulerJS.eliminarCreacionDeZonas();
				
				}
			}
			
			
			// Waits until the player is on a platform (hayGravedad false) before slowing the scene
			// and swapping platforms. pegoBajonMethod sets pegoBajon in mid-air, so the swap
			// happens on landing.
			if (pegoBajon && hayGravedad == false)
			{
				pegoBajon = false;
				particleEmitterHumo.gameObject.active = false;

				sceneSchedulerJS.cambioXSpeed(0.7f);
				
				variableGlobal.COUNT_METROS = 8;
				sceneSchedulerJS.freezarTablero(true);
				
				plataformaSchedulerJS.eliminarYCambiarPlataformas(plataformaActualCriki);
				plataformaSchedulerJS.tipoPlat = "huboGigante";
				cambioColorPlat(true);
				
				comenzarTimerTerminoBajon = true;
				unaVez = true;
				cantPlataforma = 0;
				
			}
			
			// After 10 new platforms the platforms and the hamburguesa are reset once; after 13
			// the state, speed, shader and pitch are restored and the timer ends.
			if (comenzarTimerTerminoBajon == true)
			{
				if (cantPlataforma == 10)
				{
					if (unaVez)
					{
						Debug.Log("restableciendo plat 10");
						restablecerDeBajon10();
					}
				}
				else if (cantPlataforma == 13)
				{
					Debug.Log("restableciendo plat 13");

					restablecerDeBajon13();

				}
			}
			
			// The same two-step ending for the FASO effect, at 12 and 15 platforms.
			if (comenzarTimerAftercannabis == true)
			{
				if (cantPlataforma == 12)
				{
					if (unaVez)
					{
						hachis12();
				
					}
				}
				else if (cantPlataforma == 15)
				{
					hachis15();
				}
			}
			
			// correConGorro starts this timer. The SacaGorro clip plays after 3 seconds when COEF
			// is below 1.2 and after 4 seconds otherwise; for example, COEF 1.0 waits 3 seconds.
			// It does not run in ANGELITO state.
			if (correGorro)
			{
				int time;
				
				if (variableGlobal.COEF < 1.2f)
					time = 3;
				else
					time = 4;
				
				if (Time.time - timerGorro> time && estado != variableGlobal.ANGELITO)
				{
				
					miAnimationTorso.Play(animCambioGorro+"SacaGorro");
					miAnimationTorso.AnimationCompleted = (animator, clip) => cambiarEstadoANormal();
					correGorro = false;
				}
				
			}
			
			
			// While plain correTorso is showing, the pita clip plays every 2 seconds and then
			// hands back to correTorso.
			if (miAnimationTorso.CurrentClip.name == "correTorso")
			{
				if (Time.time - timerPita > 2) //2 segundo por lo compute, 1.5
				{
					timerPita = Time.time;
					miAnimationTorso.Play("pita");
					miAnimationTorso.AnimationCompleted = (animator, clip) => correTorsoClip();
					
				}
			}
				
			if (miAnimationTorso.CurrentClip.name == "correTorso")
			{
				// Smoke turns on 8 seconds after it last stopped and off after 4 seconds of
				// emission, except in JUCA state. Both checks run only while correTorso is the
				// current clip.
				if (Time.time - timerHumo > 8 && !humoEmitido)
				{
					emitirHumo();
				}
				
				if (humoEmitido && Time.time - timerHumoEmitido > 4 && estado != variableGlobal.JUCA)
				{
					cancelarEmisionHumo();
				}
			}
				
		}

		//camara
		if (tipo == NUBE && moverCamara)
		{
			// Camera placement is a priority chain. In NUBE mode the camera follows the player
			// directly, 150 ahead and DELTAYCAMARA above, instead of following the slope.
			tkCamera.transform.position = new Vector3(transform.position.x  + 150, transform.position.y + DELTAYCAMARA, tkCamera.transform.position.z);

		}
		//PERSECUCION A MOTO------------------------
		else if (moverCamaraPolicia)
		{
			// The first Policia phase. The camera slides back 50 units per second until it is 110
			// units behind the player, then locks there.
			if (tkCamera.transform.position.x > transform.position.x - 110 )
			{
				
				tkCamera.transform.position = new Vector3(tkCamera.transform.position.x - 50 * Time.deltaTime, tkCamera.transform.position.y, tkCamera.transform.position.z);
			}
			else
			{
				estoyEnZonaPolicia = true;
				moverCamaraPolicia = false;
			}
			
		}
		else if (estoyEnZonaPolicia)
		{
			// While locked, the camera stays 110 behind the player and keeps the slope height. It
			// unlocks once the player passes the current platform's x + SIZEDESCANSO/2 − 850.
			tkCamera.transform.position = new Vector3(transform.position.x - 110, tkCamera.transform.position.y, tkCamera.transform.position.z);

			if (plataformaActualCriki != null)
			{
				if (transform.position.x > plataformaActualCriki.transform.position.x + variableGlobal.SIZEDESCANSO / 2 - 850)
				{
					salirZonaPolicia = true;
					estoyEnZonaPolicia = false;
				}
			}
			
			tkCamera.transform.position = new Vector3(tkCamera.transform.position.x, Mathf.Sqrt(3)/3* (plataformaDELTAX) + DELTAYCAMARA, tkCamera.transform.position.z);
		}
		else if (salirZonaPolicia)
		{
			// The camera catches up at 500 units per second until it is 150 ahead of the player
			// again, then normal following resumes.
			if (tkCamera.transform.position.x < transform.position.x + 150 )
			{
				
				tkCamera.transform.position = new Vector3(tkCamera.transform.position.x + 500 * Time.deltaTime, tkCamera.transform.position.y, tkCamera.transform.position.z);
					
			}
			else
				salirZonaPolicia = false;

			tkCamera.transform.position = new Vector3(tkCamera.transform.position.x, Mathf.Sqrt(3)/3* (plataformaDELTAX) + DELTAYCAMARA, tkCamera.transform.position.z);
		}
		//----------AVIONCITO------
		else if (estoyEnCielo)
		{
			
			// While estoyEnCielo is set, only x follows the player and the camera height is left
			// as it is.
			tkCamera.transform.position = new Vector3(transform.position.x  + 150, tkCamera.transform.position.y, tkCamera.transform.position.z);

		}
		else if (!nubeOReset && moverCamara)
		{
			// Normal running: x leads the player by 150 and y follows the slope. When nubeOReset
			// is set (revive or cloud), only x follows.
			tkCamera.transform.position = new Vector3(transform.position.x + 150, Mathf.Sqrt(3)/3* (plataformaDELTAX) + DELTAYCAMARA, tkCamera.transform.position.z);

		}
		else if (moverCamara)
		{
			tkCamera.transform.position = new Vector3(transform.position.x + 150, tkCamera.transform.position.y, tkCamera.transform.position.z);
		}
		
		// The jump and pause buttons and the body collider are moved every frame, including while
		// comenzar is false, so they stay fixed relative to the camera.
		boton.transform.position = new Vector3(tkCamera.transform.position.x, tkCamera.transform.position.y - 338, boton.transform.position.z);
		
		botonPause.transform.position = new Vector3(tkCamera.transform.position.x +PAUSEX, tkCamera.transform.position.y - PAUSEY, botonPause.transform.position.z);
		
		cuerpoCollider.transform.position = new Vector3(transform.position.x, transform.position.y, cuerpoCollider.transform.position.z);
		
		// The grass follows the camera except during RESET recovery, the FASO pause, a frozen
		// camera or the post-cloud hop.
		if (!nubeOReset || tipo != RESET)
			if (!effectoFaso && moverCamara && !comenzarTimerFroze)
				camaraAjustePastos();
		
		//cambio de plataforma para que no te toque mientras no se ven las pantallas
		
		if (!quedarseQuietoPorCaida)
		{
			// Dropping more than 300 units below the camera ends the run. NUBE mode never dies; it
			// sets nubeOReset so resolverNubeOReset brings the player back.
			if (transform.position.y < tkCamera.transform.position.y - 300)
			{	
				if (estado != variableGlobal.CAIDA)
				{
					// estoy viendo si es que estoy en el cielo y se me cae el criki, que explote, despues ya no entran en el if que esta mas abajo
					if (estoyEnCielo)
					{
						// With estoyEnCielo set, a drop above y −2000 ends that mode with the
						// descent animation. Below that it is treated like a normal fall.
						if (transform.position.y >= -2000)
						{
							terminarCieloVariables(true);
							terminarCielo(true);
						}
						else
						{
							
							if (tipo != NUBE)
								morir(true);
							else
								nubeOReset = true;
						}
				
					}
					else
					{
						if (tipo != NUBE)
							morir(true);
						else
							nubeOReset = true;
				
					}
				}
				
			}
		}
		
		// An absolute floor at y −1000 catches falls that the camera-relative check misses, for
		// example while the camera is frozen. It is skipped while estoyEnCielo is set.
		if (transform.position.y < -1000)
		{
			if (estado != variableGlobal.CAIDA)
			{
				if (!estoyEnCielo)
				{
					if (tipo != NUBE)
						morir(true);
					else
						nubeOReset = true;
				}
			}
		}
		
		//para separar un poco la cambiada de pais
		if (cambiePais == true)
		{
			// Once a Pais Descanso platform has triggered a change, cambiePais blocks another one
			// for 40 seconds.
			if (Time.time - timerPais > 40)
			{
				cambiePais = false;
			}
		}
		
		// Plays sounds after a delay without coroutines. CAIDA plays revivePuchoFx 1.3 seconds
		// after the timer. BURN plays ping1 after 1.5 seconds, restarts the timer and moves to
		// PING2, which plays ping2 0.3 seconds later. ERUCTO plays after 1 second.
		if (playNow)
		{
			if (tipoSonido == CAIDA)
			{
				if (Time.time - timerSonido > 1.3f)
				{
					audioSecundarioFx.PlayOneShot(revivePuchoFx);
					playNow = false;
				}
			}
			else if (tipoSonido == BURN)
			{
				if (Time.time - timerSonido > 1.5f)
				{
					audioSecundarioFx.PlayOneShot(ping1Fx);
					timerSonido = Time.time;
					
					tipoSonido = PING2;
					
				}
			}
			else if (tipoSonido == PING2)
			{
				if (Time.time - timerSonido > 0.3f)
				{
					audioSecundarioFx.PlayOneShot(ping2Fx);
					
					playNow = false;
					
				}
			}
			else if (tipoSonido == ERUCTO)
			{
				if (Time.time - timerSonido > 1)
				{
					audioSecundarioFx.PlayOneShot(eructoFx);
					
					playNow = false;
					
				}
			}
		}
		
		// While tengoTermo is set, the mate sound repeats every 1.5 seconds on the third audio
		// source.
		if (tengoTermo && PlayerPrefs.GetInt("fx") == 1 )
		{
			if (Time.time - timerTermo > 1.5f)
			{
				timerTermo = Time.time;
				audioTresFx.PlayOneShot(mate4Fx);
			}
		}
		
	}
	

	private int cont = 0;
	
	/// <summary>
	/// The first step of ending the FASO effect. It restores jump deltas and swaps the next
	/// platforms when a current platform exists. Clearing unaVez keeps Update from calling it again
	/// while the count stays at 12.
	/// </summary>
	public void hachis12()
	{
		sceneSchedulerJS.restablecerValoresDELTASALTO();
		unaVez = false;
		
		if (plataformaActualCriki != null)
			plataformaSchedulerJS.eliminarYCambiarPlataformas3mas(plataformaActualCriki);
	}
	
	/// <summary>
	/// The second step. It stops the timer, resets the shared counter, and restores speed, leaves,
	/// prize creation and pitch.
	/// </summary>
	public void hachis15()
	{
		comenzarTimerAftercannabis = false;
		cantPlataforma = 0;
		
		sceneSchedulerJS.restablecerValoresDELTASPEED();
		sceneSchedulerJS.terminar10HojaCannabis();
		plataformaSchedulerJS.huboCreacionPremio = false;
		
		audioFx.pitch = 1;
		sceneSchedulerJS.cambiarPitchMethod(1); 
	}
	
	/// <summary>
	/// The second step of ending the bajon effect. Setting estadoPrevio to NORMAL first keeps later
	/// recovery, such as afterCaeEnPlataforma, from bringing back BAJON. It reactivates the
	/// particleEmitterHumo object that Update turned off when the effect started.
	/// </summary>
	public void restablecerDeBajon13()
	{
		comenzarTimerTerminoBajon = false;
		cantPlataforma = 0;
		
		estadoPrevio = variableGlobal.NORMAL;
		cambiarEstado(variableGlobal.NORMAL);
		
		//velocidad
		sceneSchedulerJS.restablecerValoresDELTASPEED();
		sceneSchedulerJS.freezarTablero(false);
		
		plataformaSchedulerJS.huboCreacionPremio = false;
		shaderSchedulerJS.hayBajon = false;
		shaderSchedulerJS.restablecer();
		
		audioFx.pitch = 1;
		sceneSchedulerJS.cambiarPitchMethod(1); 
		particleEmitterHumo.gameObject.active = true;
		
	}
	
	/// <summary>
	/// The first step. It restores jump deltas, swaps platforms and destroys the spawned
	/// hamburguesa clone, found by name, if there is one. eliminarPowerUps and the Pais landing
	/// call both steps back to back.
	/// </summary>
	public void restablecerDeBajon10()
	{
		sceneSchedulerJS.restablecerValoresDELTASALTO();
		
		plataformaSchedulerJS.eliminarYCambiarPlataformas(plataformaActualCriki);
		
		unaVez = false;
		
		//termino hamburguesa
		GameObject hamburguesa = GameObject.Find("hamburguesa(Clone)");
		
		if (hamburguesa != null)
			Destroy(hamburguesa);
	}
	
	
	/// <summary>
	/// The flag and timer always change, but emission is switched only when the emitter's object is
	/// active. This lets effects that turn the object off keep the timing cycle going.
	/// </summary>
	public void emitirHumo()
	{
		humoEmitido = true;
		timerHumoEmitido = Time.time;
		if (particleEmitterHumo.gameObject.active)
			particleEmitterHumo.enableEmission = true;
	
	}
	
	/// <summary>
	/// Restarts the 8-second wait in Update before the next emission.
	/// </summary>
	public void cancelarEmisionHumo()
	{
		humoEmitido = false;
		
		timerHumo = Time.time;
		if (particleEmitterHumo.gameObject.active)
			particleEmitterHumo.enableEmission = false;
	}
	
	
	/// <summary>
	/// Jumping is refused while any of these torso clips is playing, so slip, burn and transition
	/// animations cannot be cut off by a jump.
	/// </summary>
	public bool ejecutaAnimacionEspecial()
	{
		return miAnimationTorso.IsPlaying("correFaso") || miAnimationTorso.IsPlaying("correFaso2") || 
		miAnimationTorso.IsPlaying("tropezon") || miAnimationTorso.IsPlaying("burn") || miAnimationTorso.IsPlaying("angelitoBaja") || 
		miAnimationTorso.IsPlaying("angelitoANormal") || miAnimationTorso.IsPlaying("caracolPasto") || miAnimationTorso.IsPlaying("caracolViruta");
	}
	
	/// <summary>
	/// Every 4 seconds the position is compared with the sample taken 4 seconds earlier. An exact
	/// match on both axes counts as a stall: extraLife goes up by one and detectarGameOver is
	/// called. The sample is updated on every check.
	/// </summary>
	public void detectorDeFalla()
	{
		if (Time.time - timerDetectorFalla > 4)
		{
			timerDetectorFalla = Time.time;
			if (transform.position.x == posicionAnteriorX && transform.position.y == posicionAnteriorY )
			{
				extraLife++;
 			 	detectarGameOver();
			}
			
			posicionAnteriorX = transform.position.x;
			posicionAnteriorY = transform.position.y;
		}
	}
	
	private float timerTermo;
	/// <summary>
	/// In NUBE mode a jump needs polvoNube to still exist. It is spawned in comenzarNube and
	/// destroyed when the cloud flight starts, so jumps are possible only before take-off.
	/// </summary>
	public bool nubeJumpPolvo()
	{
		return (tipo == NUBE) ? polvoNube != null : true;

	}
	
	public void correTorsoClip()
	{
		miAnimationTorso.Play("correTorso");
	}
	
	/// <summary>
	/// Needs plataformaActualCriki to be set. Names are checked in the order Banana, Gigante,
	/// Descanso; other names give an empty string.
	/// </summary>
	public string hallarTipoPlataforma ()
	{
		string plat = plataformaActualCriki.name;
		
		if (plat.Contains("Banana"))
			return"huboBanana";
		else if (plat.Contains("Gigante"))
			return"huboGigante";
		else if (plat.Contains("Descanso"))
			return"huboDescanso";
		else
			return "";
	}
	
	/// <summary>
	/// Replaces the torso's animation library with the "angelito" resource and plays
	/// transformacion, which stops on its last frame. finalizarCielo loads the "criki" library
	/// back.
	/// </summary>
	public void transformarParaCielo()
	{
		miAnimationTorso.Stop();
		miAnimationPierna.Stop();
		
		tk2dSpriteAnimation newAnim = Resources.Load("angelito", typeof(tk2dSpriteAnimation)) as tk2dSpriteAnimation;
		miAnimationTorso.Library = newAnim;
		miAnimationTorso.Play("transformacion");
		piernas.active = false;
		miAnimationTorso.AnimationCompleted = (animator, clip) => pararAnimacion();
	}
	
	public void pararAnimacion()
	{
		miAnimationTorso.Stop();
	}
	
	/// <summary>
	/// Stops vertical motion, removes the planta child and divides gravity by 10, so 10 becomes 1
	/// for a slow descent. ejecutandoMuerte makes pasto triggers ignored, and quedarseQuietoEnX
	/// makes Update move the player only vertically. Landing with triggerCielo set restores gravity
	/// from gravityOriginal.
	/// </summary>
	public void terminarCieloVariables(bool ejecutarAnim)
	{
		vYSpeed = 0;
		
		Transform animacionPlanta = transform.Find("animacionPlanta(Clone)");
		if (animacionPlanta != null)
			Destroy(animacionPlanta.gameObject);
		
		gravity /= 10;
		ejecutandoMuerte = true;
		quedarseQuietoEnX = true;
		
		if (ejecutarAnim)
			miAnimationTorso.Play("angelitoBaja");
		
		piernas.active = false;
	}
	
	/// <summary>
	/// The two grass strips track the camera's x. They sit 390 units below the camera, with the
	/// front strip 3 units lower.
	/// </summary>
	public void camaraAjustePastos()
	{
		pastoOBJ.transform.position = new Vector3(tkCamera.transform.position.x, pastoOBJ.transform.position.y, pastoOBJ.transform.position.z);
		pastoOBJFrente.transform.position = new Vector3(tkCamera.transform.position.x, pastoOBJFrente.transform.position.y, pastoOBJFrente.transform.position.z);
		
		float deltaPasto = 390;
		
		pastoOBJ.transform.position = new Vector3(pastoOBJ.transform.position.x, tkCamera.transform.position.y - deltaPasto, pastoOBJ.transform.position.z);
		pastoOBJFrente.transform.position = new Vector3(pastoOBJFrente.transform.position.x, tkCamera.transform.position.y - deltaPasto - 3, pastoOBJFrente.transform.position.z);
	}
	
	/// <summary>
	/// Random.Range with ints excludes the upper bound, so randomAnim is 0 to 4. That gives jump2
	/// and jump3 one chance in five each and jump three in five.
	/// </summary>
	public string randomAnimSalto()
	{
		int randomAnim = Random.Range(0,5);
		if (randomAnim== 0)
			return "jump2";
		else  if (randomAnim== 1)
			return "jump3";
		else
			return "jump";
	}
	/// <summary>
	/// Picks the jump clip from estado. In ANGELITO state it also plays the plant's jump clip by
	/// size: planta 1 gives bebe_jump, 2 gives mediana_jump, and other non-zero values give
	/// grande_jump. After the jump clip, ejecutarAnimacionCorreEstado returns to the running clip
	/// for the current state.
	/// </summary>
	public void ejecutarAnimacionSaltoEstado()
	{
		string saltoString = null;
		
		if (estado == variableGlobal.HONGO)
		{
			saltoString = "jumpTe";
		}	
		else if (estado == variableGlobal.JUCA)
		{
			saltoString = "jumpJuca";
		}
		else if (estado == variableGlobal.BICHO_PIERNA_IZQ)
		{
			saltoString = "jumpBichoColorado1";
		}
		else if (estado == variableGlobal.BICHO_PIERNA_DER)
		{
			saltoString = "jumpBichoColorado2";
		}
		else if (estado == variableGlobal.BICHO_PIERNA_AMBOS)
		{
			saltoString = "jumpBichoColorado3";
		}
		else if (estado == variableGlobal.NORMAL)
		{
			saltoString = randomAnimSalto();
		}
		else if (estado ==variableGlobal.ANGELITO)
		{
			saltoString = "jump";
			string planSaltAnimString;
			
			if (planta != 0)
			{
				if (planta == 1)
				{
					planSaltAnimString = "bebe_jump";
				}
				else if (planta == 2)
				{
					planSaltAnimString = "mediana_jump";
				}
				else
				{
					planSaltAnimString = "grande_jump";
				}
				
				if (miAnimationPlanta != null)
					miAnimationPlanta.Play(planSaltAnimString);
			}
			
		}
		else if (estado == variableGlobal.HAMBURGUESA)
		{
			saltoString = randomAnimSalto();
		}
		else if (estado == variableGlobal.FASO)
		{
			saltoString =  randomAnimSalto();
		}
		else if (estado == variableGlobal.TERMO)
		{
			saltoString =  "jumpMate";
		}
		else if (estado == variableGlobal.BAJON)
		{
			saltoString =  "jumpBajon";
		}
		else if (estado == variableGlobal.ENNUBE)
		{
			saltoString = randomAnimSalto();
			piernas.active = false;
			cancelarEmisionHumo();
		}
		else if (estado == variableGlobal.TIRA_AGUA)
		{
		
		}
		
		if (comenzarTimerAftercannabis)
			this.GetComponent<tk2dSpriteAnimator>().ClipFps = variableGlobal.CLIP_RAPIDO_JUMP;
			
		// The hot-water clip from impactoBichoConTermo is never interrupted by a jump; the legs
		// stay visible instead.
		if (!miAnimationTorso.IsPlaying("correTomaMateAguaCaliente"))
		{
			miAnimationTorso.Play(saltoString);
			miAnimationTorso.AnimationCompleted = (animator, clip) => ejecutarAnimacionCorreEstado();
		}
		else
			piernas.active = true;
		
	}
	
	/// <summary>
	/// Picks the running clip and the legs setup for estado. In BAJON, HONGO and JUCA no clip plays
	/// when saltoHabilitado2 is false. Only FASO and CAIDA register a new completion callback;
	/// every other state keeps the callback set before.
	/// </summary>
	public void ejecutarAnimacionCorreEstado()
	{
		string CorreString = null;
		bool puedoCorre = true;
		
		if (estado == variableGlobal.BAJON)
		{
			if (saltoHabilitado2)
			{
				CorreString = "correBajon";
				animacionPiernasNormal();	
			}
			else
			{
				puedoCorre = false;
			}
		}
		else if (estado == variableGlobal.HONGO)
		{
			if (saltoHabilitado2)
			{
				CorreString = "correTe";
				animacionPiernasNormal();	
			}
			else
			{
				puedoCorre = false;
			}
			particleEmitterHumo.gameObject.active = false;
		}
		else if (estado == variableGlobal.JUCA)
		{
			if (saltoHabilitado2)
			{	
				CorreString = "correJuca";
				animacionPiernasNormal();
			}
			else
			{
				puedoCorre = false;
			}
		}
		else if (estado == variableGlobal.TERMO)
		{
			CorreString = "correTomaMate";
			animacionPiernasNormal();
		}
		else if (estado == variableGlobal.BICHO_PIERNA_IZQ)
		{
			CorreString = "correTorso";
			piernas.active = true;	
			miAnimationPierna.Play("correBichoPierna1");
		}
		else if (estado == variableGlobal.BICHO_PIERNA_DER)
		{
			CorreString = "correTorso";
			piernas.active = true;
			miAnimationPierna.Play("correBichoPierna2");
		}
		else if (estado == variableGlobal.BICHO_PIERNA_AMBOS)
		{
			CorreString = "correTorso";
			piernas.active = true;
			miAnimationPierna.Play("correBichoPierna3");
		}
		else if (estado ==variableGlobal.ANGELITO)
		{
			CorreString = "corre";
			animacionPiernasNormal();
			
		}
		else if (estado == variableGlobal.NORMAL)
		{
			CorreString = "correTorso";
			if (saltoHabilitado2)
				animacionPiernasNormal();
		}
		else if (estado == variableGlobal.HAMBURGUESA)
		{
			CorreString = "correHamburguesa";
			animacionPiernasNormal();
		}
		else if (estado == variableGlobal.FASO)
		{
			CorreString = "correFaso";
			piernas.active = false;
		}
		else if (estado == variableGlobal.ENNUBE)
		{
			CorreString = "effectoBrownie";
			piernas.active = false;
			cancelarEmisionHumo();
		}
		else if (estado == variableGlobal.CAIDA)
		{
			// CAIDA locks out state changes and pickups, brings the player forward to z −2 and
			// freezes the camera and the scene. It then starts the cae1 → cae2 → cae3 chain, which
			// ends in detectarGameOver.
			puedoCambiarEstado = false;
			triggerHabilitado = false;
			CorreString = "cae1";
			transform.position = new Vector3(transform.position.x, transform.position.y, -2);
			moverCamara = false;
			TIPO_MUERTE = CAIDA;
			particleEmitterHumo.gameObject.active = false;
			piernas.active = false;
			sceneSchedulerJS.paralizado = true;
		}
		
		if (puedoCorre)
       	        miAnimationTorso.Play(CorreString);
       	
       	if (estado == variableGlobal.FASO)
       	{
       		miAnimationTorso.AnimationCompleted = (animator, clip) => cambiarEstadoFasoANormal();
       	}
       	else if (estado == variableGlobal.CAIDA)
       	{
       		miAnimationTorso.AnimationCompleted = (animator, clip) => ejecutarCaida2();
       	}
		
		if (comenzarTimerAftercannabis)
			this.GetComponent<tk2dSpriteAnimator>().ClipFps = variableGlobal.CLIP_RAPIDO;
	}
	
	/// <summary>
	/// Clearing quedarseQuietoPorCaida lets Update move the player again during cae2; cae3 holds it
	/// again. The fall sounds play only while the sprite is fully visible (alpha exactly 1) and
	/// estoyEnCielo is false; the second sound is queued through playNow with tipoSonido CAIDA.
	/// </summary>
	public void ejecutarCaida2()
	{
		vYSpeed = 0;
		quedarseQuietoPorCaida = false;
		miAnimationTorso.Play("cae2");
		
		//sonido de caida

		if (PlayerPrefs.GetInt("fx") == 1)
		{
			if (this.GetComponent<tk2dSprite>().color.a == 1 && !estoyEnCielo)
			{
				audioSecundarioFx.PlayOneShot(caidaPisoFx);
				playNow = true;
				timerSonido = Time.time;
				tipoSonido = CAIDA;
			}
		}

        miAnimationTorso.AnimationCompleted = (animator, clip) => cae3();
	}
	
	/// <summary>
	/// Raises the player 125 units before the last fall clip and pins it in place until game-over
	/// handling runs.
	/// </summary>
	public void cae3()
	{
		transform.position = new Vector3(transform.position.x, transform.position.y + 125, transform.position.z);
		miAnimationTorso.Play("cae3");
		quedarseQuietoPorCaida = true;
		miAnimationTorso.AnimationCompleted = (animator, clip) => detectarGameOver();
	}
	
	public void animacionPiernasNormal()
	{
		piernas.active = true;
		miAnimationPierna.Play("correPierna");
	}
	
	/// <summary>
	/// Plays the country-specific Corre clip and starts the timer that Update checks to play
	/// SacaGorro.
	/// </summary>
	public void correConGorro()
	{
		miAnimationTorso.Play(animCambioGorro+ "Corre");
		timerGorro = Time.time;
	    correGorro = true;
	}
	

	public void cambiarEstadoFasoANormal()
	{
		if (PlayerPrefs.GetInt("fx") == 1)
			audioSecundarioFx.PlayOneShot(agarreFasoFx);
		
		cambiarEstadoANormal();
	}
	
	public void cambiarEstadoANormal()
	{

        cambiarEstado(variableGlobal.NORMAL);
	}
	
	/// <summary>
	/// HONGO and JUCA are brought back only while hongoOJucaHabilitado is still set;
	/// termineEffectoHongo and termineEffectoJuca clear it when those effects end. In every other
	/// case the saved state is restored, or NORMAL if the effect has ended.
	/// </summary>
	public void cambiarEstadoPrevio()
	{
		if (estadoPrevio != variableGlobal.HONGO && estadoPrevio != variableGlobal.JUCA)
			cambiarEstado(estadoPrevio);
		else if (estadoPrevio == variableGlobal.HONGO && hongoOJucaHabilitado)
			cambiarEstado(estadoPrevio);
		else if (estadoPrevio == variableGlobal.JUCA && hongoOJucaHabilitado)
			cambiarEstado(estadoPrevio);
		else
			cambiarEstado(variableGlobal.NORMAL); 
	}
	
	/// <summary>
	/// Ignored while the current state is CAIDA or TROPESON, unless puedoCambiarEstado is set. That
	/// flag is cleared on a fall and in muerteEnLugar, and set again by revive and
	/// restaurarEscenario. Entering FASO also starts the FASO timer: the count resets, the pitch
	/// goes to 1.5 locally and 1.2 on the scene, and there is a 0.9-second pause.
	/// </summary>
	public void cambiarEstado(int nextEstado)
	{
		
		if ((estado != variableGlobal.CAIDA && estado != variableGlobal.TROPESON) || puedoCambiarEstado)
        	{
		       	estado = nextEstado;
		       	poderActivado = true;

				ejecutarAnimacionCorreEstado();
				
				if (nextEstado == variableGlobal.FASO)
				{
					cantPlataforma = 0;
					unaVez = true;
					
					audioFx.pitch = 1.5f;
					sceneSchedulerJS.cambiarPitchMethod(1.2f); 
					comenzarTimerAftercannabis = true;

					effectoFaso = true;
					timerFaso = Time.time;
					
				}
           }

	}
	
	/// <summary>
	/// estadoPrevio is recorded so recovery paths can undo BAJON. pegoBajon is handled by Update
	/// only after the next landing.
	/// </summary>
	public void pegoBajonMethod()
	{
		if (PlayerPrefs.GetInt("fx") == 1)
			audioSecundarioFx.PlayOneShot(bajonFx);
		
		estadoPrevio = variableGlobal.BAJON;
		cambiarEstado(variableGlobal.BAJON);
		plataformaSchedulerJS.huboCreacionPremioMethod(variableGlobal.BAJON);
		
		pegoBajon = true;
		audioFx.pitch = 0.8f;
		sceneSchedulerJS.cambiarPitchMethod(0.8f);
		shaderSchedulerJS.pegoBajon();
	}
	
	/// <summary>
	/// Makes the sprite fully visible again and switches to RESET recovery. Update then calls
	/// resolverNubeOReset, which finds a landing spot and moves the player there. Objects near the
	/// player are cleared with radioSet; a value of 0 is treated as 700, and it goes back to 0
	/// after use.
	/// </summary>
	public void revive()
	{
		tk2dSprite spriteCriki = this.GetComponent<tk2dSprite>();
		Color colorCriki = spriteCriki.color;
		colorCriki.a = 1;
		spriteCriki.color = colorCriki;
		miAnimationTorso.Play("reviveSalta");
		nubeOReset = true;
		moverCamara = true;
		puedoCambiarEstado = true;
		quedarseQuietoPorCaida = false;
		tipo = RESET;
		
		if (radioSet == 0)
		      radioSet = 700;
		      
		plataformaSchedulerJS.eliminarObjetosRadio(transform.position.x - 20, radioSet);
		radioSet = 0;

	}
	
	/// <summary>
	/// Returns control after the estoyEnCielo mode. plataformaDELTAX is rebuilt as the inverse of
	/// the camera formula plus 100. For y 300 it becomes about 619.6, which puts the camera at
	/// about 357.7 + DELTAYCAMARA. setearCrikiEnPlataforma needs plataformaActualCriki to be set.
	/// </summary>
	public void restaurarEscenario()
	{
		moverCamara = true;
		puedoCambiarEstado = true;
		quedarseQuietoPorCaida = false;
		posicionEstable = false;
		hayGravedad = true;
		Debug.Log("restaurar 1024");
		sceneSchedulerJS.paralizado = false;
		
		vYSpeed = 0;
		apreteBoton = false;

		transform.position = new Vector3(transform.position.x, transform.position.y, -1);
		
		plataformaDELTAX = transform.position.y/(Mathf.Sqrt(3)/3) + 100;
		
		fuegoHabilitado = true;
		cambiarEstado(variableGlobal.NORMAL);
		
		setearCrikiEnPlataforma();
	}
	
	
	private GameObject mapaCompleto;
	
	public void instanciarMapaCompleto()
	{
		mapaCompleto = (GameObject)Instantiate(Resources.Load("mapaCompleto"));
	}
	
	/// <summary>
	/// Polls AdMobControllerInterstitial once per second for at most 10 checks. The map is
	/// instantiated either when the close is reported or after about 10 seconds, whichever comes
	/// first.
	/// </summary>
	public IEnumerator cerrarIntertitialAdmob(GameObject admobInerstitial)
	{
		bool cerreBanner = false;
        int timer = 0;
        Debug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!antes del timer del sceneScheduler");
        while (!cerreBanner && timer < 10)
        {
        	yield return new WaitForSeconds(1);
        	cerreBanner = admobInerstitial.GetComponent<AdMobControllerInterstitial>().cerroBannerMethod();
			timer++;
        }
				
		instanciarMapaCompleto();
        
	}
	
	/// <summary>
	/// Undoes the effect recorded in estadoPrevio. The FASO cleanup runs only if estadoPrevio
	/// matched none of the branches above it.
	/// </summary>
	public void eliminarPowerUps()
	{
		if (estadoPrevio == variableGlobal.JUCA)
		{
			sceneSchedulerJS.volverDeEfectoJuca();
		}
		else if (estadoPrevio == variableGlobal.HONGO)
		{
			sceneSchedulerJS.volverDeEfectoHongo();
			shaderSchedulerJS.volverANormalidad();

			shake shakeBackGround = GameObject.Find("tk2dCameraBackGround").GetComponent<shake>();
			shakeBackGround.reset();
		}
		else if(estadoPrevio == variableGlobal.BAJON || estadoPrevio == variableGlobal.HAMBURGUESA)
		{
			restablecerDeBajon10();
			restablecerDeBajon13();
			plataformaSchedulerJS.crearPlatHamburguesa=false;
		}
		else if(comenzarTimerAftercannabis)
		{
			hachis12();
			hachis15();
		}
	}
	
	/// <summary>
	/// The score is metros divided by 1 + elapsed/600, where elapsed is the seconds since the
	/// "timeStart" value saved in Start. For example, 1200 metros after 300 seconds gives 1200 /
	/// 1.5 = 800.
	/// </summary>
	public float calcularPuntaje()
	{
		float metros = sceneSchedulerJS.metrosInt;

		float time = PlayerPrefs.GetFloat("timeStart");
		time = Time.time - time;
		
		Debug.Log("tiempo "+time);

		float tiempo_minuto = time/600;
		tiempo_minuto += 1;
		Debug.Log("tiempo luego de cuentas "+tiempo_minuto);

		float puntaje = metros/tiempo_minuto;
		Debug.Log("total "+puntaje);

		return puntaje;
	}
	
	/// <summary>
	/// Puts the player on top of its current platform, then 50 units higher. For a non-special
	/// platform named with "1", that is y + 540/2 + DESP_PLAT_ESPECIAL + 50.
	/// </summary>
	public void setearCrikiEnPlataforma()
	{
		float posCriki;
	        posCriki = plataformaActualCriki.transform.position.y +  
			hallarSizeYPlataforma(plataformaActualCriki.name)/2 + variableGlobal.DESP_PLAT_ESPECIAL;
		
		transform.position = new Vector3(transform.position.x, posCriki, transform.position.z);
		transform.position = new Vector3(transform.position.x, transform.position.y + 50, transform.position.z);
		
	}
	
	/// <summary>
	/// NUBE branch: nothing happens for 0.7 seconds after comenzarNube. After that the checks run
	/// in priority order: keep moving to a stable position, switch the brownie shader off once
	/// after 9 seconds, pick a landing spot after DURACION_NUBE, and otherwise fly. The first
	/// flying frame destroys polvoNube, sets ENNUBE, attaches the nubeBrownie effect and clears the
	/// Policia camera flags. Every flying frame retargets a platform ahead and moves 400 units per
	/// second toward it.
	/// </summary>
	public void resolverNubeOReset()
	{
		if (tipo == NUBE)
		{
			if (Time.time - timerNubeGuitarra > 0.7f)
			{ 	 //tengo este tiempo. mas 0.7 que en el iphone porque a veces el criki toma una posicion de pre  nube. si no lo dejo con un tiempo en el grillo el obj quedaria en una posicion no de dest
				if (posicionEstable)
					moverHastaPosicionEstableNube();
				else if (Time.time - timerNube > 9 && unaVezGradualBrownie ) //fix bronie
				{
					
					shaderSchedulerJS.desactivarBrownie();
					unaVezGradualBrownie = false;
				}
				else if (Time.time - timerNube > variableGlobal.DURACION_NUBE) //fix bronie poque a veces el timer de 8 en 2 ocasiones no funca pero con el time si
				{
					
					encontrarPosicionEstable();
				}
				else
				{
					
					if (unaVezGuitarra)
					{
						Destroy(polvoNube);
						nubeOReset = true;
						cambiarEstado(variableGlobal.ENNUBE);
						
						GameObject nubeEffect = (GameObject)Instantiate(Resources.Load("nubeBrownie"));
						
						nubeEffect.transform.position = new Vector3(transform.position.x, transform.position.y + 30, nubeEffect.transform.position.z);
						nubeEffect.transform.parent = transform;
						
						unaVezGuitarra = false;
						
						//para estabilizar la camara
						moverCamaraPolicia = false;
						estoyEnZonaPolicia = false;
						salirZonaPolicia = false;
					}
					
					encontrarYEnPlataforma();
				
					float speedTotal = Time.deltaTime*400;
					transform.position = Vector3.MoveTowards(transform.position,vector, speedTotal);
					
				}
			}
		}
		else
		{
			// RESET branch (revive): a landing spot is found once, then the player moves to it on
			// later frames.
			if (posicionEstable)
				moverHastaPosicionEstableReset();
			else
				encontrarPosicionEstable();
				
		}
		
	}
	
	/// <summary>
	/// Shared target position. encontrarPosicionEstable and encontrarYEnPlataforma write it, and
	/// the MoveTowards calls read it.
	/// </summary>
	private Vector3 vector = new Vector3(0,0,0);
	
	/// <summary>
	/// Moves at 1000 units per second. MoveTowards places the player exactly on the target once it
	/// is within one step, so the y comparison becomes true and the landing clip plays;
	/// afterCaeEnPlataforma runs when it ends.
	/// </summary>
	public void moverHastaPosicionEstableReset()
	{
		transform.position = Vector3.MoveTowards(transform.position, vector, 1000 * Time.deltaTime);
						
						if (transform.position.y == vector.y)
						{
							
							miAnimationTorso.Play("reviveCaeEnPlataforma");
							miAnimationTorso.AnimationCompleted = (animator, clip) => afterCaeEnPlataforma();
							
						}	
	}
	
	/// <summary>
	/// Slower, at 350 units per second. When the target y is reached, unaVezPolvo allows the
	/// one-time handover: clear objects within 500, freeze the camera, hide the power-up texts and
	/// run terminarNubeBrownie.
	/// </summary>
	public void moverHastaPosicionEstableNube()
	{
		
				transform.position = Vector3.MoveTowards(transform.position, vector,350 * Time.deltaTime);
				
				if (transform.position.y == vector.y)
				{
					if (unaVezPolvo)
					{
						unaVezPolvo = false;
						plataformaSchedulerJS.eliminarObjetosRadio(transform.position.x - 20, 500);
						plataformaSchedulerJS.huboCreacionPremio = false;
			
						moverCamara = false;
						
						StartCoroutine(terminarNubeBrownie());
						
						sceneSchedulerJS.textoPowerUp.active = false;
						sceneSchedulerJS.animacionCombo.active = false;
				
					}
				}
	}
	
	/// <summary>
	/// Attaches polvoNube again for half a second, then removes the nubeBrownie clone and starts
	/// the hop in frozen.
	/// </summary>
	public IEnumerator terminarNubeBrownie()
	{
		polvoNube = (GameObject)Instantiate(Resources.Load("polvoNube"));
		unaVezPolvo = false;
		polvoNube.transform.parent = transform;

		polvoNube.transform.localPosition = new Vector3(0, 0, polvoNube.transform.localPosition.z);

		yield return new WaitForSeconds(0.5f);
		
		Destroy(GameObject.Find("nubeBrownie(Clone)"));

		frozen();
	}

	/// <summary>
	/// With comenzarTimerFroze set and nubeOReset still set, Update uses only the plain vertical
	/// branch. The player hops at half JUMPSPEED under gravity while saltaNube plays, then
	/// bajarNube restores running.
	/// </summary>
	public void frozen()
	{
		//quedarse quieto por nubeOff
		
		comenzarTimerFroze = true;
		timerFroze = Time.time;
		
		posicionEstable = false;
		hayGravedad = true;
		
		sceneSchedulerJS.cambiarSonidoInstantaneo(variableGlobal.NORMAL);
		
		vYSpeed = variableGlobal.JUMPSPEED/2;
	  	piernas.active = false;
	  	
	  	Destroy(polvoNube);
	  	
	  	miAnimationTorso.Play ("saltaNube");
		miAnimationTorso.AnimationCompleted = (animator, clip) => bajarNube();
		
	}
	
	/// <summary>
	/// Runs after the reviveCaeEnPlataforma clip. TERMO, BICHO_PIERNA_IZQ and BICHO_PIERNA_AMBOS
	/// are brought back through cambiarEstadoPrevio; every other state goes to NORMAL.
	/// plataformaDELTAX is aligned with the current height so the camera does not jump.
	/// reviviCompraVida hands over to caiPorRevivir, which is handled on the next platform landing.
	/// </summary>
	public void afterCaeEnPlataforma()
	{
		ejecutandoMuerte = false;
		Debug.Log("after cae plat 1203");
		posicionEstable = false;
		hayGravedad = true;
		sceneSchedulerJS.paralizado = false;
		
		if (estadoPrevio == variableGlobal.TERMO || estadoPrevio == variableGlobal.BICHO_PIERNA_IZQ || 
		estadoPrevio == variableGlobal.BICHO_PIERNA_AMBOS)  // No vuelvo normal si estaba tomando agua caliente
								cambiarEstadoPrevio();
							else
								cambiarEstadoANormal();
						
							nubeOReset = false;
							
							vYSpeed=0;
							apreteBoton = false;
							
							plataformaDELTAX = transform.position.y/(Mathf.Sqrt(3)/3);
							
							triggerHabilitado = true;
							
							if (estado != variableGlobal.BAJON)
      							particleEmitterHumo.gameObject.active = true;
      								
      						if (reviviCompraVida)
      						{
      							reviviCompraVida = false;
      							caiPorRevivir = true;
      						}
	}
	
	/// <summary>
	/// Setting tipo to 0 ends NUBE mode, and clearing nubeOReset and comenzarTimerFroze returns
	/// Update to normal running and camera.
	/// </summary>
	public void bajarNube()
	{
		piernas.active = true;
		
		apreteBoton = false;
		comenzarTimerFroze = false;
		vYSpeed=0;
		tipo = 0;
		nubeOReset = false;
		plataformaDELTAX = transform.position.y/(Mathf.Sqrt(3)/3);
		cambiarEstadoANormal();
		
		moverCamara = true;
	}
	
	/// <summary>
	/// Picks the landing spot for revive or the end of the cloud flight, and sets posicionEstable
	/// so later frames move toward it. Outside NUBE, a non-Pais Descanso platform whose right edge
	/// is within 300 units ahead gives a spot 140 above it, straight up. Otherwise the scan keeps
	/// the platform-tagged object with the smallest x ahead of the player and less than 2000 away;
	/// if there is none, the current platform is used.
	/// </summary>
	public void encontrarPosicionEstable()
	{
		posicionEstable = true;

		GameObject[] plataformas = GameObject.FindGameObjectsWithTag("plataforma");
		
		float posX;
		
			int length = plataformas.Length;
			GameObject plat;
			
			float posMin = transform.position.x+2000;
			
			int i;
			bool flag = false;
			targetPlataforma = null;
			
				if (tipo != NUBE) //si ya estaba en una plataforma normal
				{
					
					if (plataformaActualCriki != null &&  plataformaActualCriki.name.Contains("Descanso") && !plataformaActualCriki.name.Contains("Pais"))
					{
						if (plataformaActualCriki.GetComponent<BoxCollider>().size.x / 2 + plataformaActualCriki.transform.position.x  <= transform.position.x + 300)
						{
							vector = new Vector3(transform.position.x,plataformaActualCriki.transform.position.y + 140, -1);
							return;
						}
						
					}
				}
			
				for (i = 0; i < length && !flag; i++)
				{
			
					plat = plataformas[i];
					
					if (plat != null)
					{	
						posX = plat.transform.position.x;
				
						if (posX > transform.position.x && posX < posMin)
						{
							posMin = posX;
							targetPlataforma = plat;
						
						}
					}
				}
		
		if (targetPlataforma == null)
			targetPlataforma = plataformaActualCriki; //para asegurarme que caiga de vuelta en plat normal (pq puede darse el caso que no exista ninguna plat entonces cai en la espacial)
			
		
		float deltaXVector;
		float posXFloat;
		if (esEspecial(targetPlataforma.name))
		{
		       if (targetPlataforma.name.Contains("Descanso"))
		       {
		       	deltaXVector = 100;
		       	Debug.Log("caida plat especial"+(targetPlataforma.transform.position.x - targetPlataforma.GetComponent<BoxCollider>().size.x/2));
		       	Debug.Log("vector "+(deltaXVector + transform.position.x - 50));
		       	// Steps the offset from 100 in steps of 50 until the player's x + offset − 50
		       	// reaches the platform's left edge. For x 0 and a left edge at 220 it stops at
		       	// 300, since 250 ≥ 220.
		       	while (deltaXVector + transform.position.x - 50 < targetPlataforma.transform.position.x - targetPlataforma.GetComponent<BoxCollider>().size.x/2)
		       	{
					Debug.Log("inc deltaXVector"+deltaXVector+"yo "+ (deltaXVector + transform.position.x - 50) + " target "+(targetPlataforma.transform.position.x - targetPlataforma.GetComponent<BoxCollider>().size.x/2));
					deltaXVector += 50;
					
				}
		       	Debug.Log("es la especial Descanso"+transform.position.x +deltaXVector);
		       	
		       	vector = new Vector3(transform.position.x +deltaXVector,targetPlataforma.transform.position.y + 140, -1);
		       
		       	// Clearing pisadaHabilitada keeps the next landing from creating the platform's
		       	// hazard zone.
		       	if (tipo == NUBE)
		       		pisadaHabilitada = false;
		     }
		     else
		     {
		        Debug.Log("es la especial ");
		     	posXFloat = hallarSizeXPlataformaEspecial(targetPlataforma.name);
		     	vector = new Vector3(targetPlataforma.transform.position.x - posXFloat/2	,targetPlataforma.transform.position.y +105, -1);
		    	
		     }
		}
		else
		{
			// An ordinary platform is first given the type-1 sprite and collider width. The target
			// is its left edge minus 30 (0 in NUBE mode), 70 above its top.
			cambiarPlataformaAEstilo1(targetPlataforma);
			
			float posXVectorNube = -30;
			if (tipo == NUBE)
				posXVectorNube = 0;
			vector = new Vector3(targetPlataforma.transform.position.x - variableGlobal.SIZEPLAT1 / 2 + posXVectorNube  ,targetPlataforma.transform.position.y + 
			targetPlataforma.renderer.bounds.size.y/2 +70, -1);
			
			plataformaSchedulerJS.establecerProximaPlataformaCaidaNube(targetPlataforma);
		}
		
	}
	
	
	/// <summary>
	/// The sprite name depends on paisStrActualizado. Setting cambioSize on the plataforma
	/// component marks the platform as resized.
	/// </summary>
	public void cambiarPlataformaAEstilo1(GameObject plat)
	{

  		string nombreSprite = obtenerNombreSpritePlat(paisStrActualizado,1);

		plat.GetComponent<tk2dSprite>().SetSprite(nombreSprite);
		
		BoxCollider colliderPlat = plat.GetComponent<BoxCollider>();
		Vector3 sizeCollider = colliderPlat.size;
		sizeCollider.x = variableGlobal.SIZEPLAT1;
		colliderPlat.size = sizeCollider;
	
		plat.GetComponent<plataforma>().cambioSize= true;
	}
	
	/// <summary>
	/// Uses the part of the name before "__". The first of "1", "2", "3" that it contains sets the
	/// collider width and sprite: "plataforma2__7" becomes SIZEPLAT2. With none of the three,
	/// nombre stays null.
	/// </summary>
	public void restablecerSize(GameObject plat)
	{
		string num = plat.name.Split(new string [] {"__"},System.StringSplitOptions.None)[0];
		
		string nombre = null;
		
		BoxCollider colliderPlat;
		Vector3 sizeCollider;
		
		if (num.Contains("1"))
		{
			
			colliderPlat = plat.GetComponent<BoxCollider>();
			sizeCollider = colliderPlat.size;
			sizeCollider.x = variableGlobal.SIZEPLAT1;
			colliderPlat.size = sizeCollider;
			
			nombre = obtenerNombreSpritePlat(paisStrActualizado,1);
			
		}
		else if (num.Contains("2"))
		{
			colliderPlat = plat.GetComponent<BoxCollider>();
			sizeCollider = colliderPlat.size;
			sizeCollider.x = variableGlobal.SIZEPLAT2;
			colliderPlat.size = sizeCollider;
			
			nombre = obtenerNombreSpritePlat(paisStrActualizado,2);
		}
		else if (num.Contains("3"))
		{
			colliderPlat = plat.GetComponent<BoxCollider>();
			sizeCollider = colliderPlat.size;
			sizeCollider.x = variableGlobal.SIZEPLAT3;
			colliderPlat.size = sizeCollider;
			
			nombre = obtenerNombreSpritePlat(paisStrActualizado,3);
		}
		
		Debug.Log(" ----------- ");
		Debug.Log(num);
		Debug.Log(nombre);
		
		plat.GetComponent<tk2dSprite>().SetSprite(nombre);
		
	}
	
	/// <summary>
	/// Numbers are joined after "_0", so 1 gives "_01". For CALIFORNIA and JAMAICA, 4 maps to
	/// "_05". An unknown string gives null.
	/// </summary>
	public string obtenerNombreSpritePlat(string str, int numero)
	{
		
		if (str == "WASHINGTON")
		{
			return "base_wash_0"+numero;
		}
		else if (str == "COLORADO")
		{
			return "base_colo_0"+numero;
		}
		else if (str == "CALIFORNIA")
		{
			if(numero == 4)
				return "base_jamaica_0"+(numero+1);
			else
				return "base_jamaica_0"+numero;
			
		}
		else if (str == "JAMAICA")
		{
			if(numero == 4)
				return "base_marihua_0"+(numero+1);
			else
				return "base_marihua_0"+numero;
			
		}
		else if (str == "URUGUAY")
		{
			return "base_pique_0"+numero;
		}
		else if (str == "HOLANDA")
		{
			return "base_tuli_0"+numero;
		}
		
		return null;
	}
	
	/// <summary>
	/// Special platform names are checked before the digits, so a special name that contains a
	/// digit still gives 0. Callers halve the result with integer division: 540 gives 270.
	/// </summary>
	public int hallarSizeYPlataforma(string str)
	{
		//hay variables tambien en plataformaSchedulerJS
		
		if (str.Contains("plataformaGigante"))
			return 0;
		else if (str.Contains("plataformaBanana"))
			return 0;
		else if (str.Contains("plataformaDescanso"))
			return 0;
		else if (str.Contains("1"))
			return 540;
		else if (str.Contains("2"))
			return 534;
		else if (str.Contains("3"))
			return 528;
		else 
			return 0;
	}
	
	public float hallarSizeXPlataformaEspecial(string str)
	{	
		if (str.Contains("Gigante"))
			return variableGlobal.SIZEGIGANTE;
		else if (str.Contains("Banana"))
			return variableGlobal.SIZEBANANA;
		else if (str.Contains("Descanso") )
			return variableGlobal.SIZEDESCANSO;
		else
			return 0;
	}
	private GameObject targetPlataforma;
	/// <summary>
	/// Runs at most every 0.3 seconds. The loop stops at the first platform in array order with x
	/// more than 200 ahead, not necessarily the nearest one. If nothing qualifies, targetPlataforma
	/// keeps its earlier value. The target is 250 above the platform: above its top for ordinary
	/// platforms, and 200 ahead of the player for Descanso.
	/// </summary>
	public void encontrarYEnPlataforma ()
	{
		
		if (Time.time - timerNubePlataforma > 0.3f)
		{
			timerNubePlataforma = Time.time; //sirve para que en las compu no se relentiza y caen muchos premios juntos, con 0.16 me parece que es suficiente , pero va 0.3 para mas seguro. Nadie tarda menos de 0.3 en llegar a una plataforma. Ultimo punto, tb se podria dejar en 0.16(lo configure a tantos segundos) porque si no se frozea en Y
			
			GameObject[] plataformas = GameObject.FindGameObjectsWithTag("plataforma");
			
			float posX;
			
			float posMin = transform.position.x + 100000;
			
			int length = plataformas.Length;
			GameObject plat;
			
			int i;
			bool flag = false;
			
				for (i = 0; i < length && !flag; i++)
				{

					plat = plataformas[i]; //me fijaba y a veces la plataforma no existia porque ya habia pasado
					
					if (plat != null)
					{	
						posX = plat.transform.position.x;
				
						if (posX > transform.position.x + 200&& posX <= posMin)
						{
							posMin = posX;
							targetPlataforma = plat;
						
							flag = true; //si no siempre quedaba en el ultimo y era muy lejano
						}
					}
				}
			
			if (esEspecial(targetPlataforma.name))
			{
				if (targetPlataforma.name.Contains("Descanso"))
					vector = new Vector3(transform.position.x + 200,targetPlataforma.transform.position.y + 250, -1);
				else
					vector = new Vector3(targetPlataforma.transform.position.x,targetPlataforma.transform.position.y + 250, -1);
			}
			else 
				vector = new Vector3(targetPlataforma.transform.position.x,targetPlataforma.transform.position.y + targetPlataforma.renderer.bounds.size.y/2 +250, -1);
		}
		
	}
	
	/// <summary>
	/// Keeps the player on the ground for as long as it overlaps a platform, unless platform
	/// triggers are turned off by a hazard.
	/// </summary>
	public void OnTriggerStay (Collider other) 
 	{
		if (other.tag == "plataforma" && triggerPlataformaHabilitado)
		{
			hayGravedad = false;
			
			saltoHabilitado = true;
		}
	}
	
	public bool esEspecial(string str)
	{
		return (str.Contains("Descanso")|| str.Contains("Gigante") || str.Contains("Banana")) ? true: false;
	}
	
	
	/// <summary>
	/// True when exactly one name is special, or both are special with different names. Normal to
	/// Banana gives true; two normal platforms give false.
	/// </summary>
	public bool esDistintaAnterior(string str, string str2)  //anterior actual. otra posbilidad es fijarse si el anterior era distinto y distinto a premio o cielo
	{
		return (esEspecial(str) && esEspecial(str2) && str != str2)   || (!esEspecial(str) && esEspecial(str2)) || (esEspecial(str) && !esEspecial(str2))? true : false; //una especial y la otra distinta a especial o son distintas especial
	}
	
	/// <summary>
	/// Per-pais values for how far above a special or ordinary platform the player stands when
	/// landing.
	/// </summary>
	public void setearDeltaPlatEspecial()
	{
		Debug.Log("CAMBIANDO PROPIEDADES AL PAIS "+paisStrActualizado);
		if (paisStrActualizado =="WASHINGTON")
		{
			variableGlobal.DESP_PLAT_ESPECIAL = 111;
			variableGlobal.DESP_PLAT_COMUN = 60;
		}
		else if (paisStrActualizado =="COLORADO")
		{
			variableGlobal.DESP_PLAT_ESPECIAL = 85;
			variableGlobal.DESP_PLAT_COMUN = 28;
		}
		else if (paisStrActualizado =="CALIFORNIA")
		{
			variableGlobal.DESP_PLAT_ESPECIAL = 114;
			variableGlobal.DESP_PLAT_COMUN = 28;
		}
		else if (paisStrActualizado =="JAMAICA")
		{
			variableGlobal.DESP_PLAT_ESPECIAL = 106;
			variableGlobal.DESP_PLAT_COMUN = 48;
		}
		else if (paisStrActualizado =="URUGUAY")
		{
			variableGlobal.DESP_PLAT_ESPECIAL = 105;
			variableGlobal.DESP_PLAT_COMUN = 60;
		}
		else if (paisStrActualizado =="HOLANDA")
		{
			variableGlobal.DESP_PLAT_ESPECIAL = 50;
			variableGlobal.DESP_PLAT_COMUN = 60;
		}
		
	}
	
	
	public void setearPosicion(float posX, float posY)
	{
		transform.position = new Vector3(posX, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, posY, transform.position.z);
	}
	
	/// <summary>
	/// Removes the rayo clone, loads the "criki" library back onto the torso and then restores
	/// normal play.
	/// </summary>
	public void finalizarCielo()
	{ //seteo variables
	
		particleEmitterHumo.gameObject.active = true;
		Destroy(GameObject.Find("rayo(Clone)"));
		//seteo animaciones
		tk2dSpriteAnimation newAnim = Resources.Load("criki", typeof(tk2dSpriteAnimation)) as tk2dSpriteAnimation;
		miAnimationTorso.Library = newAnim;
		Debug.Log("cargando libreria del grillo");
		restaurarEscenario();
	}
	
	/// <summary>
	/// A coroutine, so hazard branches can wait before a sound or action. The whole body is skipped
	/// while fuegoHabilitado is false (from muerteEnLugar until restaurarEscenario). Platforms are
	/// checked first; for everything else only the first matching substring branch runs, and the
	/// match is case-sensitive, so "Caracol" platforms and "caracol" hazards go to different
	/// branches.
	/// </summary>
	public IEnumerator OnTriggerEnter (Collider other) 
	{
		if (fuegoHabilitado)
		{
		saltoRastroFx.active = false;

		if (other.tag == "plataforma" && triggerPlataformaHabilitado) //no atraviese una plataforma si ejecutaba animacion "resbala"
		{
			// The first landing after caiPorRevivir stops the Update gameplay block and starts the
			// countdown on the "number" object.
			if (caiPorRevivir)
			{
				reviviCompraVida = false;
				caiPorRevivir = false;
				comenzar = false;
				sceneSchedulerJS.congelarCaracoles(true);
				GameObject.Find("number").GetComponent<startNumberos>().comenzarRevivir();
			}
			
			if (dobleSalto)
			{
				//fix caida nube plata brujula. caia mas de lo que deseaba despues de un doble salto
				plataformaDELTAX = transform.position.y/(Mathf.Sqrt(3)/3);
				dobleSalto = false;
			}
			
			if (other.name.Contains("dobleSalto"))
			{
				dobleSaltoHabilitado = true;
			}
			// A Pais Descanso platform starts the curtain and the change, sets tipo to CAMBIOPAIS
			// and ends any bajon or hamburguesa effect at once. It is blocked for 40 seconds
			// afterwards.
			if (other.name.Contains("Descanso") && other.name.Contains("Pais") && !cambiePais)
			{
				
				cambiePais = true;
				timerPais = Time.time;
				sceneSchedulerJS.activarCortina();
				plataformaSchedulerJS.cambiarPlatPais();
				tipo = CAMBIOPAIS;
				
				if (estado == variableGlobal.BAJON || estado == variableGlobal.HAMBURGUESA)
				{
					restablecerDeBajon10();
					restablecerDeBajon13();
					plataformaSchedulerJS.crearPlatHamburguesa=false;
				}
				
			}
			
			// Snaps the player onto the platform's surface. For example, an ordinary platform
			// named with "1" puts the player at y + 270 + DESP_PLAT_COMUN.
			if (estoyEnCielo)
			{
				
				transform.position = new Vector3(transform.position.x, other.transform.position.y +70 +vYSpeed * Time.deltaTime, transform.position.z);
			
			}
			else if (esEspecial(other.name))
			{
				transform.position = new Vector3(transform.position.x, other.transform.position.y + hallarSizeYPlataforma(other.name)/2 + variableGlobal.DESP_PLAT_ESPECIAL, transform.position.z);
				
				dobleSaltoHabilitado = false;
				
				if (paisStrActualizado == "URUGUAY")
					if (other.name.Contains("Banana") || other.name.Contains("Gigante"))
						transform.position = new Vector3(transform.position.x, transform.position.y - 10, transform.position.z);
				
			}
			else 
			{
				transform.position = new Vector3(transform.position.x, other.transform.position.y + hallarSizeYPlataforma(other.name)/2 +variableGlobal.DESP_PLAT_COMUN, transform.position.z); //conflicto cuando te chocas por la izquierda y no funciona la escalera. entra al if aca y te regresa a la plataforma pero no estas adentro
				
				// These pais values lower the platform by 5 units on landing; OnTriggerExit raises
				// an ordinary platform by 5 again.
				if (paisStrActualizado == "HOLANDA" || paisStrActualizado == "JAMAICA" || paisStrActualizado == "CALIFORNIA") //si aumento la sortingLayer esto tampoco andaria
					other.transform.position = new Vector3(other.transform.position.x, other.transform.position.y - 5, other.transform.position.z);
			
			}
			
			// plataformaDELTAX is rebuilt only when the platform kind changes. Landing again on
			// the same-named platform does not advance cantPlataforma.
			if (plataformaActualCriki != null)
			{
				if (esDistintaAnterior(plataformaActualCriki.name, other.name))
				{
					plataformaDELTAX = transform.position.y/(Mathf.Sqrt(3)/3) + variableGlobal.DESP_PLAT_ESPECIAL ;  // en holanda y en washington avanza igual que en la especial
	
				}
				
				if ((comenzarTimerTerminoBajon || comenzarTimerAftercannabis || comenzarTimerBichoColorado) && plataformaActualCriki.name != other.name)
					cantPlataforma++;
			}
			
			// Landing resets gravity, the jump cooldown, the jump count and vertical speed.
			cont++;
			hayGravedad = false;
			timerSalto = 0;
			saltoHabilitado = true;
        		cantJump = 0;
        		vYSpeed=0;
   			
   			// cambieGorro allows the change animation once per Pais platform; OnTriggerExit from a
   			// non-Pais platform clears it.
   			if (other.name.Contains("Pais") && cambieGorro == false)
   			{
					
					effectoCambioGorro();
					
					cambieGorro = true; //Para que no se toque hasta que se vaya de la plataforma
					
   			}
   			else
   			{
	   			
	   			// Hazard zones are created only when arriving from a different-named platform and
	   			// when pisadaHabilitada allows it.
	   			if (other.name.Contains("Caracol") || other.name.Contains("CocoMovible") || 
					other.name.Contains("MataMovible") || other.name.Contains("QuesoMovible"))
				{
					if (plataformaActualCriki == null || plataformaActualCriki.name != other.name) //caigo facil en un loop y me traba una plataforma
					{
						if (pisadaHabilitada)
						{
							plataformaSchedulerJS.crearZonaCaracolesMethod(transform.position.x,other.transform.position.x,other.transform.position.y,other.gameObject);
						}
					}
				}
				else if (other.name.Contains("Final"))
				{
					
					// A "Final" platform turns jumping off and sets the normal running animation.
					saltoHabilitado2 = false;
					cambiarEstadoANormal();
					animacionPiernasNormal();
					
				}
				else if (other.name.Contains("RocaGigante") || other.name.Contains("QuesoGigante"))
				{
					if (plataformaActualCriki == null || plataformaActualCriki.name != other.name) //caigo facil en un loop y me traba una plataforma
					{
						if (pisadaHabilitada)
						{
							plataformaSchedulerJS.crearZonaRocaGiganteMethod(transform.position.x,other.transform.position.x,other.transform.position.y,other.gameObject);
							
							if (PlayerPrefs.GetInt("fx") == 1)
							{
								if (!(other.name.Contains("Holanda") || other.name.Contains("Colorado")))
									audioSecundarioFx.PlayOneShot(piedraGrandeFx);
							}
							shake shakeBackGround = GameObject.Find("tk2dCameraBackGround").GetComponent<shake>();
							
							// Names with Holanda or Colorado get a weaker, slower-fading
							// background shake and no piedraGrandeFx sound.
							if (other.name.Contains("Holanda") || other.name.Contains("Colorado"))
							{
								shakeBackGround.coef_shake_intensity = 0.5f;
								shakeBackGround.shake_decay = 0.008f;
							}
							else
							{
								shakeBackGround.coef_shake_intensity = 1.1f;
								shakeBackGround.shake_decay = 0.015f;
							}

							shakeBackGround.Shake();
							
						}
					}
				}
				else if (other.name.Contains("Policia") )
				{
					if (plataformaActualCriki == null || plataformaActualCriki.name != other.name) //caigo facil en un loop y me traba una plataforma
					{
						if (pisadaHabilitada)
						{
							// Starting the Policia or Vespa zone also starts the camera's slide
							// back in Update.
							StartCoroutine(plataformaSchedulerJS.crearZonaPoliciaMethod(other.transform.position.x, other.transform.position.y));
							moverCamaraPolicia = true;
						}
					}
				}
				else if (other.name.Contains("Vespa") )
				{
					if (plataformaActualCriki == null || plataformaActualCriki.name != other.name) //caigo facil en un loop y me traba una plataforma
					{
						if (pisadaHabilitada)
						{
							StartCoroutine(plataformaSchedulerJS.crearZonaVespaMethod(transform.position.x, other.transform.position.y));
							moverCamaraPolicia = true;
						}
					}
				}
				else if (other.name.Contains("Botella") )
				{
					if (plataformaActualCriki == null || plataformaActualCriki.name != other.name) //caigo facil en un loop y me traba una plataforma
					{
						if (pisadaHabilitada)
						{
							plataformaSchedulerJS.crearZonaBotellaMethod(transform.position.x, other.transform.position.y);
							
						}
					}
				}
				else if (other.name.Contains("Bajon") && estado != variableGlobal.BAJON)
				{
					poderActivado = false; //despues me fija que si era premio cuando saco el mate
					
					pegoBajonMethod();
				}
	   			
   			}
   			
   			// Landing with triggerCielo set ends the estoyEnCielo descent. Gravity is restored and
   			// the player is held still while angelitoANormal plays, then finalizarCielo runs.
   			if (triggerCielo)
   			{
   				triggerCielo = false;
   				
   				//camara
   				quedarseQuietoEnX = false;
   				quedarseQuietoPorCaida = true;
   
   				miAnimationTorso.Play("angelitoANormal");
   				gravity = gravityOriginal;
				
				miAnimationTorso.AnimationCompleted = (animator, clip) => finalizarCielo();
   				
   			}
   			
			// Recorded last, so every comparison above still sees the previous platform.
			plataformaActualCriki = other.gameObject;
			pisadaHabilitada = true;
			
		}
		else 
		
		if (other.name.Contains("hojaCannabis") && triggerHabilitado )
		{
			
			// Layer 10 and a disabled collider keep a collected leaf from being counted again
			// while its animation plays.
			sceneSchedulerJS.incrementarHojaCannabis();
			
			other.gameObject.layer = 10;
			other.GetComponent<Animation>().Play();
			other.GetComponent<BoxCollider>().enabled = false;
			other.GetComponent<cannabis>().reset();
			
			GameObject mas20 = (GameObject)Instantiate(Resources.Load("mas20"));
			mas20.GetComponent<Animation>().Play();
			mas20.gameObject.layer = 10;
			sceneSchedulerJS.incrementarDistancia();
			
			if (PlayerPrefs.GetInt("fx") == 1)
				audioSecundarioFx.PlayOneShot(agarroPoderFx);
			
		}
		else if (other.name.Contains("termo")&& triggerHabilitado)
		{
			// Starts TERMO state and the repeating mate sound, and removes the pickup.
			cambiarEstado(variableGlobal.TERMO);
			tengoTermo = true;
			Destroy(other.gameObject);
			plataformaSchedulerJS.GetComponent<termoScheduler>().posCrikiMayorTermo = true;
			sceneSchedulerJS.habilitarTexto("antiBug");
			
			if (PlayerPrefs.GetInt("fx") == 1)
				audioSecundarioFx.PlayOneShot(agarroPoderFx);

		}
		else if (other.name.Contains("juca")&& triggerHabilitado)
		{
			// hongoOJucaHabilitado lets cambiarEstadoPrevio bring JUCA back until
			// termineEffectoJuca runs.
			hongoOJucaHabilitado = true;
			plataformaSchedulerJS.eliminarPremio(transform.position.x);
			plataformaSchedulerJS.huboCreacionPremioMethod(variableGlobal.PREMIO_JUCA);
			
			sceneSchedulerJS.agarreJuca();
			
			cambiarEstado(variableGlobal.JUCA);
			other.gameObject.active = false;

			emitirHumo();
			
			if (PlayerPrefs.GetInt("fx") == 1)
				audioSecundarioFx.PlayOneShot(agarroPoderFx);

		}
		else if (other.name.Contains("bichoColorado") && triggerHabilitado)
		{
			// With the termo the hit only plays the hot-water clip; without it the leg state gets
			// worse.
			if (tengoTermo)
				impactoBichoConTermo();
			else
				impactoBicho();
			Destroy(other.gameObject);
		}
		else if (other.name.Contains("semilla"))
		{
			nubePlataformaSchedulerJS.incrementarSemilla();
			
			if (PlayerPrefs.GetInt("fx") == 1)
				audioSecundarioFx.PlayOneShot(agarroPoderFx);
				
			Destroy(other.gameObject);
		}
		else if (other.name.Contains("hongo1")&& triggerHabilitado)
		{
			// Starts HONGO state with its shader and platform effect, and records the prize so the
			// scheduler removes nearby ones.
			poderActivado = true;
			
			shaderSchedulerJS.activarPsycoDelico();
			sceneSchedulerJS.hongoEffect1();
			
			hongoOJucaHabilitado = true;
			
			cambiarEstado(variableGlobal.HONGO);
			
			plataformaSchedulerJS.effectoHongo1Plataformas(plataformaActualCriki,true);
			
			plataformaSchedulerJS.huboCreacionPremioMethod(variableGlobal.PREMIO_HONGO);
			
			plataformaSchedulerJS.eliminarPremio(transform.position.x);
			
			other.gameObject.active = false;
			
			if (PlayerPrefs.GetInt("fx") == 1)
				audioSecundarioFx.PlayOneShot(agarroPoderFx);
		}
		else if (other.name.Contains("brownie") && triggerHabilitado)
		{
			// Only informs the scene and the platform scheduler; comenzarNube is the method that
			// sets NUBE mode.
			poderActivado = true;
			
			sceneSchedulerJS.comiBrownie();
			
			plataformaSchedulerJS.eliminarPremio(transform.position.x);
			plataformaSchedulerJS.huboCreacionPremioMethod(variableGlobal.PREMIO_BROWNIE);
			
			other.gameObject.active = false;
			
			if (PlayerPrefs.GetInt("fx") == 1)
				audioSecundarioFx.PlayOneShot(agarroPoderFx);
		}
		else if ((other.name.Contains("banana") || other.name.Contains("rolo1") || other.name.Contains("botella") || 
		other.name.Contains("rolo2")|| other.name.Contains("coco1") ||  other.name.Contains("coco2")) && vYSpeed <= 0 && tipo != NUBE)
		{
			// Applies only while falling or level (vYSpeed ≤ 0) and not in NUBE mode. After the
			// resbala clip has run for 0.4 seconds the player is pinned, and the completion
			// callback set afterwards ends the run.
			piernas.active = false;
			if (tipo != NUBE && PlayerPrefs.GetInt("fx") == 1)
				audioSecundarioFx.PlayOneShot(bananaFx);
			
			miAnimationTorso.Play("resbala");
			saltoHabilitado2 = false;
			
			yield return new WaitForSeconds(0.4f);
			
			muerteEnLugar();
			TIPO_MUERTE = CARACOL;
			
			miAnimationTorso.AnimationCompleted = (animator, clip) => detectarGameOver();
			
		}
		else if ((other.name.Contains("rocaGigante") || other.name.Contains("quesoGigante")) && tipo != NUBE)
		{

			// Hides the player (alpha 0), shows a rock variant chosen by name and destroys the
			// obstacle's parent. With platform triggers off, the player falls through and the fall
			// checks in Update end the run. radioSet is set to 700 for the next revive.
			saltoHabilitado2 = false;
			piernas.active = false;
			particleEmitterHumo.gameObject.active = false;
			triggerPlataformaHabilitado = false;
			hayGravedad = true;
			
			tk2dSprite spriteCriki = this.GetComponent<tk2dSprite>();
			Color colorCriki = spriteCriki.color;
			colorCriki.a = 0;
			spriteCriki.color = colorCriki;
			GameObject rocaGiganteGrillo;
			
			if (other.name.Contains("Colorado"))
				rocaGiganteGrillo = (GameObject)Instantiate(Resources.Load("RocaGiganteGrillo3"));
			else if (other.name.Contains("Holanda"))
				rocaGiganteGrillo = (GameObject)Instantiate(Resources.Load("RocaGiganteGrillo2"));
			else
				rocaGiganteGrillo = (GameObject)Instantiate(Resources.Load("RocaGiganteGrillo1"));
				
			rocaGiganteGrillo.transform.position = new Vector3(other.transform.position.x, other.transform.position.y, rocaGiganteGrillo.transform.position.z);
			
			Destroy(other.transform.parent.gameObject);
			
			radioSet = 700;
			
			if (PlayerPrefs.GetInt("fx") == 1)
				audioSecundarioFx.PlayOneShot(golpePiedraGrandeFx);

		}
		else if (other.name.Contains("roca4")&& tipo != NUBE)
		{
			// These hazards all use grilloIncrustado with a sprite of the same family; roca4 and
			// rolo3 also move the obstacle up a little.
			other.transform.position = new Vector3(other.transform.position.x, other.transform.position.y + 22, other.transform.position.z);
			grilloIncrustado("piedra_05", other.gameObject);
			
		}
		else if (other.name.Contains("piedra_jamaica3")&& tipo != NUBE)
		{
			grilloIncrustado("piedra_cali_04", other.gameObject);
		}
		else if (other.name.Contains("piedra_colorado3")&& tipo != NUBE)
		{
			grilloIncrustado("piedra_colo_04", other.gameObject);
		}
		else if (other.name.Contains("cactus3")&& tipo != NUBE)
		{
			grilloIncrustado("cactus_04", other.gameObject);
			
		}
		else if (other.name.Contains("coco3")&& tipo != NUBE)
		{
			
			grilloIncrustado("coco_4", other.gameObject);
		}
		else if (other.name.Contains("rolo3")&& tipo != NUBE)
		{
			grilloIncrustado("rolo_4", other.gameObject);
			other.transform.position = new Vector3(other.transform.position.x, other.transform.position.y + 20, other.transform.position.z);
		}
		else if (other.name.Contains("tronco3")&& tipo != NUBE)
		{
			grilloIncrustado("arbol_04", other.gameObject);
			
		}
		else if (other.name.Contains("roca") || other.name.Contains("piedra") || other.name.Contains("cactus1") || other.name.Contains("cactus2"))
		{
			//rocas movedizas
			if (vYSpeed <= 0 && tipo != NUBE)
			{
				// Only when falling. moverRoca is added to the rock, the player is pinned, moved
				// 90 forward and snapped onto the current platform. The clip starts from frame 8,
				// and detectarGameOver runs when it completes.
				GameObject roca = other.gameObject;
				roca.AddComponent<moverRoca>();
				muerteEnLugar();
				
				transform.position = new Vector3(transform.position.x + 90, transform.position.y, transform.position.z);

				//saber que pais es
				TIPO_MUERTE = CARACOL;
				
				paisEs = sceneSchedulerJS.paisEstado;
				
				transform.position = new Vector3(transform.position.x, plataformaActualCriki.transform.position.y + hallarSizeYPlataforma(plataformaActualCriki.name)/2 +variableGlobal.DESP_PLAT_ESPECIAL, transform.position.z);
				
				if (paisEs == variableGlobal.WASHINGTON || paisEs == variableGlobal.URUGUAY)
					miAnimationTorso.PlayFromFrame("caracolViruta", 8);
				else
					miAnimationTorso.PlayFromFrame("caracolPasto", 8);
				
				miAnimationTorso.AnimationCompleted = (animator, clip) => detectarGameOver();
				
				playSonido("caida5");
				
				if (PlayerPrefs.GetInt("fx") == 1)
					audioSecundarioFx.PlayOneShot(caidaPiedraFx);
				
			}
			
		}
		else if (other.name.Contains("policia") && tipo != NUBE)
		{
			// The player is pinned, the policia object destroyed and the catch clip played. The
			// sound follows 0.7 seconds later because the coroutine waits.
			muerteEnLugar();
			TIPO_MUERTE = CARACOL;

			saltoHabilitado2 = false;
			transform.position = new Vector3(transform.position.x, transform.position.y - 30, transform.position.z);
			
			Destroy(other.gameObject);
			
			transform.position = new Vector3(transform.position.x, plataformaActualCriki.transform.position.y + hallarSizeYPlataforma(plataformaActualCriki.name)/2 +variableGlobal.DESP_PLAT_ESPECIAL, transform.position.z);
			
			miAnimationTorso.Play("policiaAtrapa");
			miAnimationTorso.AnimationCompleted = (animator, clip) => detectarGameOver();
				audioTresFx.Stop();
				
				if (PlayerPrefs.GetInt("fx") == 1)
				{
					yield return new WaitForSeconds(0.7f);
					
					audioTresFx.PlayOneShot(caida1Fx);
				}
			
		}
		else if (other.name.Contains("vespa") && tipo != NUBE)
		{
			muerteEnLugar();
			TIPO_MUERTE = CARACOL;
			
			paisEs = sceneSchedulerJS.paisEstado;
			this.GetComponent<tk2dSprite>().FlipX = true;

			transform.position = new Vector3(transform.position.x, plataformaActualCriki.transform.position.y + hallarSizeYPlataforma(plataformaActualCriki.name)/2 +variableGlobal.DESP_PLAT_ESPECIAL, transform.position.z);
			
			if (paisEs == variableGlobal.WASHINGTON || paisEs == variableGlobal.URUGUAY)
				miAnimationTorso.Play("caracolViruta");
			else
				miAnimationTorso.Play("caracolPasto");
			
			miAnimationTorso.AnimationCompleted = (animator, clip) => detectarGameOver();
			
			if (PlayerPrefs.GetInt("fx") == 1)
			{
				yield return new WaitForSeconds(0.2f);
				
				audioTresFx.PlayOneShot(caida1Fx);
			}
			
		}
		else if (other.name.Contains("hachis"))
		{
			sceneSchedulerJS.agarreHachis();
			other.gameObject.active = false;
		}
		else if ((other.name.Contains("caracol") || other.name.Contains("cocoMovible") || 
		other.name.Contains("tronco1") || other.name.Contains("tronco2") ||
		other.name.Contains("mataMovible") || other.name.Contains("quesoMovible")) &&  (fuegoHabilitado && tipo != NUBE))
		{
			// plataformaActualCriki must be set for this snap. Destroy takes effect at the end of
			// the frame, so other's name and position are still readable below. Tronco hits start
			// the clip at frame 7 and skip the delayed impact sound.
			transform.position = new Vector3(transform.position.x, plataformaActualCriki.transform.position.y + hallarSizeYPlataforma(plataformaActualCriki.name)/2 +variableGlobal.DESP_PLAT_ESPECIAL, transform.position.z);
			muerteEnLugar();
			TIPO_MUERTE = CARACOL;
			Destroy(other.gameObject);
			
			//si es un caracol uso una animacion de caracol comun
			if (other.name.Contains("caracol"))
			{
				GameObject caracol = (GameObject)Instantiate(Resources.Load("caracolAnim"));
				
				caracol.transform.position = new Vector3(other.transform.position.x, other.transform.position.y, caracol.transform.position.z);
			}
			
			//saber que pais es
			paisEs = sceneSchedulerJS.paisEstado;
	
			int frameAAnimar = 0;
			if (other.name.Contains("tronco"))
				frameAAnimar = 7;
			
			if (paisEs == variableGlobal.WASHINGTON || paisEs == variableGlobal.URUGUAY)
				miAnimationTorso.PlayFromFrame("caracolViruta", frameAAnimar);
			else
				miAnimationTorso.PlayFromFrame("caracolPasto", frameAAnimar);
			
			miAnimationTorso.AnimationCompleted = (animator, clip) => detectarGameOver();
			
			if (PlayerPrefs.GetInt("fx") == 1)
			{
				playSonido("caida5");
				
				if (!(other.name.Contains("tronco"))) //no dejo texto de pared de tronco
				{
					yield return new WaitForSeconds(0.6f);
				
					audioSecundarioFx.PlayOneShot(golpePiedraGrandeFx);
				}
			}
			
		}
		
		else if (other.name.Contains("llama")&& fuegoHabilitado && tipo != NUBE)
		{
			
			saltoHabilitado2 = false;
			transform.position = new Vector3(transform.position.x, plataformaActualCriki.transform.position.y + hallarSizeYPlataforma(plataformaActualCriki.name)/2 +variableGlobal.DESP_PLAT_ESPECIAL, transform.position.z);
				 
			muerteEnLugar();

      // BURN starts the timed ping sequence in Update, after the quemado sound.
      TIPO_MUERTE = BURN;
      
      Debug.Log("me quemo con fuego "+transform.position.x);
			
			if (PlayerPrefs.GetInt("fx") == 1)
			{
				audioSecundarioFx.PlayOneShot(quemadoFx);
				timerSonido = Time.time;
				playNow = true;
				tipoSonido = BURN;
			}
			miAnimationTorso.Play("burn");
			miAnimationTorso.AnimationCompleted = (animator, clip) => detectarGameOver();
			
		}
		else if (other.name.Contains("pasto") && hayGravedad && !ejecutandoMuerte)
		{
			// Only while airborne and not already dying. With estoyEnCielo set, the player starts
			// the slow descent and terminarCielo runs 1 second later; otherwise the run ends
			// without the 210-unit lift, or NUBE mode resets.
			Debug.Log("pasto...............");
			
				if (estoyEnCielo)
				{
	
					terminarCieloVariables(true);

					yield return new WaitForSeconds(1);
					
					terminarCielo(false);
					
				}
				else 
				{
					
					if (tipo != NUBE)
						morir(false); 
					else
						nubeOReset = true;
					
				}

		}
		else if (other.name.Contains("miniGrillo"))
		{
			
			// The help popup appears only once ever, marked by the "saltoDobleHelp" key, and holds
			// the player still.
			if (!PlayerPrefs.HasKey("saltoDobleHelp") )
			{
				Instantiate(Resources.Load("popHelpDobleJumo"));
				quedarseQuietoPorCaida = true;
				PlayerPrefs.SetInt("saltoDobleHelp",1);
			}
		}
		else if ((other.name.Contains("extraLife")))
		{
			darExtraLife();
			Destroy(other.gameObject);
		}
		else if (other.name.Contains("mariquita"))
		{
			
			// Bounces at 1.7 × JUMPSPEED and uses up both jumps.
			hayGravedad = true;
			vYSpeed = variableGlobal.JUMPSPEED*1.7f;
			StartCoroutine(other.GetComponent<mariquita>().abrirMariquita());
			cantJump = 2; //asi no doble salta en el aire y es mas seguro para el jugador
				
			if (PlayerPrefs.GetInt("fx") == 1)
				audioSecundarioFx.PlayOneShot(resorteMariquitaFx);
		}
		
		}
		
	}
	
	/// <summary>
	/// Hides the player, swaps the obstacle's sprite and starts its destruirObj countdown of 3.
	/// Platform triggers are turned off and gravity on, so the player drops until Update's fall
	/// checks end the run.
	/// </summary>
	public void grilloIncrustado(string str, GameObject go)
	{
		piernas.active = false;
		moverCamara = false;
		
		particleEmitterHumo.gameObject.active = false;
		
		saltoHabilitado2 = false;

		tk2dSprite spriteCriki = this.GetComponent<tk2dSprite>();
		Color colorCriki = spriteCriki.color;
		colorCriki.a = 0;
		spriteCriki.color = colorCriki;
		
		go.GetComponent<tk2dSprite>().SetSprite(str);
		
		go.GetComponent<destruirObj>().comenzar= true;
		
		go.GetComponent<destruirObj>().tiempoDestruccion= 3;
		
		triggerPlataformaHabilitado = false;
		hayGravedad = true;
		
		if (PlayerPrefs.GetInt("fx") == 1)
			audioSecundarioFx.PlayOneShot(golpePiedraGrandeFx);
		
	}	
	
	private bool ejecutandoMuerte = false;
	
	/// <summary>
	/// Like grilloIncrustado's drop but still visible: the player plays tropeson and falls through
	/// the platforms.
	/// </summary>
	public void tropeson()
	{
		saltoHabilitado2 = false;
		miAnimationTorso.Play("tropeson");
		piernas.active = false;
		particleEmitterHumo.gameObject.active = false;
		triggerPlataformaHabilitado = false;
		hayGravedad = true;
	}
	
	/// <summary>
	/// Pins the player, turns off all trigger handling through fuegoHabilitado, freezes the camera
	/// and scene, and saves estado into estadoPrevio for eliminarPowerUps. The calling branch then
	/// sets the clip and the detectarGameOver callback.
	/// </summary>
	public void muerteEnLugar()
	{
		sceneSchedulerJS.anularBrownie();
		
		saltoHabilitado2 = false;
		transform.position = new Vector3(transform.position.x, transform.position.y, -2);
		fuegoHabilitado = false;
		quedarseQuietoPorCaida = true;
		estadoPrevio = estado;
		puedoCambiarEstado = false;
		moverCamara = false;
		piernas.active = false;
		particleEmitterHumo.gameObject.active = false;
		sceneSchedulerJS.paralizado = true;
		
		vYSpeed = 0;
	}
	
	/// <summary>
	/// Every sound here depends on the "fx" preference. An empty string stops the third source;
	/// unknown strings do nothing.
	/// </summary>
	public void playSonido(string str)
	{
		if (PlayerPrefs.GetInt("fx") == 1)
			if (str == "caballito")
				{
					audioTresFx.clip = caballitoFx;
					audioTresFx.Play();
					
				}
				else if (str == "caballitoRoto")
				{
					audioTresFx.Stop();
					audioTresFx.PlayOneShot(caballitoRotoFx);
					
				}
				else if (str == "persecucionMoto")
				{
					audioTresFx.PlayOneShot(persecucionMotoFx);
					
				}
				else if (str == "persecucionMotoRota")
				{
					audioTresFx.Stop();
					audioTresFx.PlayOneShot(persecucionMotoRotaFx);
					Debug.Log("ejecutando audio/......");
					shake shakeBackGround = GameObject.Find("tk2dCameraBackGround").GetComponent<shake>();
					shakeBackGround.coef_shake_intensity = 0.7f;
					shakeBackGround.shake_decay = 0.07f;
				  shakeBackGround.Shake();
				}
				else if (str == "policia")
				{
					audioTresFx.PlayOneShot(milicoFx);
					
				}
				else if (str == "caida5")
				{
					
					audioTresFx.PlayOneShot(caida5Fx);
					
				}
				else if (str == "bichoColoradoFx")
				{
					
					audioSecundarioFx.PlayOneShot(bichoColoradoFx);
					
				}
				else if (str == "puffPlanta")
				{
					
					audioTresFx.PlayOneShot(puffPlantaFx);
					
				}
				else if (str == "")
				{
					audioTresFx.Stop();
				}
	}
	
	/// <summary>
	/// Returns an offset per sceneSchedulerJS.paisEstado, or 0 for any other value.
	/// </summary>
	public int deltaYPais()
	{		
		int paisEst = sceneSchedulerJS.paisEstado;
		
		if (paisEst == variableGlobal.URUGUAY)
			return 115;
		else if (paisEst == variableGlobal.JAMAICA)
			return 100;
		else if (paisEst == variableGlobal.CALIFORNIA)
			return 115;
		else if (paisEst == variableGlobal.COLORADO)
			return 84;
		else if (paisEst == variableGlobal.WASHINGTON)
			return 115;
		else if (paisEst == variableGlobal.HOLANDA)
		{
			return 50;
		}
		else
			return 0;
	}

	/// <summary>
	/// Clearing hongoOJucaHabilitado before the state change keeps cambiarEstadoPrevio from
	/// bringing HONGO back later.
	/// </summary>
	public void termineEffectoHongo()
	{
		hongoOJucaHabilitado = false;
				
		cambiarEstado(variableGlobal.NORMAL);
		
		plataformaSchedulerJS.effectoHongo1Plataformas(plataformaActualCriki,false);
				
		particleEmitterHumo.gameObject.active = true;
				
	}
	
	public void termineEffectoJuca()
	{
		hongoOJucaHabilitado = false;
				
		cambiarEstado(variableGlobal.NORMAL);
	}
	
	/// <summary>
	/// Start time of detectorDeFalla's current 4-second window; comenzarJuego resets it.
	/// </summary>
	public float timerDetectorFalla;
	
	/// <summary>
	/// Does nothing while estoyEnCielo is set. Otherwise it saves the state and moves to CAIDA,
	/// which starts the fall chain through ejecutarAnimacionCorreEstado. desplazamiento lifts the
	/// player 210 units first; Update's fall checks pass true and the pasto landing passes false.
	/// </summary>
	public void morir(bool desplazamiento)
	{
		if (!estoyEnCielo)
		{
			
			Debug.Log("ejecutando muerte");
			ejecutandoMuerte = true;
			estadoPrevio = estado;
			quedarseQuietoPorCaida = true;
			cambiarEstado(variableGlobal.CAIDA);
			sceneSchedulerJS.anularBrownie();
			
			if (desplazamiento)
				transform.position = new Vector3(transform.position.x, transform.position.y + 210, transform.position.z);
				
		}
	}
	
	/// <summary>
	/// The trail effect is moved and shown on every trigger exit. Leaving a platform turns gravity
	/// back on and raises ordinary platforms by the 5 units OnTriggerEnter took off.
	/// </summary>
	public void OnTriggerExit (Collider other)
	{
		saltoRastroFx.transform.position = new Vector3(transform.position.x - 10, transform.position.y - 87, saltoRastroFx.transform.position.z);
		saltoRastroFx.active = true;
		
		GameObject go = other.gameObject;

		if (go.tag == "plataforma")
		{
			hayGravedad = true;
			if (esEspecial(go.name))
			{
				saltoRastroFx.transform.position = new Vector3(saltoRastroFx.transform.position.x, transform.position.y - 100, saltoRastroFx.transform.position.z);
			}
			else if (paisStrActualizado == "HOLANDA" || paisStrActualizado == "JAMAICA" || paisStrActualizado == "CALIFORNIA") //si aumento la sortingLayer esto tampoco andaria
				other.transform.position = new Vector3(other.transform.position.x, other.transform.position.y + 5, other.transform.position.z);
				
			if (cambieGorro == true)
				if (!other.name.Contains("Pais"))
					cambieGorro = false;
		
		}
	}
	
	public float posicionX()
	{
		return transform.position.x;
	}
	
	/// <summary>
	/// Only starts when jumping is still allowed. It enters NUBE mode, starts the timers that
	/// resolverNubeOReset reads, attaches polvoNube so nubeJumpPolvo still allows jumping before
	/// take-off, and makes the sprite fully visible.
	/// </summary>
	public void comenzarNube()
	{
		if (saltoHabilitado2)
		{
			tipo = NUBE;
		 	timerNube = Time.time;
		 	
		 	unaVezGuitarra = true;
		 
		 	timerNubeGuitarra = Time.time;
			
		 	shaderSchedulerJS.activarBrownie();		
			unaVezGradualBrownie = true;
			
			unaVezPolvo = true;
			
			polvoNube = (GameObject)Instantiate(Resources.Load("polvoNube"));
			polvoNube.transform.parent = transform;
		
			polvoNube.transform.localPosition = new Vector3(0, 0, polvoNube.transform.localPosition.z);
			
			sceneSchedulerJS.cambiarSonidoInstantaneo(variableGlobal.ENNUBE);
			sceneSchedulerJS.habilitarTexto("brownie");
			
			tk2dSprite spriteCriki = this.GetComponent<tk2dSprite>();
			Color colorCriki = spriteCriki.color;
			colorCriki.a = 1;
			spriteCriki.color = colorCriki;
		}
		
	}
	
	/// <summary>
	/// ejecutarAnimacionSaltoEstado leaves this clip alone, so it always finishes, and then the
	/// running clip for the current state comes back.
	/// </summary>
	public void impactoBichoConTermo()
	{
		
		miAnimationTorso.Play("correTomaMateAguaCaliente");
		animacionPiernasNormal();
		
		if (PlayerPrefs.GetInt("fx") == 1)
		{
			audioSecundarioFx.Stop();
			audioSecundarioFx.PlayOneShot(aguaHirviendoFx);
		}
		miAnimationTorso.AnimationCompleted = (animator, clip) => ejecutarAnimacionCorreEstado();

	}
	
	/// <summary>
	/// NORMAL goes to BICHO_PIERNA_IZQ, and that goes to BICHO_PIERNA_AMBOS; other states do not
	/// change. The slow-down effect starts only while pegoBichoUnaVez is false.
	/// </summary>
	public void impactoBicho()
	{
		
		if (estado == variableGlobal.NORMAL)
			cambiarEstado(variableGlobal.BICHO_PIERNA_IZQ);
		else if (estado == variableGlobal.BICHO_PIERNA_IZQ)
			cambiarEstado(variableGlobal.BICHO_PIERNA_AMBOS);
			
		if (!pegoBichoUnaVez) //si ya toco un bicho no ejecuto el premio
		{
			pegoBichoColorado = true;
			pegoBichoUnaVez = true;
		
        	plataformaSchedulerJS.huboCreacionPremioMethod(variableGlobal.PREMIO_BICHO_COLORADO);
		}
	}
	
	/// <summary>
	/// If distanciaPaisEstado is below 300 the next pais's clip is used, otherwise the current one.
	/// "jamaica" plays nothing, so the Corre and SacaGorro steps do not run for it.
	/// </summary>
	public void effectoCambioGorro()
	{
		
		Debug.Log("cambie de gorrro");
		
		int paisActual = sceneSchedulerJS.paisEstado;
		
		if (sceneSchedulerJS.distanciaPaisEstado < 300)
		{
			obtenerAnimacionProxPais(paisActual);
		}
		else
		{
			obtenerAnimacionPaisActual(paisActual);
		}
			
		if (animCambioGorro != "jamaica")
		{
			miAnimationTorso.Play(animCambioGorro+"PoneGorro");
			animacionPiernasNormal();
			
			miAnimationTorso.AnimationCompleted = (animator, clip) => correConGorro();
		}
	}
	
	/// <summary>
	/// Follows the cycle HOLANDA → WASHINGTON → COLORADO → CALIFORNIA → JAMAICA → URUGUAY →
	/// HOLANDA. An unmatched value leaves animCambioGorro as it was.
	/// </summary>
	public void obtenerAnimacionProxPais(int paisActual)
	{
		if (paisActual == variableGlobal.HOLANDA)
			animCambioGorro = "washington";
		else if (paisActual == variableGlobal.WASHINGTON)
			animCambioGorro = "colorado";
		else if (paisActual == variableGlobal.COLORADO)
			animCambioGorro = "california";
		else if (paisActual == variableGlobal.CALIFORNIA)
			animCambioGorro = "jamaica";
		else if (paisActual == variableGlobal.JAMAICA)
			animCambioGorro = "uruguay";
		else if (paisActual == variableGlobal.URUGUAY)
			animCambioGorro = "holanda";
	}
	
	public void obtenerAnimacionPaisActual(int paisActual)
	{
		if (paisActual == variableGlobal.HOLANDA)
			animCambioGorro = "holanda";
		else if (paisActual == variableGlobal.WASHINGTON)
			animCambioGorro = "washington";
		else if (paisActual == variableGlobal.COLORADO)
			animCambioGorro = "colorado";
		else if (paisActual == variableGlobal.CALIFORNIA)
			animCambioGorro = "california";
		else if (paisActual == variableGlobal.JAMAICA)
			animCambioGorro = "jamaica";
		else if (paisActual == variableGlobal.URUGUAY)
			animCambioGorro = "uruguay";
	}
	
}
