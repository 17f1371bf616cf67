/*
 * Slides a rock left at VEL_CTTE units per second and, unless esCollider is set, spins it around z
 * at 200 degrees per second. setearVelocidad maps tipo 0 to 3 onto 130, 180, 220 or 300, and any
 * other value keeps the current speed.
 */
using System;
using UnityEngine;

[Serializable]
public class rocaGigante : MonoBehaviour
{
	private float VEL_CTTE = 130;
	
	
	private readonly float GRAVITY_CTTE = 200;
	
	
	private readonly float ROTACION = 200;
	
	
	int SPEED_INI = 120;
	
	
	public bool esCollider;
	
	
	public rocaGigante()
	{
	}
	
	
	public void Start()
	{
	}
	
	
	public void Update()
	{
		transform.position = new Vector3(transform.position.x - VEL_CTTE * Time.deltaTime, transform.position.y, transform.position.z);
		
		if (!esCollider)
			transform.Rotate(Vector3.back * - 1 * ROTACION * Time.deltaTime);
	}
	
	
	public void  setearVelocidad(int tipo)
	{
		if (tipo == 0)
			VEL_CTTE = 130;
		else if (tipo == 1)
			VEL_CTTE = 180;
		else if (tipo == 2)
			VEL_CTTE = 220;
		else if (tipo == 3)
			VEL_CTTE = 300;
	}
}
