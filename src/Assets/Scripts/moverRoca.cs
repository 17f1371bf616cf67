using UnityEngine;

// La roca que el grillo choco sale rodando hacia adelante y se destruye.
[System.Serializable]
public class moverRoca : MonoBehaviour
{
	private float VEL_CTTE = 200;
	private readonly float ROTACION = 200;
	private float timerDestroy;

	public virtual void Start()
	{
		timerDestroy = Time.time;
	}

	public virtual void Update()
	{
		transform.position = new Vector3(transform.position.x + VEL_CTTE * Time.deltaTime, transform.position.y, transform.position.z);
		transform.Rotate(Vector3.back * ROTACION * Time.deltaTime);
		if (Time.time - timerDestroy > 3)
			Destroy(gameObject);
	}
}
