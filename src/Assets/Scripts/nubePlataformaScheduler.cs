/*
 * Start makes a first nube1 40 units ahead of criki and 70 below it, and that height is the base
 * line for every later cloud. While comenzar is set, Update adds up sky time. Until DURACION_NUBE
 * is reached, it makes a new cloud whenever the last one is less than 240 units ahead of the
 * camera. incrementarSemilla counts seeds and grows criki's plant on some counts, making the plant
 * animation under criki the first time.
 */
using UnityEngine;

// El nivel del cielo: mientras comenzar, crea nubes (plataformas "nube", tag plataforma) delante de
// la camara, algunas con una semilla; cuenta las semillas que junta el grillo, que hacen crecer su
// planta. Pasados DURACION_NUBE segundos deja de crear nubes y el grillo cae: termina el cielo.
[System.Serializable]
public class nubePlataformaScheduler : MonoBehaviour
{
	public bool comenzar;
	public int semillas;
	private GameObject tkCamera;
	private criki crikiJS;
	private GameObject nubeActual;
	private float tiempoEnCielo;
	private float posYNubes;

	public virtual void Start()
	{
		tkCamera = GameObject.Find("tk2dCamera");
		crikiJS = (criki)GameObject.Find("criki").GetComponent(typeof(criki));
		posYNubes = crikiJS.transform.position.y - 70;
		nubeActual = crearNube(1, crikiJS.transform.position.x + 40, posYNubes);
	}

	public virtual void Update()
	{
		if (!comenzar)
			return;
		tiempoEnCielo += Time.deltaTime;
		if (tiempoEnCielo < variableGlobal.DURACION_NUBE && nubeActual.transform.position.x < tkCamera.transform.position.x + 240)
		{
			// Random.Range with ints excludes the top value, so tipo is 1 to 3, posY varies from
			// -60 to 60 and half the clouds come with a seed.
			int tipo = Random.Range(1, 4);
			// Half the current cloud's width, the DELTA_SALTO gap, then half the new one's: with
			// widths 200 and 300 and a gap of 100, a cloud at 1000 puts the next one at 1350.
			float posX = nubeActual.transform.position.x + sizeNube(nubeActual.name) / 2 + variableGlobal.DELTA_SALTO + sizeNube("nube" + tipo) / 2;
			float posY = posYNubes + Random.Range(-60, 61);
			nubeActual = crearNube(tipo, posX, posY);
			if (Random.Range(0, 2) == 0)
			{
				GameObject semilla = (GameObject)Instantiate(Resources.Load("semilla"));
				semilla.transform.position = new Vector3(posX, posY + 70, semilla.transform.position.z);
			}
		}
	}

	public virtual GameObject crearNube(int tipo, float posX, float posY)
	{
		GameObject nube = (GameObject)Instantiate(Resources.Load("nube" + tipo));
		nube.transform.position = new Vector3(posX, posY, nube.transform.position.z);
		return nube;
	}

	public virtual float sizeNube(string nombre)
	{
		// Any name with neither a 1 nor a 2, nube3 included, gives SIZENUBE3.
		if (nombre.Contains("1"))
			return variableGlobal.SIZENUBE1;
		else if (nombre.Contains("2"))
			return variableGlobal.SIZENUBE2;
		else
			return variableGlobal.SIZENUBE3;
	}

	public virtual void incrementarSemilla()
	{
		semillas++;
		// Only the 1st, 5th and 10th seed raise planta, so it grows by at most 3 here; later seeds
		// only add to the count.
		if (semillas == 1 || semillas == 5 || semillas == 10)
		{
			crikiJS.planta++;
			if (crikiJS.planta == 1)
			{
				GameObject planta = (GameObject)Instantiate(Resources.Load("animacionPlanta"));
				planta.transform.parent = crikiJS.transform;
				planta.transform.localPosition = new Vector3(0, 0, planta.transform.localPosition.z);
				crikiJS.miAnimationPlanta = (tk2dSpriteAnimator)planta.GetComponent(typeof(tk2dSpriteAnimator));
			}
			crikiJS.playSonido("puffPlanta");
		}
	}
}
