/*
 * Opens a 20-second window when the player is in one of five termo zones, and inside it asks
 * plataformaScheduler once to build a termo platform and then schedules two red-bug spawns. creo
 * and timerCreacion mark the window, unaVez guards the one-time request, and tipo steps from
 * PRIMER_BICHO to SEGUNDO_BICHO to NADA. The bug timer waits for termoTrigger to set
 * posCrikiMayorTermo.
 */
using UnityEngine;

[System.Serializable]
public class termoScheduler : MonoBehaviour
{
	
	float timerBicho;
		
plataformaScheduler plataformaSchedulerJS;
	
	private sceneScheduler sceneSchedulerJS;
	
	
	bool unaVez;
	
	bool creo =false;
	
	int tipo;
	/// <summary>
	/// NADA has no initializer, so it is 0, the state in which neither bug branch runs.
	/// </summary>
	private readonly int NADA;
	
	readonly int PRIMER_BICHO =	1;
	readonly int SEGUNDO_BICHO=2;
	
public bool posCrikiMayorTermo =false;
	
	public termoScheduler (){
	}
	
	public virtual void Start (){
	
		plataformaSchedulerJS = (plataformaScheduler)GameObject.Find("plataformaScheduler").GetComponent(typeof(plataformaScheduler));
		sceneSchedulerJS = (sceneScheduler)GameObject.Find("sceneScheduler").GetComponent(typeof(sceneScheduler));
		crikiJS = (criki)GameObject.Find("criki").GetComponent(typeof(criki));
	
	}
	private criki crikiJS;
	
	float timerCreacion;
	
    public virtual	void Update (){
		
		if (estaEnRadio(plataformaSchedulerJS.ZONA_TERMO) || estaEnRadio(plataformaSchedulerJS.ZONA_TERMO2) || estaEnRadio(plataformaSchedulerJS.ZONA_TERMO3) || estaEnRadio(plataformaSchedulerJS.ZONA_TERMO4) || estaEnRadio(plataformaSchedulerJS.ZONA_TERMO5))
		if(!creo && crikiJS.estado!=variableGlobal.BAJON && crikiJS.estado!=variableGlobal.HAMBURGUESA){
			creo = true;
			unaVez = true;
			timerCreacion = Time.time;			
		}
		
		
		if(creo){
			if(Time.time - timerCreacion > variableGlobal.DURACION_TERMO){
				creo = false;
				Debug.Log("CREACION SE VUELVE A PONER EN FALSE");
			}
		}
		
		
		
		
		
		// While huboCreacionPremio is set, unaVez stays true, so the request is tried again on
		// later frames of the same window.
		if(creo && unaVez	 && !plataformaSchedulerJS.huboCreacionPremio){
			unaVez = false;
			Debug.Log("MANDO A CREAR TERMO");
			plataformaSchedulerJS.crearTermo=true;
			((criki)GameObject.Find("criki").GetComponent(typeof(criki))).pegoBichoUnaVez=false;
			plataformaSchedulerJS.cambieVelocidadPorBicho = false;
		tipo =	PRIMER_BICHO;
		posCrikiMayorTermo = false;
			
Debug.Log("CREANDO PLATAFORMA TERMO  ");
			
		}
		
		
		if (tipo == PRIMER_BICHO){
			
			
			
		if(posCrikiMayorTermo)
		 {
			 // A timerBicho older than timerCreacion belongs to an earlier window, so the first
			 // frame after criki passes the termo only restarts it.
			 if (timerBicho < timerCreacion){
				   unaVez =false;
				  
				  
				 
					Debug.Log("Entra una vez" + Time.time );
					timerBicho = Time.time;
					 
				 }else
				 {
				 	// With TIMER_CREACION_BICHO at 8, the first bug comes 4 s after criki passes
				 	// the termo and the second comes 8 s after that.
				 	if((Time.time - timerBicho) > (variableGlobal.TIMER_CREACION_BICHO / 2)){
						
						
								plataformaSchedulerJS.crearBichoColorado =true;
						
						timerBicho = Time.time;
						tipo = SEGUNDO_BICHO;
					}
					
				 }
			}
			
			
			
		} else if(tipo == SEGUNDO_BICHO)
		{
		
			if ((Time.time - timerBicho) > variableGlobal.TIMER_CREACION_BICHO)
				{
						plataformaSchedulerJS.crearBichoColorado =true;
						
						tipo = NADA;
				}					
		}
	}


public	bool estaEnRadio(float posicion){
		// Returns true only when metrosInt is 0 to 20 past posicion: metrosInt 105 and posicion
		// 100 give 5, which is true, while posicion 110 gives -5, which is false.
		return	(	sceneSchedulerJS.metrosInt - posicion < 0	||	sceneSchedulerJS.metrosInt - posicion >20		 	 	?  false : true ) ;
	}
	
	
}
