/*
 * Plays a one-time pop. Start sets the scale to 0.5; after TIME_TO_START seconds it grows at 1.65
 * per second (0.015 × 110) until x reaches 1.2. It then shrinks back to exactly 1, after which
 * termine stops all further work.
 */
using System;
using UnityEngine;

[Serializable]
public class popUpEffect : MonoBehaviour
{
	private bool termine = false;
	
	private bool decrementar = false;
	
	public float TIME_TO_START;
	
	private float timeComienzo;
	
	private bool primeraVez = true;
	
	private float VELOCIDADCTTE = 110;
	
	
	public void Start()
	{
		transform.localScale = new Vector3(0.5f, 0.5f, 1);
	}
	
	
	public void Update()
	{
		if (!termine)
		{
			if (primeraVez)
			{
				// The delay is measured from the first Update, not from Start.
				timeComienzo = Time.time;
				
				primeraVez = false;
			}
			
			if (Time.time - timeComienzo > TIME_TO_START)
			{
				if (transform.localScale.x < 1.2f && !decrementar)
				{
					transform.localScale = transform.localScale +
						new Vector3(0.015f * Time.deltaTime * VELOCIDADCTTE, 0.015f *
						Time.deltaTime * VELOCIDADCTTE, 0);
				}
				else
				{
					// Once set, decrementar stays true, so growth never resumes.
					decrementar = true;
				}
				
				if (decrementar)
				{
					transform.localScale = transform.localScale -
						new Vector3(0.015f * Time.deltaTime * VELOCIDADCTTE,
						0.015f * Time.deltaTime * VELOCIDADCTTE, 0);
					if (transform.localScale.x < 1)
					{
						termine = true;
						
						transform.localScale = new Vector3(1, transform.localScale.y, transform.localScale.z);
						transform.localScale = new Vector3(transform.localScale.x, 1, transform.localScale.z);
					}
				}
			}
		}
	}
}
