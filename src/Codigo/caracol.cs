/*
 * Moves a spinning object leftward while it bounces. Each unpaused frame it slides left at
 * VEL_CTTE units per second and turns 200 degrees per second. It falls under a gravity of 200,
 * which is replaced by an upward speed of 100 whenever it sinks below the height given to
 * setearYPlataforma plus 50. It destroys itself after 15 unpaused seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class caracol : MonoBehaviour {

	private float VEL_CTTE = 130;
	private readonly float GRAVITY_CTTE = 200;
	private readonly float ROTACION = 200;
	private int SPEED_INI = 100;
	private float timerDestroy;
	private float vSpeed;
	private float posMinima;
	public bool pausar;
	
	// Use this for initialization
	public virtual void Start () {
		timerDestroy = Time.time;
	}
	
	public virtual void setearYPlataforma(float posY)
	{
		posMinima = posY;
		int a = UnityEngine.Random.Range(0, 180);
		transform.rotation = Quaternion.Euler(0, 0, a);
	}
	// Update is called once per frame
	public virtual void Update () 
	{
		if(!pausar)
		{
			transform.position = new Vector3(transform.position.x - VEL_CTTE * Time.deltaTime, transform.position.y, transform.position.z);
			
			if(Time.time - timerDestroy > 15)
			{
				Destroy(gameObject);
			}
			
			transform.Rotate(Vector3.back * -1 * ROTACION * Time.deltaTime);
			
			vSpeed -= GRAVITY_CTTE * Time.deltaTime;
			transform.position = new Vector3(transform.position.x, transform.position.y + vSpeed * Time.deltaTime, transform.position.z);

			if(transform.position.y < posMinima + 50)
			{
				vSpeed = SPEED_INI;
			}
		}
		else
		{
			// Pausing keeps moving the start time forward, so the 15-second count starts over from
			// the moment it is unpaused.
			timerDestroy = Time.time;
		}
	}
	/// <summary>
	/// Maps tipo 0 to 3 onto speeds 130, 180, 220 and 300; any other value keeps the current speed.
	/// </summary>
	public virtual void setearVelocidad(int tipo)
	{
		if(tipo == 0)
		{
			VEL_CTTE = 130;
		}
		else if(tipo == 1)
		{	
			VEL_CTTE = 180;
		}
		else if(tipo == 2)
		{
			VEL_CTTE = 220;
		}
		else if(tipo == 3)
		{
			VEL_CTTE = 300;
		}
	}
}
