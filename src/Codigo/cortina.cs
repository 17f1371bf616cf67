/*
 * Plays the curtain transition animation and keeps its position and a mask object in step with its
 * frames. Start plays the clip, creates the mask from the mascaraCortina resource and hooks the
 * completion callback. Each Update reads the current sprite name, moves the curtain and the mask
 * to fixed heights for that frame, and on frame 0037 calls the sceneScheduler once. When the clip
 * completes, destruirme notifies the scheduler unless irAlCielo is set, and reset puts everything
 * back for the next run.
 */
using System;
using UnityEngine;

[Serializable]
public class cortina : MonoBehaviour {

	public tk2dSpriteAnimator myAnimation;
	public tk2dSprite mySprite;
	private bool unaVez;
	public bool irAlCielo = false;
	public GameObject mascara = null;

	public virtual void Start () 
	{
		myAnimation.Play("cortina");
		// The callback runs when the clip finishes, which is what ends each transition.
		myAnimation.AnimationCompleted = delegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip) 
		{
			destruirme();
		};
		mascara = (GameObject) Instantiate(Resources.Load("mascaraCortina"));
	}

	public virtual void Update () 
	{
		// Only the frames named here move the curtain; on any other frame it stays where the last
		// match put it.
		if(mySprite.CurrentSprite.name == "RunCriki_Cortina_0001")
		{
			transform.position = new Vector3(transform.position.x, 258, transform.position.z);
		}
		else if(mySprite.CurrentSprite.name == "RunCriki_Cortina_0020" || mySprite.CurrentSprite.name == "RunCriki_Cortina_0039")
		{
			transform.position = new Vector3(transform.position.x, 0, transform.position.z);	
		}
		else if(mySprite.CurrentSprite.name == "RunCriki_Cortina_0031")
		{
			transform.position = new Vector3(transform.position.x, -329, transform.position.z);
		}
		else if(mySprite.CurrentSprite.name == "RunCriki_Cortina_0046")
		{
			transform.position = new Vector3(transform.position.x, 293, transform.position.z);	
		}
		// A separate chain from the one above, so frames 0031 and 0039 move both the curtain and
		// the mask.
		if(mySprite.CurrentSprite.name == "RunCriki_Cortina_0028")
		{
			mascara.transform.position = new Vector3(mascara.transform.position.x, 728, mascara.transform.position.z);
		}
		else if(mySprite.CurrentSprite.name == "RunCriki_Cortina_0029")
		{
			mascara.transform.position = new Vector3(mascara.transform.position.x, 524, mascara.transform.position.z);
		}
		else if(mySprite.CurrentSprite.name == "RunCriki_Cortina_0030")
		{
			mascara.transform.position = new Vector3(mascara.transform.position.x, 320, mascara.transform.position.z);
		}
		else if(mySprite.CurrentSprite.name == "RunCriki_Cortina_0031")
		{
			mascara.transform.position = new Vector3(mascara.transform.position.x, 85, mascara.transform.position.z);
		}
		else if(mySprite.CurrentSprite.name == "RunCriki_Cortina_0032")
		{
			mascara.transform.position = new Vector3(mascara.transform.position.x, 6, mascara.transform.position.z);
		}
		else if(mySprite.CurrentSprite.name == "RunCriki_Cortina_0037" && !unaVez)
		{
			if(!irAlCielo)
				((sceneScheduler) GameObject.Find("sceneScheduler").GetComponent(typeof(sceneScheduler))).cambiarPais();
			else
				((sceneScheduler) GameObject.Find("sceneScheduler").GetComponent(typeof(sceneScheduler))).irAlCieloLuegoDeCortina();
			mascara.transform.position = new Vector3(mascara.transform.position.x, 54, mascara.transform.position.z);
			unaVez = true;
		}
		else if(mySprite.CurrentSprite.name == "RunCriki_Cortina_0038")
		{
			mascara.transform.position = new Vector3(mascara.transform.position.x, 94, mascara.transform.position.z);
		}
		else if(mySprite.CurrentSprite.name == "RunCriki_Cortina_0039")
		{
			mascara.transform.position = new Vector3(mascara.transform.position.x, 196, mascara.transform.position.z);
		}
		else if(mySprite.CurrentSprite.name == "RunCriki_Cortina_0040")
		{
			mascara.transform.position = new Vector3(mascara.transform.position.x, 300, mascara.transform.position.z);
		}
		else if(mySprite.CurrentSprite.name == "RunCriki_Cortina_0041")
		{
			mascara.transform.position = new Vector3(mascara.transform.position.x, 443, mascara.transform.position.z);
		}
		else if(mySprite.CurrentSprite.name == "RunCriki_Cortina_0042")
		{
			mascara.transform.position = new Vector3(mascara.transform.position.x, 591, mascara.transform.position.z);
		}
		else if(mySprite.CurrentSprite.name == "RunCriki_Cortina_0043")
		{
			mascara.transform.position = new Vector3(mascara.transform.position.x, 1000, mascara.transform.position.z);
		}
	}
	
	/// <summary>
	/// Returns the curtain to x 0, y 252 and parks the mask at y 1500. It sets active to false on
	/// the mask and on this. It clears both flags, so the next run calls the scheduler again and
	/// defaults to the cambiarPais path.
	/// </summary>
	public virtual void reset()
	{
		transform.position = new Vector3(0, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, 252, transform.position.z);
		unaVez = false;
		mascara.transform.position = new Vector3(mascara.transform.position.x, 1500, mascara.transform.position.z);
		mascara.active = false;
		this.active = false;
		irAlCielo = false;
	}
	
	/// <summary>
	/// Called from the completion callback; with irAlCielo set, ejecutarCambioDePais is skipped,
	/// and reset then clears the flag.
	/// </summary>
	public virtual void destruirme()
	{
		if(!irAlCielo)
			((sceneScheduler) GameObject.Find("sceneScheduler").GetComponent(typeof(sceneScheduler))).ejecutarCambioDePais();
		reset();
	}
}
