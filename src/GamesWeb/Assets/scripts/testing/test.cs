/*
 * Moves its object one unit to the right every frame. The step is not scaled by Time.deltaTime, so
 * the speed follows the frame rate.
 */
using UnityEngine;

[System.Serializable]
public class test : MonoBehaviour
{

	
	public test (){
	}
	
    public virtual	void Start ()
	{
	}
	
    public virtual	void Update ()
	{
		
		
		transform.position = new Vector3(transform.position.x +1, transform.position.y, transform.position.z);
		
		
	}
}
