/*
 * Runs the in-game heads-up and pacing logic for a level: while `comenzar` is set, Update turns
 * elapsed time into meters, counts down the distance left in the current region (`paisEstado`),
 * raises distance and welcome signs, and asks the platform scheduler for rest and final platforms.
 * Pickup handlers such as comiBrownie, hongoEffect1, agarreJuca and habilitarTexto only set a flag
 * and stamp Time.time; Update then polls those flags each frame and ends each effect when its time
 * runs out. cambiarPais steps the region through a fixed cycle and rescales the shared speed, jump
 * and meter-rate values held as statics on variableGlobal. Music fades, pitch glides, pause and
 * the options buttons share the component's AudioSource and the PlayerPrefs keys "music", "fx" and
 * "score". Start must run first, because it looks up the cameras that later methods use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]


public partial class sceneScheduler : MonoBehaviour
{
	private readonly float LARGO_PLAT_01 = 76;
	private readonly float LARGO_PLAT_02 = 56;
	private readonly float LARGO_PLAT_03 = 35;
	
	/// <summary>
	/// Looked up by scene object name in Start, which also stacks their depths relative to the
	/// effects camera.
	/// </summary>
	private UnityEngine.Camera tkCamera;
	private UnityEngine.Camera cameraEfects;
	private UnityEngine.Camera tk2dCameraFijaFrontal;
	
	public tk2dTextMesh metros;
	
	public int metrosInt;
	
	/// <summary>
	/// Grows by 67 per second while running. Once it reaches variableGlobal.COUNT_METROS,
	/// actualizarMetros adds one meter and sets it back to zero. At 60 fps each frame adds about
	/// 1.12, so with COUNT_METROS = 3 a meter is added every third frame, which is 20 per second.
	/// Lowering COUNT_METROS speeds up the count.
	/// </summary>
	private float count;
	private float timerCaracol = 0f;
	
	private float timerCaracolCtte;
	
	private bool anteriorCreadaConIgualY;
	
	private float nextPosY;
	
	public int hojaCannabis;
	
	public tk2dTextMesh hojasCannabisText;
	
	/// <summary>
	/// While true, Update calls tintinearTablero every frame. agarreHachis sets it.
	/// </summary>
	private bool deboTintinearTablero = false;
	
	private int tintinearContador = 0;
	
	private bool comenzarTimerBrownie = false;
	
	/// <summary>
	/// Brownie countdown in whole seconds. comiBrownie starts it at 5, and resolverBrownie lowers
	/// it by one each time more than a second has passed since timerBrownieFloat.
	/// </summary>
	private int timerBrownie;
	
	private float timerBrownieFloat;
	
	public cambioEstacion cambioEstacionJS;
	public bool comenzar;
	
	public criki crikiJS;
	
	/// <summary>
	/// Time.time stamp that Update compares against to hide the power-up text after 2 seconds. For
	/// "bajon" the stamp is set 2 s ahead, which keeps the text up for about 4 s.
	/// </summary>
	private float timerHamburguesa;
	
	private bool hayComboHamburguesa = false;
			
	public plataformaScheduler plataformaSchedulerJS;
	

	/// <summary>
	/// Current region id, drawn from the variableGlobal constants. It selects sign sprites,
	/// offsets, music and speed coefficient.
	/// </summary>
	public int paisEstado;
	/// <summary>
	/// Meters left in the current region. It drops by 1 per counted meter and by 20 in
	/// incrementarDistanciaMethod, and cambiarPais resets it to the new region's starting distance.
	/// </summary>
	public int distanciaPaisEstado;
	
	private float timerHongo;
	private bool comenzarTimerHongo1 = false;
	
	private float timerJuca;
	private bool comenzarTimerJuca = false;
	
	
	public cartel cartelJS;
	public GameObject cartelObj;
	public tk2dTextMesh firstText;
	public tk2dTextMesh paisText;
	
	public tk2dSprite fxSprite;
	
	public tk2dSprite musicSprite;
	
	public music musicJS;
	
	
	
	/// <summary>
	/// Scratch offsets filled per region and then passed to cartelJS.desplazamientoCartel.
	/// </summary>
	private float posXCartel;
	
	private float posYCartel;
	
	/// <summary>
	/// Best score from PlayerPrefs. Start stores 100 when the key does not exist yet.
	/// </summary>
	public float mejorScore;
	
	/// <summary>
	/// Becomes true the first time metrosInt passes mejorScore.
	/// </summary>
	private bool instancieFireWorks;
	
	public tk2dSprite backPais;
	
	public GameObject textoPowerUp;
	
	public GameObject animacionCombo;
	
	public AudioClip rayoFx;
	
	public AudioClip comioHamburguesaFx;
	
	public AudioClip erutoFx;
	
	public AudioClip mostrarCartelFx;
	
	public AudioSource audioSecundarioFx;
	
	private bool unaVezSonido = false;
	
	/// <summary>
	/// Effects camera depth saved in Start, so restablecerCameraEffect can undo any number of +2
	/// raises from aumentarCamaraEffects.
	/// </summary>
	private int deepthCameraEffect;
	
	/// <summary>
	/// Suppresses repeat signs for variableGlobal.DURACION_CARTEL seconds after timerCartel.
	/// Without it, a distance sitting on an exact thousand across several frames would raise the
	/// sign again every frame.
	/// </summary>
	private bool mostroCartel = false;
	
	private float timerCartel;
	
	/// <summary>
	/// While true, actualizarMetros counts nothing and keeps count at zero. irAlCielo sets it.
	/// </summary>
	public bool paralizado = false;
	
	private bool cross;
	
	private bool help;
	
	public tk2dSprite freezeSprite;
	
	private GameObject tk2dCameraBackGround;
	
	/// <summary>
	/// Arms the one-time rest-platform request at 50 meters left. ejecutarCambioDePais re-arms it.
	/// </summary>
	private bool unaVezCambioPais = true;
	
	/// <summary>
	/// A pending +20 meter bonus. Update applies it 0.8 s after timerSumar20.
	/// </summary>
	private bool sumar20 = false;
	
	private float timerSumar20;
	
	public GameObject fondoNegro;

	private bool pausa= false;
	
	/// <summary>
	/// A distance sign that was deferred because the cannabis sign was busy. Update tries again 5 s
	/// after timerMostrarCartelLuego.
	/// </summary>
	private bool mostrarCartelLuego= false;
	
	private float timerMostrarCartelLuego;
	
	public tk2dSprite pauseSprite;
	
	public GameObject cortinaObj;
	
	public AudioClip sonidoNube;
	
	public AudioClip sonidoBase;
	
	public AudioClip sonidoBase2;
	
	public AudioClip sonidoBase3;
	
	public AudioClip sonidoMenu;
	
	public AudioClip sonidoAngelito;
	
	/// <summary>
	/// Crossfade phase: 0 fades the music down, 1 swaps the clip and fades it back up. Its initial
	/// value is 1, and cambiarSonido sets it to 0.
	/// </summary>
	private int estadoSonido=1;
	
	/// <summary>
	/// Makes the clip swap in phase 1 happen once, so the new clip is not restarted every frame
	/// during the fade-in.
	/// </summary>
	private bool unaVezTransicionSonido;
	
			
	private bool transicionSonido;
	
	private int sonidoACambiar;
	
	/// <summary>
	/// Direction of the pitch glide: 0 lowers the pitch, 1 raises it.
	/// </summary>
	private int tipoPitch = 0;
	
	private bool cambiarPitch;
	
	private float pitchDestino;
	
	/// <summary>
	/// Makes sure the final platform is requested only once after DIST_TOTAL is passed.
	/// </summary>
	private bool unaVezFinal = true;
	
	private bool esDemo = false;
	
	public void Start ()
	{
		
	
		fondoNegro.active = false;
		
		freezeSprite.active = false; 
		
		hojaCannabis = 0;
		
		// First-run default, so the new-record check has a 100 meter baseline to beat.
		if (!PlayerPrefs.HasKey("score"))
      		PlayerPrefs.SetFloat("score",100);

   		 mejorScore = PlayerPrefs.GetFloat("score");
   		
		// GameObject.Find returns null for a missing name, so a renamed camera object makes this
		// line throw a NullReferenceException.
		tk2dCameraFijaFrontal = (UnityEngine.Camera)GameObject.Find ("tk2dCameraFijaFrontal").GetComponent (typeof(UnityEngine.Camera));
		
		tkCamera = (UnityEngine.Camera)GameObject.Find ("tk2dCamera").GetComponent (typeof(UnityEngine.Camera));
		
		cameraEfects = (UnityEngine.Camera)GameObject.Find ("cameraEfects").GetComponent (typeof(UnityEngine.Camera));
		
		tk2dCameraBackGround = GameObject.Find ("tk2dCameraBackGround");
		
		// Resulting depth order from back to front: background at effects−2, effects, main camera
		// at effects+1, fixed front camera at effects+2. A higher depth renders on top.
		tk2dCameraFijaFrontal.depth = cameraEfects.depth + 2;
		
		tkCamera.depth = cameraEfects.depth + 1;
		
		((UnityEngine.Camera)tk2dCameraBackGround.GetComponent (typeof(UnityEngine.Camera))).depth = cameraEfects.depth - 2;
	
		// The int cast drops any fractional part of the depth.
		deepthCameraEffect = (int)cameraEfects.depth;
		
		paisEstado = variableGlobal.HOLANDA;
		
		distanciaPaisEstado = variableGlobal.DIST_HOLANDA;
		
		animacionCombo.active = false;
		
		// PlayerPrefs.GetInt returns 0 for a missing key. On a first run both toggles therefore
		// show their "off" sprites and the music does not start.
		if(PlayerPrefs.GetInt("music") == 0)
				musicSprite.SetSprite("sound_music2");
		if(PlayerPrefs.GetInt("fx") == 0)
				fxSprite.SetSprite("sound_fx2");
		
		if(PlayerPrefs.GetInt("music") == 1)
		{
			audio.Play();
		}
		
	}
	
	//CAMBIAR VELOCIDAD DE SONIDO SEGUN EFECTO
	public void cambiarPitchMethod(float pitchParam) {
		
		// A target equal to the current pitch counts as raising; cambiarPitchGradual then finds
		// nothing to do and clears the flag on the next frame.
		if(pitchParam < audio.pitch)
			tipoPitch = 0;
		else tipoPitch = 1;
		
		
		
		cambiarPitch = true;
		
		pitchDestino = pitchParam;
		
	}

	/// <summary>
	/// Called each frame from Update while cambiarPitch is set. It moves the pitch 0.2 per second
	/// toward pitchDestino and stops on the first frame that reaches or passes it, so it can
	/// overshoot by one frame's step. Going from 1.0 to 0.8 takes about a second.
	/// </summary>
	public void cambiarPitchGradual() {
		
		if(tipoPitch == 0)
		{
			if(audio.pitch > pitchDestino)
				audio.pitch = audio.pitch - (Time.deltaTime*0.2f);
			else cambiarPitch = false;
		}
		else
		{
			if(audio.pitch < pitchDestino)
				audio.pitch = audio.pitch + (Time.deltaTime*0.2f);
			else cambiarPitch = false;
		}
		
	}
	
	
	
	//CAMBIO DE VELOCIDAD Y DISTANCIA POR CAMBIO DE PAIS
	public void cambiarVelocidadPorPais() {
		
		
	
		
		// Only these three regions set a coefficient. Any other region keeps whatever COEF was set
		// before.
		if(paisEstado == variableGlobal.CALIFORNIA) variableGlobal.COEF = 1.1f ;
		
		if(paisEstado == variableGlobal.JAMAICA) variableGlobal.COEF = 1.2f;
		
		if(paisEstado == variableGlobal.URUGUAY) variableGlobal.COEF = 1.3f;
		
		Debug.Log("paisEstado "+paisEstado);
		Debug.Log("CAMBIE VELOCIDAD A "+variableGlobal.COEF);
		
		// Rescales speed and jump from their base values, not from their current ones, so boosts
		// from pickups are replaced. With Jamaica, VXSPEED becomes SPEED_INI × 1.2.
		cambioXSpeed(variableGlobal.COEF);
		
	}
	
	//CORTINA
	public void activarCortina() {
		
		cortinaObj.active = true;
		
		((cortina)cortinaObj.GetComponent(typeof(cortina))).mascara.active = true;
		
		((tk2dSpriteAnimator)cortinaObj.GetComponent(typeof(tk2dSpriteAnimator))).Play("cortina");
		
	}
	
	
	//CAMBIO DE SONIDO
	public void cambiarSonidoInstantaneo(int tipo){
		// Does nothing when music is off or when tipo matches none of the three cases.
		if(PlayerPrefs.GetInt("music") == 1){
	
			if(tipo == variableGlobal.MENU)
			{
				
				audio.clip = sonidoMenu;
				audio.Play();
			}
			else if(tipo == variableGlobal.ENNUBE){
				
				audio.clip = sonidoNube;
				audio.Play();
				
			}
			else if(tipo == variableGlobal.NORMAL) {
			
				// Can return null for an unknown region, which leaves the source without a clip.
				audio.clip = elegirSonidoBase();
				
				audio.Play();
				
			}
		}
		
		
	}
	
	public AudioClip elegirSonidoBase() {
		// Six regions share three tracks. Any id outside them returns null.
		if(paisEstado == variableGlobal.HOLANDA || paisEstado == variableGlobal.WASHINGTON || paisEstado == variableGlobal.URUGUAY)
			return sonidoBase;
		
		if(paisEstado == variableGlobal.COLORADO || paisEstado == variableGlobal.CALIFORNIA)
			return sonidoBase2;
		
		if(paisEstado == variableGlobal.JAMAICA)
			return sonidoBase3;
		
		return null;
	}
	
	/// <summary>
	/// Only starts the crossfade; Update then drives transicionSonidoMethod frame by frame.
	/// Starting in phase 0 makes the current track fade out before the swap.
	/// </summary>
	public void cambiarSonido(int tipo) {
		
		
		if(PlayerPrefs.GetInt("music") == 1){
			sonidoACambiar = tipo;
			
			transicionSonido = true;
			unaVezTransicionSonido = true;
			
			estadoSonido=0;
		}
		
	}
	
	public AudioClip obtenerSonido() {
		
		// Any id other than these three, including NORMAL, falls back to the current region's base
		// track.
		if(sonidoACambiar == variableGlobal.ENNUBE)
                return sonidoNube;
		else if(sonidoACambiar == variableGlobal.MENU)
				return sonidoMenu;
		else if(sonidoACambiar == variableGlobal.ANGELITO)
			return sonidoAngelito;
		else
		return elegirSonidoBase();
		
		
	}
	
	/// <summary>
	/// Fades at 0.5 volume per second, so going down from 1.0 past the 0.05 threshold takes about
	/// 1.9 s. The clip is then swapped and the volume rises until it reaches variableGlobal.VOLUME,
	/// possibly overshooting by one frame's step.
	/// </summary>
	public void transicionSonidoMethod() {
		
		
		if(estadoSonido == 0){
			
			 
			// Stops at 0.05 rather than 0, so the swap starts as soon as the track is nearly
			// silent.
			if(audio.volume <= 0.05f)
				estadoSonido = 1;
			else audio.volume = audio.volume -  Time.deltaTime*0.5f;
				
			
		}
		else if(estadoSonido == 1)
		{
			if(unaVezTransicionSonido){
				unaVezTransicionSonido = false;

				audio.clip = obtenerSonido();
				audio.Play();
				
			}

			if(audio.volume >= variableGlobal.VOLUME)
				transicionSonido = false;
			else audio.volume = audio.volume +  Time.deltaTime*0.5f;
			
			
		}
				
	}
	
	
	
	
	public void Update () {
		

		// Everything inside this block stops while comenzar is false, for example while paused.
		// The Android back-key check below still runs.
		if(comenzar == true){
			
			
			count 	+=  		(67* Time.deltaTime);
			
			actualizarMetros();
			
			if(deboTintinearTablero)
				tintinearTablero();
			
			if(comenzarTimerBrownie)
				resolverBrownie();
			
			if(comenzarTimerHongo1)
				resolverHongo1();
			
			if(comenzarTimerJuca)
				resolverJuca();
			
			if(mostroCartel) {
				if(Time.time - timerCartel > variableGlobal.DURACION_CARTEL)
					mostroCartel = false;
			}
			
			if(sumar20){
				
				if(Time.time - timerSumar20 > 0.8f)
				{
					
					sumar20 = false;
					
					incrementarDistanciaMethod();
					
					
				}
				
				
			}
			
			if(mostrarCartelLuego){
				
				if(Time.time - timerMostrarCartelLuego > 5)
				{
					
					mostrarCartelLuego = false;
					
					// Adds 300 and then rounds down to a whole thousand. For example, if distance
					// has fallen to 2750 since the deferred 3000 sign, 3050 becomes 3000.
					int distancia = distanciaPaisEstado + 300;
					
					distancia = distancia - (distancia % 1000);
					
					Debug.Log("m,ostrar cartel luego.........");
					
					if(paisEstado != variableGlobal.URUGUAY)
						mostrarCartel(true,distancia);
					
				}
			}
			
			if(transicionSonido)
				transicionSonidoMethod();
			
			if(cambiarPitch)
				cambiarPitchGradual();
			
			//HAMBURGUESA
			
			if(hayComboHamburguesa){
				// Hides the power-up text and the combo animation that habilitarTexto showed.
				if(Time.time - timerHamburguesa > 2)
				{

					hayComboHamburguesa = false;
					
					textoPowerUp.active = false;
					

					animacionCombo.active = false;
					
					
				}

				
			}
			
				
		}
				
		if(Application.platform == RuntimePlatform.Android){
			
            if (Input.GetKeyDown(KeyCode.Escape))
			{
				// Resets the time scale first, because onPause leaves it at 0.
				Time.timeScale = 1;
                Application.LoadLevel("home");
			}
        }
		
	}
	
	/// <summary>
	/// Runs every frame while the mushroom effect is active, until DURACION_HONGO seconds have
	/// passed since hongoEffect1.
	/// </summary>
	public void resolverHongo1(){
		
		tintinearTablero();
		
		if(Time.time - timerHongo > variableGlobal.DURACION_HONGO){
			
			volverDeEfectoHongo();
			
			
		}
		
		
		
	}
	
	public void resolverJuca(){
		
		tintinearTablero();
		
		if(Time.time - timerJuca > variableGlobal.DURACION_JUCA){
			
			volverDeEfectoJuca();
			
			
		}
		
		
		
	}
	
	public void anularBrownie(){
		
		// Acts only while the brownie countdown is running. It stops the countdown, clears the
		// platform scheduler's prize flag and tells the cannabis sign to cancel.
		if(comenzarTimerBrownie){
			
			comenzarTimerBrownie = false;
			
			plataformaSchedulerJS.huboCreacionPremio = false;
			
			cartelCannavis cartelCannavisJS = (cartelCannavis)GameObject.Find("cartelCanavis").GetComponent(typeof(cartelCannavis));
			
			cartelCannavisJS.anular();
			
			
		}
		
		
	}
	
	public void resolverBrownie() {
		
		// Starting from 5, the count reaches zero about 5 s after comiBrownie, and
		// crikiJS.comenzarNube then starts once.
		if (timerBrownie == 0) {
			comenzarTimerBrownie = false;
			crikiJS.comenzarNube();
		}
			else {
				
				if(Time.time - timerBrownieFloat > 1){
					
					timerBrownieFloat = Time.time;
					timerBrownie --;
					
				}
				
			}
		
		
	}
	
	
		
	/// <summary>
	/// Only schedules the +20 bonus; Update applies it through incrementarDistanciaMethod 0.8 s
	/// later.
	/// </summary>
	public void incrementarDistancia() {
		sumar20 = true;
		timerSumar20 = Time.time;
		
		
	}
	
	
	//INCREMENTO DE METROS Y METROS
	public void incrementarDistanciaMethod(){
		
		// Both values are taken before the 20 is subtracted. A remainder of 0–20 means the jump
		// lands on or crosses a thousand mark. For example, 3015 gives resto 15 and treintaACero
		// 3000, the distance becomes 2995, and the sign reads "3000 KM".
		int resto = distanciaPaisEstado % 1000;
		
		int treintaACero = distanciaPaisEstado - (distanciaPaisEstado % 1000);
		
		// Because distance must be above 71, the lowest result is 52. The exact-50 check in
		// actualizarMetros is therefore still reached one meter at a time.
		if(distanciaPaisEstado > 71) {
				
				
				distanciaPaisEstado = distanciaPaisEstado - 20;
				
				metrosInt = metrosInt + 20;
				
				
				if(resto >= 0 && resto <= 20){
					
					if(paisEstado !=  variableGlobal.URUGUAY ) 
						mostrarCartel(true, treintaACero);
					
					// Set even in Uruguay, where no sign is shown, so the thousand-mark check in
					// actualizarMetros stays muted for the sign duration.
					mostroCartel = true;
					timerCartel = Time.time;
					
				}
				
			
		}
		
		
	}
	
	public void actualizarMetros() {
		
		if(!paralizado){
		
		
			// Adds at most one meter per call, because count is reset to 0 instead of being
			// reduced by the threshold.
			if(!(count < variableGlobal.COUNT_METROS)){
				
				metrosInt ++;
				
				count = 0;
				
					distanciaPaisEstado = distanciaPaisEstado - 1;
					
					// Fires on the first meter past DIST_TOTAL. unaVezFinal keeps the
					// final-platform request to a single time.
					if(metrosInt > variableGlobal.DIST_TOTAL)
						if(unaVezFinal){
						
							plataformaSchedulerJS.crearPlataformaFinal = true;
							unaVezFinal = false;
						
						}
				
				
				
				if(metrosInt > mejorScore && !instancieFireWorks){
					instancieFireWorks = true;
				}
				
			}
			
			// Shows a sign at each exact thousand of remaining distance. Uruguay is left out.
			if(distanciaPaisEstado >= 1000 && distanciaPaisEstado % 1000 == 0 && !mostroCartel && paisEstado != variableGlobal.URUGUAY){
				Debug.Log("mostrar cartel en acutalizar metros..........");
				if(paisEstado != variableGlobal.URUGUAY) 
					mostrarCartel(true,distanciaPaisEstado);
				mostroCartel = true;
				
				timerCartel = Time.time;
				
			}
				
			
			// Requests a rest platform at exactly 50 meters left. The region itself is not
			// switched here.
			if(distanciaPaisEstado == 50 && unaVezCambioPais && paisEstado != variableGlobal.URUGUAY){
				
				unaVezCambioPais = false;
				
				
				
				Debug.Log("cambiando de pais en 50 con pais "+obtenerProximoPais());
					
				
				plataformaSchedulerJS.crearPlataformaDescanso = true;
				
			}
			

			
			
			// "D2" pads to at least two digits, so 7 displays as "07".
			metros.text = metrosInt.ToString("D2");
			
			
			metros.Commit();
			
		}
		else count = 0;
		
	}
	
	/// <summary>
	/// Shows the welcome sign for whichever region paisEstado holds at call time, and re-arms the
	/// 50 meter trigger for that region.
	/// </summary>
	public void ejecutarCambioDePais () {
		
		mostrarCartel(false,0);
		
		unaVezCambioPais = true;
		
	}
	
	//METODOS PARA MOSTRAR EL CARTEL
	public void mostrarCartel (bool cartelKm, int distancia){
		
	
		// With false, shows a welcome sign for the current region. With true, shows a distance
		// sign, or defers it by 5 s when the cannabis sign is busy (estado not 0).
		if(cartelKm == false)
		{
			
			firstText.text = "WELCOME";
		
			string welcome = obtenerPaisCartelSprite();
			cartelJS.cartelFondoSprite.SetSprite(welcome);
			obtenerProximoDesplazamientoCartel();
					
			cartelJS.correrCartel(true);
			
			
			paisText.text = obtenerPais();
			
		}
		else 
		{
			cartelCannavis cartelCannavisJS = (cartelCannavis)GameObject.Find("cartelCanavis").GetComponent(typeof(cartelCannavis));
				
			if(cartelCannavisJS.estado == 0){
	
				// "D3" pads to three digits, so 500 reads "500 KM" and 3000 reads "3000 KM".
				firstText.text = distancia.ToString("D3") + " KM";
					
					cartelJS.correrCartel(false);
				paisText.text = obtenerProximoPais();
			}
			else{
				timerMostrarCartelLuego = Time.time;
					
					mostrarCartelLuego = true;
			}
				
				
				
		}
		
		// The sound and the text commits run in every case, including when the sign was only
		// deferred.
		playPista("mostrarCartelFx");
		
		Debug.Log("cartell..........................");
		
			firstText.Commit();
			
			paisText.Commit();
	}
	
	public void obtenerDesplazamientoCartel() {
			
			// Offsets for the current region. An unmatched id keeps the previous values, which are
			// still passed to the sign.
			if(paisEstado == variableGlobal.HOLANDA)
			{
				posXCartel = 19;
				posYCartel = 136;
			}
			else if(paisEstado == variableGlobal.WASHINGTON){
					posXCartel = -24;
					posYCartel = 112;
			}
			else if(paisEstado == variableGlobal.COLORADO){
				posXCartel = -6;
				posYCartel = 108;
				
			}
			else if(paisEstado == variableGlobal.CALIFORNIA){
				posXCartel = -33;
				posYCartel = 93;
				
				
			}
			else if(paisEstado == variableGlobal.JAMAICA){
				posXCartel = -16;
				posYCartel = 119;
				
			}
			
			if(paisEstado == variableGlobal.URUGUAY){
				posXCartel = -17;
				posYCartel = 120;
				
			}
			
			
			cartelJS.desplazamientoCartel(posXCartel, posYCartel);
		
	}
	
	public void obtenerProximoDesplazamientoCartel() {
			
			
			
			// Offsets used by the welcome branch of mostrarCartel. An unmatched id keeps the
			// previous values.
			if(paisEstado == variableGlobal.URUGUAY){
				
				posXCartel = -33;
				posYCartel = -20;
				
			}
			else if(paisEstado == variableGlobal.JAMAICA){
				
				posXCartel = -59;
				posYCartel = -23;
				
			}
			else if(paisEstado == variableGlobal.CALIFORNIA){
				
				posXCartel = -37;
				posYCartel = -39;
				
				
			}
			else if(paisEstado == variableGlobal.COLORADO){
				
				posXCartel = -39;
				posYCartel = -46;
				
			}
			else if(paisEstado == variableGlobal.WASHINGTON){
				
				posXCartel = 0;
				posYCartel = 0;
				
				
			}
			else if(paisEstado== variableGlobal.HOLANDA){
				
				posXCartel = -39;
				posYCartel = -46;
				
				
			}
			
			cartelJS.desplazamientoCartel(posXCartel, posYCartel);
		
	}
	
	
	
	public string obtenerProximoPaisCartelSprite() {
		
		// Sprite for the region that follows the current one. Uruguay wraps back to Holland, and
		// an unknown id returns null.
		if(paisEstado == variableGlobal.HOLANDA)
		{
				
			   return("welcome_washington");
			
		}
		else if(paisEstado == variableGlobal.WASHINGTON){
				
				return("welcome_colorado");
			
		}
		else if(paisEstado == variableGlobal.COLORADO){
			
			 return("welcome_california");
			
		}
		else if(paisEstado == variableGlobal.CALIFORNIA){
				
				return("welcome_jamaica");
			
			
		}
		else if(paisEstado == variableGlobal.JAMAICA){
				
				return("welcome_uruguay");
			
		}
		
		else if(paisEstado == variableGlobal.URUGUAY){
				
				return("welcome_holland");
			
		}
		else return null;
	}
	
	public string obtenerPaisCartelSprite() {
		
		// Sprite for the current region's welcome sign. An unknown id returns null.
		if(paisEstado == variableGlobal.HOLANDA)
		{
			
			return("welcome_holland");
			
		}
		else if(paisEstado == variableGlobal.WASHINGTON){
			
			return("welcome_washington");
			
		}
		else if(paisEstado == variableGlobal.COLORADO){
			
			return("welcome_colorado");
			
		}
		else if(paisEstado == variableGlobal.CALIFORNIA){
			
			return("welcome_california");
			
			
		}
		else if(paisEstado == variableGlobal.JAMAICA){
			
			return("welcome_jamaica");
			
		}
		
		else if(paisEstado == variableGlobal.URUGUAY){
			
			return("welcome_uruguay");
			
		}
		else return null;
	}
	
	public string obtenerPais () {
		// Display name of the current region. An unknown id returns null.
		if(paisEstado == variableGlobal.HOLANDA)
			return("HOLLAND");
		else if(paisEstado == variableGlobal.WASHINGTON)
			return("WASHINGTON");
		else if(paisEstado == variableGlobal.COLORADO)
			return("COLORADO");
		else if(paisEstado == variableGlobal.CALIFORNIA)
			return("CALIFORNIA");
		else if(paisEstado == variableGlobal.JAMAICA)
			return("JAMAICA");
		else if(paisEstado == variableGlobal.URUGUAY)
			return("URUGUAY");
		else return null;   
	}
	
	
	public string obtenerProximoPais () {
		// Name of the next region in the same cycle that cambiarPais follows. Uruguay wraps to
		// "HOLANDA".
		if(paisEstado == variableGlobal.HOLANDA)
			return("WASHINGTON");
		else if(paisEstado == variableGlobal.WASHINGTON)
			return("COLORADO");
		else if(paisEstado == variableGlobal.COLORADO)
			return("CALIFORNIA");
		else if(paisEstado == variableGlobal.CALIFORNIA)
			return("JAMAICA");
		else if(paisEstado == variableGlobal.JAMAICA)
			return("URUGUAY");
		else if(paisEstado == variableGlobal.URUGUAY)
			return("HOLANDA");
		else return null;
		
	}
	
	//CAMBIO DE PAIS
	public void cambiarPais(){
		
		Debug.Log("cambio pais...."+paisEstado);
		
		// Loading the ending scene does not return from the method, so the Uruguay branch below
		// also runs in this call.
		if(paisEstado == variableGlobal.URUGUAY){
			
			
			Application.LoadLevel("comicFinal");
		}
		
		tk2dSprite floresJS = (tk2dSprite)GameObject.Find("flores").GetComponent(typeof(tk2dSprite));
		
		string sprite = null;
				
		// Each branch moves to the next region, resets its distance, and swaps the flower and
		// background sprites.
		if(paisEstado == variableGlobal.HOLANDA){
			
			 paisEstado =  variableGlobal.WASHINGTON;
			 distanciaPaisEstado = variableGlobal.DIST_WASHINGTON;
			floresJS.SetSprite("flor_Coast_Rhododendron");
			
			sprite = "back_washingthon";
			
			backPais.SetSprite(sprite);
			
			floresJS.scale = new Vector3(1, floresJS.scale.y, floresJS.scale.z);
			
		}
		else if(paisEstado == variableGlobal.WASHINGTON)
		{
			 paisEstado =  variableGlobal.COLORADO;
			 distanciaPaisEstado = variableGlobal.DIST_COLORADO;
			floresJS.SetSprite("flores_Lavander");
			
			sprite = "back_colorado";
			
			backPais.SetSprite(sprite);
			
			floresJS.scale = new Vector3(1, floresJS.scale.y, floresJS.scale.z);
		}
		
		
		else if(paisEstado == variableGlobal.COLORADO)
		{
			
			 paisEstado =  variableGlobal.CALIFORNIA;
			 distanciaPaisEstado = variableGlobal.DIST_CALIFORNIA;
			floresJS.SetSprite("flor_california-poppy");
			sprite = "back_hollywood";
			backPais.SetSprite(sprite);
			
			floresJS.scale = new Vector3(1, floresJS.scale.y, floresJS.scale.z);
			
		}
		else if(paisEstado == variableGlobal.CALIFORNIA)
		{
			
			 paisEstado =  variableGlobal.JAMAICA;
			 distanciaPaisEstado = variableGlobal.DIST_JAMAICA;
			floresJS.SetSprite("flores_ibiscos");
			sprite = "back_jamaica";
			
			
			floresJS.scale = new Vector3(1, floresJS.scale.y, floresJS.scale.z);
			
			
			backPais.SetSprite(sprite);
		}
		else if(paisEstado == variableGlobal.JAMAICA ){
			
		
			 paisEstado =  variableGlobal.URUGUAY;
			 distanciaPaisEstado = variableGlobal.DIST_URUGUAY;
			floresJS.SetSprite("flores_margaritas");
			sprite = "back_montevideo";
			
			
			// Uruguay's flowers are the only ones widened, to 1.03. Every other branch sets the x
			// scale back to 1.
			floresJS.scale = new Vector3(1.03f, floresJS.scale.y, floresJS.scale.z);
			
			
					
			
			backPais.SetSprite(sprite);
			

		}
		else if(paisEstado == variableGlobal.URUGUAY){
			
			  paisEstado =  variableGlobal.HOLANDA;
			 distanciaPaisEstado = variableGlobal.DIST_HOLANDA;
			floresJS.SetSprite("flores_tulipanes");
			sprite = "back_holanda";
			
			backPais.SetSprite(sprite);
			
			floresJS.scale = new Vector3(1, floresJS.scale.y, floresJS.scale.z);
			
			
		}
		
		
		// Runs after paisEstado has changed, so the coefficient belongs to the new region.
		cambiarVelocidadPorPais();
		
		Debug.Log("distancia pais estado seteada "+distanciaPaisEstado);
		
		
				
		// The current platform is first moved to the origin. cambiarPlatCambioPais then copies
		// that position, so the rest platform appears at 0,0.
		volverACeroPosiciones();
		cambiarPlatCambioPais();	
		
		if(PlayerPrefs.GetInt("music") == 1){
		
			AudioClip sonidoPais = elegirSonidoBase();
				
			// Restarts playback only when the track changes. Holland to Washington, for example,
			// shares sonidoBase and keeps playing without a restart.
			if(sonidoPais != audio.clip) {
					
				audio.clip = sonidoPais;
						
				audio.Play();
				
			}
		}
		
	}
	
	public void cambiarPlatCambioPais() {
		
		// The prefab name is "plataformaDescanso" followed by the scheduler's region string.
		GameObject plat = (GameObject)Instantiate(Resources.Load("plataformaDescanso" + plataformaSchedulerJS.paisStr ));
		
		Vector3 posPlat = plat.transform.position;
		
		posPlat.x = crikiJS.plataformaActualCriki.transform.position.x;
		
		posPlat.y = crikiJS.plataformaActualCriki.transform.position.y ;
		
		plat.transform.position = posPlat;
		
		plataformaSchedulerJS.plataformaActual = plat;
				
		crikiJS.paisStrActualizado = plataformaSchedulerJS.paisStr;
					
		crikiJS.setearDeltaPlatEspecial();
		
		// Destroyed only after its position has been copied and the new platform has been set as
		// current on both the scheduler and the character.
		Destroy(crikiJS.plataformaActualCriki);
		
		
		// Only the Colorado rest platform also moves the character down by 20 units.
		if(plataformaSchedulerJS.paisStr == "COLORADO"){
			Debug.Log("bajando grillo en colorado");
			float distancia = GameObject.Find("criki").transform.position.y - 20;
			
			Vector3 posCriki = GameObject.Find("criki").transform.position;
			
			posCriki.y = distancia;
			
			GameObject.Find("criki").transform.position = posCriki;	
		}
			
		
	}
	
	public void habilitarTexto(string tipoTexto) {
		
		
		textoPowerUp.active = true;
		
		// An unrecognised type keeps the previous sprite but still shows and animates the text.
		if(tipoTexto == "antiBug"){ 
			((tk2dSprite)textoPowerUp.GetComponent(typeof(tk2dSprite))).SetSprite("poder_antibug");
			
		}
		else if(tipoTexto == "brownie") {
			
			((tk2dSprite)textoPowerUp.GetComponent(typeof(tk2dSprite))).SetSprite("poder_hightrip");
			
		}
		else if(tipoTexto == "juca") {
			
			((tk2dSprite)textoPowerUp.GetComponent(typeof(tk2dSprite))).SetSprite("poder_juka");
			
		}
		
		else if(tipoTexto == "hongo") {
			
			((tk2dSprite)textoPowerUp.GetComponent(typeof(tk2dSprite))).SetSprite("poder_psych");
			
		}
		else if(tipoTexto == "hashish") {
			
			((tk2dSprite)textoPowerUp.GetComponent(typeof(tk2dSprite))).SetSprite("poder_hashish");
			
		}
		
		else if(tipoTexto == "bajon") {
			
			((tk2dSprite)textoPowerUp.GetComponent(typeof(tk2dSprite))).SetSprite("bajon");
			
		}
		else if(tipoTexto == "recovery") {
			
			((tk2dSprite)textoPowerUp.GetComponent(typeof(tk2dSprite))).SetSprite("poder_recovery");
			
			// Only "recovery" and "bajon" start the timer that Update uses to hide the text.
			timerHamburguesa = Time.time;
			
			hayComboHamburguesa = true;
			
		}
		
		
		// Every type except "bajon" plays the entry animation. All but "recovery" then queue the
		// looping combo text.
		if(tipoTexto != "bajon" ){
		
			((Animation)textoPowerUp.GetComponent(typeof(Animation))).Play("creaComboTexto");
			
			if(tipoTexto != "recovery")
				((Animation)textoPowerUp.GetComponent(typeof(Animation))).PlayQueued("porComboText");
			
			animacionCombo.active = true;
		}
		else {
			
			((Animation)textoPowerUp.GetComponent(typeof(Animation))).Play("bajon");
			
			// Stamped 2 s in the future. Since Update hides the text once more than 2 s have
			// passed since the stamp, the text stays up for about 4 s.
			timerHamburguesa = Time.time + 2;

			Debug.Log("timerHamburguesa"+timerHamburguesa);
			
			hayComboHamburguesa = true;
	
		}
			
		
		
	}
	
	public void volverACeroPosiciones() {
		
		GameObject plataforma = crikiJS.plataformaActualCriki;
		
		
		Vector3 posPlataforma = plataforma.transform.position;
		posPlataforma.x = 0;
		posPlataforma.y = 0;
		plataforma.transform.position = posPlataforma;
		
		
		// The character goes to x 0 at the special-platform height, with a fixed platform delta of
		// 130, before the scheduler replaces the other platforms.
		crikiJS.setearPosicion(0, variableGlobal.DESP_PLAT_ESPECIAL);
		crikiJS.plataformaDELTAX = 130;
		
		plataformaSchedulerJS.eliminarYCambiarPlataformas(plataforma);
		
	}
	
	public void aumentarCamaraEffects () {
		
		// After one raise, the effects camera sits level with the fixed front camera and above the
		// main one. Calls add up, but restablecerCameraEffect always returns to the depth saved in
		// Start.
		cameraEfects.depth = cameraEfects.depth + 2;
		
		
	}
	
	public void restablecerCameraEffect() {
		
		cameraEfects.depth = deepthCameraEffect;
		
	}
	
	public void freezarTablero (bool deboFreezar) {
		
		if(deboFreezar){
			aumentarCamaraEffects();
					
			freezeSprite.active = true;
					
			Instantiate(Resources.Load("animFreeze"));
		}
		else{
			
			restablecerCameraEffect();
			
			freezeSprite.active  = false;
			
		}
		
		
		
	}
	
	public void incrementarHojaCannabis () {
		
		
			
		hojaCannabis ++;
		
		hojasCannabisText.text = hojaCannabis.ToString();
		
		hojasCannabisText.Commit();	
		
		// Triggers only on exactly the tenth leaf; later leaves just update the counter.
		if(hojaCannabis == 10){
			
			count = 0;
			
			StartCoroutine(irAlCielo());
			
			crikiJS.particleEmitterHumo.active = false;
			
			
			playPista("rayoFx");
			
		}
		
		
	}
	
	public void agarreHachis() {
		
		// A lower threshold makes meters count faster. At 60 fps, 3 gives about 20 meters per
		// second.
		variableGlobal.COUNT_METROS = 3;
		
		deboTintinearTablero = true;
		
		unaVezSonido = true;
		
		habilitarTexto("hashish");
		
		// The boost is applied from the base values: with COEF 1.2, speed becomes SPEED_INI × 1.3.
		cambioXSpeed(variableGlobal.COEF + 0.1f);

		plataformaSchedulerJS.eliminarYCambiarPlataformas10Hoja();
		
		
		crikiJS.cambiarEstado(variableGlobal.FASO);
		
		plataformaSchedulerJS.huboCreacionPremioMethod(variableGlobal.FASO);
		
		
	}
	
	public IEnumerator irAlCielo () {
		
		GameObject rayo = (GameObject)Instantiate(Resources.Load("rayo"));
		
		// Tilts the lightning 14 degrees about the y axis and places it at x −1.2.
		rayo.transform.rotation = Quaternion.Euler(0, 14f, 0);
		
		float posXActualRayo = -1.2f;
		
		Vector3 posRayo = rayo.transform.position;
		
		posRayo.x = posXActualRayo;
		
		rayo.transform.position = posRayo;
	
		
		crikiJS.quedarseQuietoPorCaida = true;
		
		crikiJS.moverCamara = false;
		
		crikiJS.comenzar = false;
		
		crikiJS.transformarParaCielo();
		
		// Stops meter counting.
		paralizado = true;
		
		// Waits 2 × 0.8 = 1.6 s of scaled time, so a pause with timeScale 0 stalls the coroutine
		// here.
		for(int cont=0; cont < 2; cont ++) {	
		
			yield return new WaitForSeconds(0.8f);
		
		}
		
		
		anularBrownie();
		
		activarCortina();
		
		((cortina)cortinaObj.GetComponent(typeof(cortina))).irAlCielo = true;
		
	}
	
	public void terminarCielo() {
		
		destruirNubes();
		plataformaSchedulerJS.terminarCielo();
		
		Destroy(GameObject.Find("cielo(Clone)"));
		
		cambioEstacionJS.cambiarColorFondoBlanco(false);
		
	}
	
	public void destruirNubes() {
		
		// FindGameObjectsWithTag throws if the "plataforma" tag is not defined. Only objects whose
		// names contain "nube" are destroyed.
		GameObject[] plataformas = GameObject.FindGameObjectsWithTag("plataforma");
	
		
		foreach(GameObject plat in plataformas) {
		
			if(plat.name.Contains("nube"))
					Destroy(plat);
		
		}

	}
	
	public void hongoEffect1() {
		
		timerHongo = Time.time;
		
		// Speeds up meter counting until resolverHongo1 sees DURACION_HONGO run out.
		variableGlobal.COUNT_METROS = 2;
		
		// The shake component is looked up by its type name on the background camera.
		shake shakeHipnos = tk2dCameraBackGround.GetComponent("shake") as shake;
		
		shakeHipnos.Shake();
		
		habilitarTexto("hongo");
		
		comenzarTimerHongo1 = true;
		
	}
	
	public void agarreJuca() {
		
		timerJuca = Time.time;
		
	
		habilitarTexto("juca");
		
		variableGlobal.COUNT_METROS = 2;
		
		comenzarTimerJuca = true;
		
	}
	
	
	public void comiBrownie() {
		comenzarTimerBrownie = true;
		timerBrownie = 5;
		
		timerBrownieFloat = Time.time;
		
		// Checks the distance sign's state, not the cannabis sign's. Setting the cannabis sign to
		// 1 makes later distance signs in mostrarCartel defer.
		if(cartelJS.estado == 0){
			
			cartelCannavis cartelCannavisJS = (cartelCannavis)GameObject.Find("cartelCanavis").GetComponent(typeof(cartelCannavis));
			
			cartelCannavisJS.estado = 1;
		}
		
	}
	
	public void restablecerValoresDELTASPEED() {
		
		// Rebuilds speed and meter rate from their base values, undoing pickup changes. The int
		// cast truncates, so a product of 6.5 would become 6.
		variableGlobal.VXSPEED = variableGlobal.SPEED_INI * variableGlobal.COEF;
		
		variableGlobal.COUNT_METROS = (int)(variableGlobal.COUNT_METROS_INI * variableGlobal.COEF);
		
		
		Debug.Log("restaurando delta speed");
		
	}
	
	
	
	
	public void restablecerValoresDELTASALTO() {
		
		
		variableGlobal.DELTA_SALTO = variableGlobal.DELTA_SALTO_INI * variableGlobal.COEF;

		variableGlobal.DESP_MARIQUITA = variableGlobal.DESP_MARIQUITA_INI * variableGlobal.COEF;
		
		Debug.Log("restaurando delta salto");
		
	}
	
	public void cambioSalto(float coef) {
		
		
		// Multiplies the current values, so repeated calls compound. Only an exact 1.6f pins
		// DESP_MARIQUITA to 370.
		variableGlobal.DELTA_SALTO = variableGlobal.DELTA_SALTO * coef;

		
		if(coef == 1.6f)
			variableGlobal.DESP_MARIQUITA = 370;
		else variableGlobal.DESP_MARIQUITA = variableGlobal.DESP_MARIQUITA *coef;

	
		
	}
	
	public void cambioVelocidad(float coef) {
		
		
		// Compounds on the current speed, unlike cambioXSpeed, which starts from SPEED_INI.
		variableGlobal.VXSPEED = variableGlobal.VXSPEED * coef;

		
	}
	
	public void cambioXSpeed(float coef) {
			
			// Derived from the base values, so repeated calls with the same coefficient give the
			// same result.
			variableGlobal.VXSPEED = variableGlobal.SPEED_INI * coef;
							
			variableGlobal.DELTA_SALTO = variableGlobal.DELTA_SALTO_INI * coef;
		
			if(coef == 1.6f)
				{		
					variableGlobal.DESP_MARIQUITA = 370;	
				}
				else {
					variableGlobal.DESP_MARIQUITA = variableGlobal.DESP_MARIQUITA_INI * coef;
				}
				
			
			Debug.Log("la velocidad ahora es de "+variableGlobal.VXSPEED);
		
	}
	
	//Audio
	public void playPista(string fx) {
		
		// Plays nothing when the fx preference is 0 or missing. Unrecognised names are ignored.
		if(PlayerPrefs.GetInt("fx") == 1){
			if(fx == "rayoFx")
				audioSecundarioFx.PlayOneShot(rayoFx);
			
			if(fx == "comioHamburguesaFx")
				audioSecundarioFx.PlayOneShot(comioHamburguesaFx);
			
			if(fx == "erutoFx")
				audioSecundarioFx.PlayOneShot(erutoFx);
			
			if(fx == "mostrarCartelFx")
				audioSecundarioFx.PlayOneShot(mostrarCartelFx);
				
		}
		
	}
	
	
	//Options Methods
	
	public void onReset () {
		// Resets the time scale, because a pause may have left it at 0 and the new scene would
		// start frozen.
		Time.timeScale = 1;
		Application.LoadLevel("criki");
		
	}
	
	public void onExit () {
		
		Time.timeScale = 1;
		Application.LoadLevel("home");
		
	}
	
	public void onMusic () {
		
		// Any stored value other than 1, including a missing key, switches music on.
		if(PlayerPrefs.GetInt("music") == 1){
			PlayerPrefs.SetInt("music", 0);
			musicSprite.SetSprite("sound_music2");
						
			audio.Stop();		
		}
		else {
			PlayerPrefs.SetInt("music", 1);
			musicSprite.SetSprite("sound_music");
			
						
			audio.Play();		
		}
		
	}
	
	public void onFx () {
						
			// Any stored value other than 1, including a missing key, switches effects on.
			if(PlayerPrefs.GetInt("fx") == 1){
				PlayerPrefs.SetInt("fx", 0);
				fxSprite.SetSprite("sound_fx2");
					
				
			}
			else {
				fxSprite.SetSprite("sound_fx");
				PlayerPrefs.SetInt("fx", 1);
				
			}
		
	}
	
	public void onSound () {
				
			musicJS.apareceDesaparecer();
		
	}
	
	//OPTIONS PAUSE
	public void onPause () {
		
		
		// Pausing is refused while the character is falling (CAIDA). It stops whichever scheduler
		// is running: the cloud scheduler in the sky, or the platform scheduler otherwise.
		if(pausa == false && comenzar == true && crikiJS.estado != variableGlobal.CAIDA){
			
			
			comenzar = false;
			
			crikiJS.comenzar = false;
		
			if(crikiJS.estoyEnCielo)
				((nubePlataformaScheduler)GameObject.Find("cielo(Clone)").GetComponent(typeof(nubePlataformaScheduler))).comenzar = false;
			else plataformaSchedulerJS.comenzar = false;

			

			pausa = true;
			
			fondoNegro.active = true;
			
			Vector3 posFondo = fondoNegro.transform.position;
			
			posFondo.x = 0;
			
			posFondo.y = 0;
			
			fondoNegro.transform.position = posFondo;
			
			
			pauseSprite.SetSprite("pause_04");
			
			// A time scale of 0 also stops Time.time and Time.deltaTime, so all timers and fades
			// above hold still while paused.
			Time.timeScale = 0;
			
			audio.Stop();
			
			
		}
		else if(pausa == true){
			
			((startNumberos)GameObject.Find("number").GetComponent(typeof(startNumberos))).desdePausa();
			
			// The comenzar flags are not set back in this branch.
			pausa  = false;
			
			fondoNegro.active = false;
			
			Time.timeScale = 1;
			
			pauseSprite.SetSprite("pause_03");
			
						
			
			if(PlayerPrefs.GetInt("music") == 1){				
						
						audio.Play();		
			}		
		}			
		
	}
	
	public void congelarCaracoles(bool pausar) {
		
		
		// Reaches only objects tagged "objetos" whose names contain "caracol", and sets their
		// pausar flag.
		GameObject[] objetosEnLaEscena = GameObject.FindGameObjectsWithTag("objetos");
	
		
		foreach(GameObject obj in objetosEnLaEscena) {
		
			if(obj.name.Contains("caracol"))
				((caracol) obj.GetComponent(typeof(caracol))).pausar = pausar;
					
		}
		
	}
	
	
}
