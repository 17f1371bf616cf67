/*
 * Keeps a foreground sprite in view: when the camera's right edge (x + 240) passes its right edge,
 * it moves so its left edge meets the camera's left edge.
 */
using UnityEngine;

[System.Serializable]
public class pastoFrente : MonoBehaviour {
	public GameObject tkCamera;
	private float sizeCameraX;
	private float miSize;
	public bool pausar;
	
	
	
	public pastoFrente(){
		sizeCameraX = 240;
	}
	public virtual void Start () {
		miSize = transform.renderer.bounds.size.x;
	}
	public virtual void Update () {
		if(tkCamera.transform.position.x+ sizeCameraX>transform.position.x+miSize/2)
			transform.position = new Vector3(tkCamera.transform.position.x - sizeCameraX + miSize/2,transform.position.y,transform.position.z);
	}
}
