/*
 * Rotates the object about its local z axis by -1 degree per frame until parar is set, then runs a
 * frame-counted settling sequence in Update and stops rotating for good.
 */
using UnityEngine;

[System.Serializable]
public class ruedaBonsai : MonoBehaviour
{
	public bool parar;
	/// <summary>
	/// Once true, Update does nothing for the rest of the object's life.
	/// </summary>
	private bool termine = false;
	private int cantidad = 0;
	private int estado = 0;
	private readonly int CANT = 5;
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		if (!termine)
		{
			Quaternion myRotation = transform.rotation;
			if (!parar)
			{
				transform.rotation = myRotation  * Quaternion.Euler(0, 0, -1);
				// Clearing parar restarts the sequence at step 0, but cantidad keeps its count.
				estado = 0;
			}
			else
			{
				// With CANT 5, steps 0 and 1 last 4 frames (cantidad 0 to 3) and steps 2 and 3
				// last 6 (0 to 5), turning -2, 0, +6, then -6 degrees.
				if (estado == 0)
				{
					transform.rotation = myRotation  * Quaternion.Euler(0, 0, -0.5f);
					if (cantidad < (CANT - 2))
						cantidad++;
					else
					{
						estado = 1;
						cantidad = 0;
					}
			
				}
				else if (estado == 1)
				{
					transform.rotation = myRotation  * Quaternion.Euler(0, 0, 0);
					if (cantidad < (CANT - 2))
						cantidad++;
					else
					{
						estado = 2;
						cantidad = 0;
					}
				}
				else if (estado == 2)
				{
					transform.rotation = myRotation  * Quaternion.Euler(0, 0, +1);
					if (cantidad < CANT)
						cantidad++;
					else
					{
						estado = 3;
						cantidad = 0;
					}
				}
				else if (estado == 3)
				{
					transform.rotation = myRotation  * Quaternion.Euler(0, 0, -1);
					if (cantidad < CANT)
						cantidad++;
					else
						termine = true;
				}
				Debug.Log("estado " + estado);
			}
		}
	}
}
