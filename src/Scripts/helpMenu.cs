using UnityEngine;

// La ayuda: al cerrarla empieza la cuenta de startNumberos si se abrio antes de la primera
// partida (avisarStartNumeros), si no sigue el juego que startNumberos.onHelp dejo en pausa.
public class helpMenu : MonoBehaviour
{
	public bool avisarStartNumeros;

	public virtual void onClose()
	{
		startNumberos startNumberosJS = (startNumberos)GameObject.Find("number").GetComponent(typeof(startNumberos));
		gameObject.active = false;
		if (avisarStartNumeros)
		{
			avisarStartNumeros = false;
			startNumberosJS.comenzar = true;
		}
		else
		{
			Time.timeScale = 1;
			startNumberosJS.desdePausa();
		}
	}
}
