/*
 * Blinks the sprite every 2 seconds: Update plays clip pestaneo1 or pestaneo2 by tipo, and clip
 * completion swaps the resting eye sprite.
 */
using UnityEngine;

[System.Serializable]
public class pestaneoGrillo : MonoBehaviour {
	public tk2dSpriteAnimator myAnimator;
	private int random;
	private float timer;
	private int tipo;
	public pestaneoGrillo(){}
	
	public virtual void Start () {
	 
	}
	
	public virtual void Update () {
		if(Time.time- timer > 2){
			timer = Time.time;
			pestaneo();
		}
	}
	
	public virtual void pestaneo() {
		if(tipo==0)
			myAnimator.Play("pestaneo1");
		else
			myAnimator.Play("pestaneo2");
		myAnimator.AnimationCompleted = delegate { cambiarSprite(); };
	}
	
	public virtual void cambiarSprite() {
		// Flipping tipo here makes the next blink use the other clip and eye sprite.
		if(tipo==0){
			tipo =1;
			((tk2dSprite)GetComponent(typeof(tk2dSprite))).SetSprite("grillo_ojo_03");	
		}else{
			tipo =0;
			((tk2dSprite)GetComponent(typeof(tk2dSprite))).SetSprite("grillo_ojo_01");
		}
	}
}
