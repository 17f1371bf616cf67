using UnityEngine;

// Destruye su objeto tiempoDestruccion segundos despues de que se pone comenzar.
[System.Serializable]
public class destruirObj : MonoBehaviour
{
	public bool comenzar;
	public float tiempoDestruccion;
	private bool contando;
	private float timer;

	public virtual void Update()
	{
		if (comenzar && !contando)
		{
			contando = true;
			timer = Time.time;
		}
		else if (contando && Time.time - timer > tiempoDestruccion)
			Destroy(gameObject);
	}
}
