/*
 * Drives a countdown overlay that starts scaled down, shows the help panel on the very first play,
 * and is restarted by reset calls tagged with an event type (revive, sky or pause). It looks up
 * the criki player component at start and can pause the whole game to show help.
 */
using UnityEngine;
using System.Collections;

public partial class startNumberos : MonoBehaviour
{
	private  bool termine;
	private  bool decrementar;
	public float TIME_TO_START;
	private  float timeComienzo;
	private  bool primeraVez=true;
	private float VELOCIDADCTTE=110;
	private  int tipo=3;
	public  tk2dSprite sprite;
	public  bool comenzar=true;
	public tk2dSprite help;
	private  float timer;
	private  bool unaVez=true;
	private  bool revivi;
	/// <summary>
	/// COMIENZO is 0 by default, so tipoEvento starts as the initial-start type.
	/// </summary>
	private readonly int COMIENZO;
	private readonly int REVIVI=1;
	private readonly int CIELO=2;
	private readonly int PAUSA=3;
	private  int tipoEvento;
	private  criki crikiJS;
	public  AudioClip unodostresFx;
	public  AudioClip goFx;
	public  AudioSource audioFx;
	private  bool unaVezMusica=true;

	public virtual void Start()
	{
		transform.localScale=new Vector3(0.1f,0.1f,1);
		help.active=false;
		if (!PlayerPrefs.HasKey("yaJugo"))
			{
				help.active=true;
				Vector3 posicionHelp=help.transform.position;
				posicionHelp.x=0;
				posicionHelp.y=0;
				help.transform.position=posicionHelp;
				comenzar=false;
				((helpMenu)help.GetComponent(typeof(helpMenu))).avisarStartNumeros=true;
				timer=Time.time;
			}
		crikiJS= (criki)GameObject.Find("criki").GetComponent( typeof(criki) );

		// Set on every start, so the help panel appears on its own only until this key exists.
		PlayerPrefs.SetInt("yaJugo",1);
	}

	public virtual void comenzarRevivir()
	{
		tipoEvento=REVIVI;
		resetNumeros();
	}

	public virtual IEnumerator conteoCielo()
	{
		// Waits half a second, then restarts the count at position x 11, y -38.
		yield return new WaitForSeconds(0.5f);
		tipoEvento=CIELO;
		resetNumeros();
		Vector3 posicion=transform.position;
		posicion.x=11;
		transform.position=posicion;
		posicion=transform.position;
		posicion.y=-38;
		transform.position=posicion;

	}

	public virtual void desdePausa()
	{
		tipoEvento=PAUSA;
		resetNumeros();
	}

	public virtual void onHelp()
	{
		help.active=true;
		Vector3 posicionHelp=help.transform.position;
		posicionHelp.x=0;
		posicionHelp.y=0;
		help.transform.position=posicionHelp;
		((helpMenu)help.GetComponent(typeof(helpMenu))).recordarEstado();
		// Freezes game time and stops the scene scheduler while help is shown; recordarEstado is
		// called before this.
		Time.timeScale=0;
		((sceneScheduler)GameObject.Find("sceneScheduler").GetComponent( typeof(sceneScheduler) )).comenzar=false;
	}
	public virtual void Main()
	{
	}
}
