/*
 * Restores an object after a delay: reset() records the time, and once more than 3 seconds pass,
 * Update calls resetear, which puts back layer 8, re-enables the BoxCollider and sets x and y
 * scale to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class cannabis : MonoBehaviour {

	private float timerReset;
	private bool hayReset = false;
	
	// Use this for initialization
	public virtual void Start () 
	{
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		if(hayReset && Time.time - timerReset > 3)
		{
			// Cleared first so resetear runs only once for each reset call.
			hayReset = false;
			resetear();
		}
	}
	
	public virtual void reset()
	{
		hayReset = true;
		timerReset = Time.time;
	}
	public virtual void resetear()
	{
		gameObject.layer = 8;
		((BoxCollider) GetComponent(typeof(BoxCollider))).enabled = true;
		transform.localScale = new Vector3(1, transform.localScale.y, transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x, 1, transform.localScale.z);
	}
}
