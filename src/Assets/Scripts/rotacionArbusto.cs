/*
 * Sways an object around z. The angle changes by 1/coef degrees per second and the direction flips
 * every timerTotal seconds, so coef 0.5 and timerTotal 2 give a 4-degree swing each way.
 */
using System;
using UnityEngine;

[Serializable]
public class rotacionArbusto : MonoBehaviour
{
	private float timer;
	
	private  int sentido;
	
	private float angulo;
	
	public float coef;
	
	public float timerTotal;
	
	public rotacionArbusto()
	{
	}
	
	
	public void Start()
	{
	}
	
	
	public void Update()
	{
		if (Time.time - timer > timerTotal)
		{
			timer = Time.time;
			
			if (sentido == 0)
				sentido = 1;
			else
				sentido = 0;
		}
		
		if (sentido == 1)
			angulo += (Time.deltaTime / coef);
		else
			angulo -= (Time.deltaTime / coef);
		
		transform.rotation = Quaternion.Euler(new Vector3(0, 0, angulo));
	}
}
