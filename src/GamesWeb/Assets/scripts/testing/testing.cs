/*
 * Holds a tk2dSprite and a GameObject assigned in the Inspector and destroys both when the
 * application quits.
 */
using UnityEngine;
[System.Serializable]
public class testing : MonoBehaviour
{

	
	public tk2dSprite sprite;
	
    public	GameObject go;
	
	public testing (){
		
	}
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		
		
		
	}
	
    public virtual	void OnApplicationQuit ()
	{
		Debug.Log("atnes de rime elimoinuo todo lo que tngo q eliminar");
		Destroy(sprite);
		Destroy(go);
	}
}
