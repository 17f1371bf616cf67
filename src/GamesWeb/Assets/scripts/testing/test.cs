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
		
		
		transform.position = new Vector3((float)(	transform.position.x +1),(float)(	transform.position.y),(float)(	transform.position.z));
		
		
	}
}
