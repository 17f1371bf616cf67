/*
 * Manages a platform that shuts itself off once the camera leaves it far behind, and that can
 * pulse in width during a mushroom effect. Update first checks distance to deactivate, then runs
 * either the pulse or the shrink back to normal width. desactivar destroys children tagged objetos
 * and unparents a miniGrillo child, while reActivar resets width and restores the normal tint and
 * shader.
 */
using UnityEngine;

[System.Serializable]
public class plataforma : MonoBehaviour {
	private float sizeCameraX;
	private GameObject tkCamera;
	private bool primeraVez;
	private float timer;
	private float sizeOriginal;
	private bool decrementar;
	private float VELOCIDADCTTE;
	public float posEliminacion;
	public bool huboBrownie;
	public Color colores;
	private Shader shaderNormal;
	
	public bool effectoHongo;
	public bool terminoEffectoHongo;
	public bool cambioSize;
	public bool esCielo;
	
	public plataforma(){
		sizeCameraX = 240;
		primeraVez = true;
		VELOCIDADCTTE = 100;
		posEliminacion = 200;
	}
	
	public virtual void Start () {
		inicializarValores();
	}
	
	public  virtual void inicializarValores() {
		timer = Time.time;
		tkCamera = GameObject.Find("tk2dCamera");
		// Width reference for the pulse and restore, captured once at Start.
		sizeOriginal = transform.localScale.x;
		colores = new Color(1,1,1);
		shaderNormal = Shader.Find("tk2d/BlendVertexColor");
	}
	
	public virtual void Update () {
		// Camera left edge is camera x minus 240; e.g. camera at 1000 gives 760, and a platform at
		// 500 with posEliminacion 200 reaches 700 < 760, so it is deactivated.
		if(tkCamera.transform.position.x - sizeCameraX>transform.position.x+posEliminacion){
				desactivar();
				if(cambioSize)
				{
					((criki)GameObject.Find("criki").GetComponent(typeof(criki))).restablecerSize(gameObject);
					cambioSize = false;
				}
		}
		
		// effectoHongo takes priority; only once it is cleared does terminoEffectoHongo shrink the
		// width back each frame until restaurarPlataforma clears that flag.
		if(effectoHongo){
			resolverEffectoHongo();
		}else
		if(terminoEffectoHongo)
		{
			effectoHongo = false;
			restaurarPlataforma();
		}
	}
	
	public   virtual void reActivar() {
		transform.localScale = new Vector3(1, transform.localScale.y, transform.localScale.z);
		// If the tint or shader differ, they are restored and the method returns, skipping the
		// Descanso child scan.
		if(this.GetComponent(typeof(tk2dSprite)) !=null)
			if(((tk2dSprite)this.GetComponent(typeof(tk2dSprite))).color != colores || ((tk2dSprite)this.GetComponent(typeof(tk2dSprite))).renderer.material.shader != shaderNormal)
			{
				((tk2dSprite)this.GetComponent(typeof(tk2dSprite))).color = colores;
				((tk2dSprite)this.GetComponent(typeof(tk2dSprite))).renderer.material.shader = shaderNormal;
				return;
			}
		if(name.Contains("Descanso")){
			int cantidadHijos = transform.childCount;
			bool encontrado = false;
			// Scanning stops at the first plataforma child already holding the normal tint and
			// shader; earlier plataforma children are reset along the way.
			for (int i=0; (i<cantidadHijos)&&!(encontrado); i++) {
				if(transform.GetChild(i).name.Contains("plataforma") && ((tk2dSprite)transform.GetChild(i).GetComponent(typeof(tk2dSprite))).color == colores  &&
					transform.GetChild(i).renderer.material.shader == shaderNormal)
					encontrado = true;
				else
					if(transform.GetChild(i).name.Contains("plataforma"))
				{
					((tk2dSprite)transform.GetChild(i).GetComponent(typeof(tk2dSprite))).color = colores;
					((tk2dSprite)transform.GetChild(i).GetComponent(typeof(tk2dSprite))).renderer.material.shader = shaderNormal;
				}
			}
		}
	}
	
	public   virtual void desactivar() {
		if(!esCielo){
			effectoHongo = false;
			foreach(Transform child in transform){
				if(child.gameObject.tag !="Untagged" && child.gameObject.tag =="objetos"){
					Destroy(child.gameObject);
				}
			}
			active = false;
			
			// The mini cricket is unparented and switched off, with X scale set to 1, so it no
			// longer follows this platform.
			Transform grilloMini =transform.Find("miniGrillo");
			if(grilloMini!=null){
				grilloMini.parent = null;
				grilloMini.gameObject.active = false;
				grilloMini.transform.localScale = new Vector3(1, grilloMini.transform.localScale.y, grilloMini.transform.localScale.z);
			}
		}
	}
	
	public   virtual void resolverEffectoHongo() {
		// Width grows at 0.015 × 100 = 1.5 scale units per second up to sizeOriginal + 0.7, then
		// decrementar shrinks it at the same rate until below sizeOriginal; with sizeOriginal 1
		// each rise takes about 0.47 s.
		if(transform.localScale.x < sizeOriginal+0.7f && !decrementar){
			transform.localScale = new Vector3(transform.localScale.x+0.015f*Time.deltaTime*VELOCIDADCTTE, transform.localScale.y, transform.localScale.z);
		}
		else{
			decrementar = true;
		}
		if(decrementar){
			transform.localScale = new Vector3(transform.localScale.x-0.015f*Time.deltaTime*VELOCIDADCTTE, transform.localScale.y, transform.localScale.z);	
			if(transform.localScale.x < sizeOriginal){
				decrementar=false;
			}
		}
	}
	
	public   virtual void restaurarPlataforma() {
		if( transform.localScale.x>sizeOriginal){
			transform.localScale = new Vector3(transform.localScale.x-0.015f*Time.deltaTime*VELOCIDADCTTE, transform.localScale.y, transform.localScale.z);
			
		}
		else
		{
			terminoEffectoHongo = false;
		}
	}
}
