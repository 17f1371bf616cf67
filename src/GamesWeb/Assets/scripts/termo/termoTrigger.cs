/*
 * Marks the moment criki passes this termo and deactivates some pickups that touch it. The first
 * time criki's x is greater than this object's x, it sets posCrikiMayorTermo on the termoScheduler
 * attached to the object named plataformaScheduler.
 */
using UnityEngine;

[System.Serializable]
public class termoTrigger : MonoBehaviour
{
	
	float timerDestroy;
	GameObject crikiObj;
	bool unaVez;
		
	public termoTrigger (){
				
		unaVez = true;
	}
	
	public virtual void Start (){
		
		timerDestroy = Time.time;
		crikiObj = GameObject.Find("criki");
    }
	float posCrikiActual;

    public virtual	void Update (){
		
		if (crikiObj.transform.position.x > transform.position.x  	){
		
			
		if(unaVez){
				((termoScheduler)GameObject.Find("plataformaScheduler").GetComponent(typeof(termoScheduler))).posCrikiMayorTermo=true;
		unaVez = false;
		}
		}
			
		
	}

    public virtual	void OnTriggerEnter (Collider other){
		
		// Matching pickups are deactivated, not destroyed.
		if(other.name.Contains("hojaCannabis") || other.name.Contains("brownie") || other.name.Contains("hongo") )
			other.gameObject.active = false;
		
		
		
		
	}//fin on trigger enter
	
	
}
