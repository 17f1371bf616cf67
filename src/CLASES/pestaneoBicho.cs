/*
 * Makes a sprite blink every 2.5 seconds, alternating between two blink clips and two resting eye
 * sprites.
 */
using UnityEngine;

[System.Serializable]
public class pestaneoBicho : MonoBehaviour {
	public tk2dSpriteAnimator myAnimator;
	private int random;
	private float timer;
	private int tipo;
	public pestaneoBicho(){}
	
	public virtual void Start () {
	 
	}
	
	public virtual void Update () {
		if(Time.time- timer > 2.5f){
			timer = Time.time;
			pestaneo();
		}
	}
	
	public virtual void pestaneo() {
		if(tipo==0)
			myAnimator.Play("pestaneoBicho1");
		else
			myAnimator.Play("pestaneoBicho2");
		
		// Assigning, not adding, keeps a single completion handler, so each finished clip flips
		// tipo once and sets the matching resting sprite.
		myAnimator.AnimationCompleted = delegate { cambiarSprite(); };
	}
	
	public virtual void cambiarSprite() {
		if(tipo==0){
			tipo =1;
			((tk2dSprite)GetComponent(typeof(tk2dSprite))).SetSprite("bicho_ojo_03");	
		}else{
			tipo =0;
			((tk2dSprite)GetComponent(typeof(tk2dSprite))).SetSprite("bicho_ojo_01");
		}
	}
}
