/*
 * Runs a scooter chase. The vespa spawns 320 units behind criki, moves right every frame and
 * speeds up after 1.5 s. Once past its end point it sinks, then replaces itself with a wreck
 * prefab. setearValores supplies the lane height and end point, and setearPosReventado supplies
 * the wreck position. Both values are read later, so they must be set before the vespa reaches its
 * end.
 */
using UnityEngine;

[System.Serializable]
public class vespa : MonoBehaviour
{
	
	
	GameObject crikiObj;

	float VEL_CTTE;

	public criki crikiJS;
	
		int Max;

	float timerEvaluo;
		
	float timerComienzo;

	
	bool unaVez ;
	
	bool unaVezAnim	 ;
	
	float posY ;
	
	float posFinal ;
	
	int index;
	
	float posReventadoX;
	
	float posReventadoY;
	
	public	vespa (){
				
		
		VEL_CTTE = 300;
		Max = 3;
		
		
		unaVez = true;
		
		unaVezAnim = true;
		
	}


	// Use this for initialization
    public virtual	void Start ()
	{
		
			crikiObj = GameObject.Find("criki");
			
		timerComienzo = Time.time;
		
		// Replaces the constructor's 300 with the current global speed.
		VEL_CTTE = variableGlobal.VXSPEED;
		
		transform.position = new  Vector3(crikiObj.transform.position.x - 320,transform.position.y,transform.position.z);
		
	
		crikiJS = (criki)crikiObj.GetComponent(typeof(criki));
		
		crikiJS.playSonido("persecucionMoto");
		
	}
	
   
    // Update is called once per frame
    public virtual	void Update ()
	{
		
		
		// When the vespa is more than 300 units from criki, it moves at 1.5 times its speed to
		// close the gap.
		if(Mathf.Abs(crikiObj.transform.position.x - transform.position.x) > 300 ){
			
			
		transform.position = new  Vector3(transform.position.x + ((VEL_CTTE ) * Time.deltaTime * 1.5f ),transform.position.y,transform.position.z);
		
		}else
			{
		
		transform.position = new  Vector3(transform.position.x + (VEL_CTTE ) * Time.deltaTime ,transform.position.y,transform.position.z);
					
		}
		
				if ((Time.time - timerComienzo) >1.5f){
		
				if(unaVezAnim){
					// With VXSPEED at 300 this gives 810 units per second, or 1215 while catching
					// up. The clip's completion callback then switches to vespa2.
					VEL_CTTE *=2.7f;
					unaVezAnim = false;
					((tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator))).Play("vespaPique");
				((tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator)))	.AnimationCompleted = (s, clip) => vespa2();
				}
		}
		
			
		
		// Past posFinal it sinks 120 units per second. After another 100 units it spawns the wreck
		// and removes itself.
		if(transform.position.x > posFinal + 100)
		{
			instanciarBichoRoto();
			Destroy(this.gameObject);
		}
		
		
		if(transform.position.x > posFinal)
			transform.position = new  Vector3(transform.position.x ,transform.position.y - 120 * Time.deltaTime,transform.position.z);

	}
	
    public virtual	void instanciarBichoRoto ()
	{
		GameObject go = (GameObject)Instantiate(Resources.Load("bichoReventado"));
		go.transform.position = new Vector3 ( posReventadoX + 10,go.transform.position.y,go.transform.position.z);
		go.transform.position = new Vector3 ( go.transform.position.x,posReventadoY,go.transform.position.z);

		crikiJS.playSonido("persecucionMotoRota");
		

	}
	
    public virtual	void setearPosReventado (float posX, float posY)
	{
		
		posReventadoX = posX;
		posReventadoY = posY;
		
	}
	
    public virtual	void vespa2 ()
	{
	
		((tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator))).Play("vespa2");
		
	}
	
    public virtual	void setearValores (float posX,float posY,int index)
	{
		transform.position = new Vector3 ( transform.position.x,posY,transform.position.z);
		
		this.posY = posY;
		// Example: posX 1000 gives posFinal 3081. The posY passed here also fixes the lane height.
		posFinal = posX + variableGlobal.SIZEDESCANSO - 300;
		
		
	}
}
