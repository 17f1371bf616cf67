/*
 * Start places the horse 320 units behind criki and runs it at VXSPEED. Each frame it moves right,
 * half again as fast while it is more than 300 units from criki. After 1.5 s its speed rises 2.5
 * times and caballitoPique plays, once. Past posFinal it sinks 120 units a second; past posFinal +
 * 100 it drops bichoReventado1 at the spot given by setearPosReventado and destroys itself. Until
 * setearValores is called, posFinal is 0.
 */
using UnityEngine;

// La persecucion del caballito (plataforma "Botella"): corre detras del grillo, lo pasa y al final
// de la zona se revienta (bichoReventado1), como policia.cs y vespa.cs.
[System.Serializable]
public class caballito : MonoBehaviour
{
	private GameObject crikiObj;
	private criki crikiJS;
	private float VEL_CTTE = 300;
	private float timerComienzo;
	private bool unaVezAnim = true;
	private float posFinal;
	private float posReventadoX;
	private float posReventadoY;

	public virtual void Start()
	{
		crikiObj = GameObject.Find("criki");
		crikiJS = (criki)crikiObj.GetComponent(typeof(criki));
		VEL_CTTE = variableGlobal.VXSPEED;
		timerComienzo = Time.time;
		transform.position = new Vector3(crikiObj.transform.position.x - 320, transform.position.y, transform.position.z);
		crikiJS.playSonido("caballito");
	}

	public virtual void Update()
	{
		float coef = Mathf.Abs(crikiObj.transform.position.x - transform.position.x) > 300 ? 1.5f : 1;
		transform.position = new Vector3(transform.position.x + VEL_CTTE * Time.deltaTime * coef, transform.position.y, transform.position.z);

		if (Time.time - timerComienzo > 1.5f && unaVezAnim)
		{
			unaVezAnim = false;
			VEL_CTTE *= 2.5f;
			((tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator))).Play("caballitoPique");
		}

		if (transform.position.x > posFinal + 100)
		{
			GameObject bicho = (GameObject)Instantiate(Resources.Load("bichoReventado1"));
			bicho.transform.position = new Vector3(posReventadoX, posReventadoY, bicho.transform.position.z);
			crikiJS.playSonido("caballitoRoto");
			Destroy(gameObject);
		}
		else if (transform.position.x > posFinal)
			transform.position = new Vector3(transform.position.x, transform.position.y - 120 * Time.deltaTime, transform.position.z);
	}

	public virtual void setearValores(float posX, float posY, int index)
	{
		transform.position = new Vector3(transform.position.x, posY, transform.position.z);
		// With posX 1000 and a SIZEDESCANSO of 800, posFinal is 1500.
		posFinal = posX + variableGlobal.SIZEDESCANSO - 300;
	}

	public virtual void setearPosReventado(float posX, float posY)
	{
		posReventadoX = posX;
		posReventadoY = posY;
	}
}
