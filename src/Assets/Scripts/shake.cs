/*
 * Shake saves the position only when no shake is running, so a repeat call restores the strength
 * without taking a displaced spot as origin. Update jitters around that origin and lowers the
 * strength per frame, not per second. At 0.3 and 0.002 the shake lasts 150 frames, then the object
 * is put back.
 */
using UnityEngine;

// Sacude su objeto (la camara del fondo) con una intensidad que decae cada cuadro.
[System.Serializable]
public class shake : MonoBehaviour
{
	public float coef_shake_intensity = 0.3f;
	public float shake_decay = 0.002f;
	private float shake_intensity;
	private Vector3 posicionOriginal;

	public virtual void Update()
	{
		if (shake_intensity > 0)
		{
			transform.position = posicionOriginal + new Vector3(Random.Range(-shake_intensity, shake_intensity), Random.Range(-shake_intensity, shake_intensity), 0);
			shake_intensity -= shake_decay;
			if (shake_intensity <= 0)
				transform.position = posicionOriginal;
		}
	}

	public virtual void Shake()
	{
		if (shake_intensity <= 0)
			posicionOriginal = transform.position;
		shake_intensity = coef_shake_intensity;
	}

	public virtual void reset()
	{
		if (shake_intensity > 0)
			transform.position = posicionOriginal;
		shake_intensity = 0;
	}
}
