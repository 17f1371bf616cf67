/*
 * Keeps the attached object alive across scene loads by marking it in Awake.
 */
using UnityEngine;

[System.Serializable]
public class persistirObj : MonoBehaviour {
	public persistirObj(){}
	
	public virtual void Start () {
	 
	}
	
	public virtual void Update () {
	 
	}
	
	public virtual void Awake() {
		DontDestroyOnLoad(transform.gameObject);
	}
}
