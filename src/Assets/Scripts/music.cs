using UnityEngine;

// El tablero de sonido (musica y efectos): aparece o desaparece con el boton de sonido.
[System.Serializable]
public class music : MonoBehaviour
{
	public GameObject tableroSonido;

	public virtual void apareceDesaparecer()
	{
		tableroSonido.active = !tableroSonido.active;
	}
}
