/*
 * Applies scene-wide fog and skybox settings from its fields when it starts. The constructor's
 * defaults give dense bluish fog unless the Inspector overrides them.
 */
using UnityEngine;

[System.Serializable]
public class underwatereffect : MonoBehaviour
{

	
	public bool fog;


	
	public Color fogColor;

	
	public	float fogDensity;
	
	
	public Material skybox;
	
	
	
	public underwatereffect (){
		fog = true;
		fogColor = new Color(0,0.4f,0.7f,0.6f);;
 fogDensity = 0.04f;
		

}
	// Use this for initialization
	public virtual void Start ()
	{
		RenderSettings.fog = fog;
		 RenderSettings.fogColor = fogColor;
        RenderSettings.fogDensity = fogDensity;
		RenderSettings.skybox = skybox;
	}
}
