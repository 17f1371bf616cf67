/*
 * Once irse is set from outside, moves the object down and left at 10 and 6 units per second while
 * y is above -10, twice as fast below that. The object is destroyed when y goes under -20; from y
 * 0 that takes about 1.5 s.
 */
using System;
using UnityEngine;

[Serializable]
public class rayoeffect : MonoBehaviour
{
	public  bool irse;
	
	public rayoeffect()
	{
	}
	
	
	public void Start()
	{
	}
	
	
	public void Update()
	{
		if (irse)
		{
			
				if (transform.position.y > - 10)
				{
					transform.position = new Vector3(transform.position.x, transform.position.y - Time.deltaTime * 10, transform.position.z);
					
					transform.position = new Vector3(transform.position.x - Time.deltaTime * 6, transform.position.y, transform.position.z);
				}
				else
				{
					transform.position = new Vector3(transform.position.x, transform.position.y - Time.deltaTime * 20, transform.position.z);
					
					transform.position = new Vector3(transform.position.x - Time.deltaTime * 12, transform.position.y, transform.position.z);
				}
				
				if (transform.position.y < - 20)
					Destroy(gameObject);
		}
	}
}
