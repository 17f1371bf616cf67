/*
 * Logs the name of each collider that enters this object's trigger, and logs it again on every
 * physics step while the collider stays inside.
 */
using UnityEngine;
[System.Serializable]
public class testspehreCollider : MonoBehaviour
{

	
	public testspehreCollider (){
	}
	
    public virtual	void Start ()
	{
	}
	
    public virtual	void Update ()
	{
	}
	
    public virtual	void OnTriggerStay (Collider other)
	{
		Debug.Log("trigger" + other.name);
	
	}
	
	
    public virtual	void OnTriggerEnter (Collider other)
	{
		
		
		Debug.Log("triggerenter " + other.name);
	}
}
