/*
 * Empty component whose constructor and Unity hooks do nothing.
 */
using UnityEngine;

public class tablero : MonoBehaviour
{
	public tablero()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
