/*
 * Plays the end-of-game sequence when criki nears this object. criki brakes, and when that clip
 * completes, llego freezes the run, slows the scene, spawns lightning and smoke, and starts a
 * coroutine. Two seconds later the coroutine plays wellDone and starts timer. At 1.5 s Update
 * plays criki's venia clip, which hands off to irme, and at 5 s it saves the score and loads
 * comicFinal. unaVezParalizar, unaVezGrilloCorrer and ejecutoAnimacion keep each step in its turn.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class wellDoneFinal : MonoBehaviour
{

	bool ejecutoAnimacion = false;
	float timer;
	
	GameObject crikiObj;
	
	bool unaVezParalizar = true;
	bool unaVezAnimar;
	
	float timerAnimar;
	
	bool unaVezGrilloCorrer = true;

	private sceneScheduler sceneSchedulerJS;
	
	// Use this for initialization
    public virtual	void Start ()
	{
		 	
		crikiObj = GameObject.Find("criki");
		
		sceneSchedulerJS = (sceneScheduler)GameObject.Find("sceneScheduler").GetComponent(typeof(sceneScheduler));
	
		
	}

	// Update is called once per frame
    public virtual	void Update ()
	{
	
	// Fires when this object is less than 510 units ahead of criki. The branch keeps running each
	// frame until llego clears unaVezParalizar.
	if (unaVezParalizar)
		if  ( transform.position.x - crikiObj.transform.position.x < 510)
		{
			((criki)crikiObj.GetComponent(typeof(criki))).piernas.active = false;

 			((criki)crikiObj.GetComponent(typeof(criki))).miAnimationTorso.Play("frenada");
			((criki)crikiObj.GetComponent(typeof(criki))).miAnimationTorso.AnimationCompleted = (a, b) => llego();			
			
		}
	
	if (ejecutoAnimacion){
		
		if(Time.time - timer > 1.5f && unaVezGrilloCorrer){
			unaVezGrilloCorrer = false;
			
			((criki)crikiObj.GetComponent(typeof(criki))).miAnimationTorso.Play("venia");
			((criki)crikiObj.GetComponent(typeof(criki))).miAnimationTorso.AnimationCompleted = (a, b) => irme();
			
		}
		
	}
	
	// Counted from llego, this is about 7 s in: the 2 s coroutine wait plus 5 s.
	if (ejecutoAnimacion)
		
		if(Time.time - timer > 5){
			
			guardarPuntaje();
			Application.LoadLevel("comicFinal");
		}
		
		
	}
	
    public virtual	void guardarPuntaje ()
	{
		
		// GetFloat returns 0 for a missing key, so any positive distance sets scoreMax on the
		// first save.
		if (sceneSchedulerJS.metrosInt > PlayerPrefs.GetFloat("scoreMax"))
		{
			
			
			PlayerPrefs.SetFloat("scoreMax",sceneSchedulerJS.metrosInt);
		}
		
		PlayerPrefs.SetFloat("scoreActual",sceneSchedulerJS.metrosInt);
		
		float miPuntaje = calcularPuntaje();

		PlayerPrefs.SetFloat("miPuntaje",miPuntaje);
		
		Debug.Log("guardando score " + 
			PlayerPrefs.GetFloat("scoreActual") + "puntaje"+

				
				PlayerPrefs.GetFloat("miPuntaje"));
		
		
	}
	
    public virtual	float calcularPuntaje ()
	{
		
		// timeStart must have been stored from Time.time. If the key is missing it reads 0, and
		// the whole time since startup counts.
		float timeStart = PlayerPrefs.GetFloat("timeStart");
		
		float timeEnd = Time.time;
		float timeTotal = timeEnd - timeStart;
		
		Debug.Log("tiempo " + timeTotal);
		
		// Each 600 s of play adds 1 to the divisor. For example, 15253 m in 600 s gives 15253 / 2
		// = 7626.5, and 0 s gives the distance itself.
		timeTotal = timeTotal / 600;
		timeTotal = timeTotal + 1;
		
		Debug.Log("tiempo luego de cuentas " + timeTotal);
		
		float total = sceneSchedulerJS.metrosInt / timeTotal;
		
		Debug.Log("total " + total);
		
		return(total);

		
		
	}
	
	
    /// <summary>
    /// Called when venia completes. It resumes criki's movement with moverCamara off and calls
    /// cambioXSpeed with 2.
    /// </summary>
    public virtual	void irme ()
	{
		
	
		((criki)crikiObj.GetComponent(typeof(criki))).animacionPiernasNormal();
		((criki)crikiObj.GetComponent(typeof(criki))).miAnimationTorso.Play("correHamburguesa");
		((criki)crikiObj.GetComponent(typeof(criki))).comenzar = true;
		((criki)crikiObj.GetComponent(typeof(criki))).moverCamara = false;
		
		((sceneScheduler)GameObject.Find("sceneScheduler").GetComponent(typeof(sceneScheduler))).cambioXSpeed(2) ;
	
	}
	
	
    public virtual	void llego ()
	{
		
		// Clearing the flag ends the braking branch in Update.
		unaVezParalizar = false;
		
		
		((criki)crikiObj.GetComponent(typeof(criki))).miAnimationTorso.Play("grillote");
		
		sceneSchedulerJS.comenzar = false;
		
		((criki)crikiObj.GetComponent(typeof(criki))).comenzar = false;
		
		sceneSchedulerJS.cambioXSpeed(0.7f); 
		
		timerAnimar = Time.time;
		
		unaVezAnimar = true;
		
		Instantiate(Resources.Load("rayoFinal"));
		
		sceneSchedulerJS.playPista("rayoFx");
		StartCoroutine(ejecutarFinal());
		
		GameObject go = (GameObject)Instantiate(Resources.Load("humoCigarro"));
		// Places the smoke 50 units to the right of and above criki, keeping the prefab's z.
		go.transform.position = new Vector3(crikiObj.transform.position.x + 50,go.transform.position.y,go.transform.position.z);
		go.transform.position = new Vector3(go.transform.position.x,crikiObj.transform.position.y + 50,go.transform.position.z);


	 	((criki)crikiObj.GetComponent(typeof(criki))).particleEmitterHumo.active = true;
		((criki)crikiObj.GetComponent(typeof(criki))).particleEmitterHumo.transform.localPosition=new Vector3(40,((criki)crikiObj.GetComponent(typeof(criki))).particleEmitterHumo.transform.localPosition.y,((criki)crikiObj.GetComponent(typeof(criki))).particleEmitterHumo.transform.localPosition.z);
		
		((criki)crikiObj.GetComponent(typeof(criki))).particleEmitterHumo.transform.localPosition=new Vector3(((criki)crikiObj.GetComponent(typeof(criki))).particleEmitterHumo.transform.localPosition.x,30,((criki)crikiObj.GetComponent(typeof(criki))).particleEmitterHumo.transform.localPosition.z);
		
		
		((criki)crikiObj.GetComponent(typeof(criki))).particleEmitterHumo.enableEmission = true;
		
		
			
	}
	
    /// <summary>
    /// Started from llego. After 2 s it plays wellDone and stamps timer, which Update's 1.5 s and 5
    /// s checks measure from.
    /// </summary>
    public virtual	IEnumerator ejecutarFinal ()
	{
		///animar hamburguesa
		
		yield return new WaitForSeconds(2f);
		
		
		 ((Animation)GetComponent(typeof(Animation))).Play("wellDone");
		
		ejecutoAnimacion = true;
		
		timer = Time.time;
	}
}
