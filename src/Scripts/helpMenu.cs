using UnityEngine;

// La ayuda: al cerrarla empieza la cuenta de startNumberos si se abrio antes de la primera
// partida (avisarStartNumeros), si no el juego vuelve a como estaba cuando startNumberos.onHelp
// la abrio (en pausa sigue en pausa).
public class helpMenu : MonoBehaviour
{
	public bool avisarStartNumeros;
	private float timeScaleAlAbrir = 1;
	private bool comenzarAlAbrir = true;

	public virtual void recordarEstado()
	{
		timeScaleAlAbrir = Time.timeScale;
		comenzarAlAbrir = ((sceneScheduler)GameObject.Find("sceneScheduler").GetComponent(typeof(sceneScheduler))).comenzar;
	}

	public virtual void onClose()
	{
		gameObject.active = false;
		if (avisarStartNumeros)
		{
			avisarStartNumeros = false;
			((startNumberos)GameObject.Find("number").GetComponent(typeof(startNumberos))).comenzar = true;
		}
		else
		{
			Time.timeScale = timeScaleAlAbrir;
			((sceneScheduler)GameObject.Find("sceneScheduler").GetComponent(typeof(sceneScheduler))).comenzar = comenzarAlAbrir;
		}
	}
}
