using UnityEngine;
using System.Collections;

// La mariquita resorte: se abre cuando el grillo la pisa y vuelve a cerrarse.
[System.Serializable]
public class mariquita : MonoBehaviour
{
	public virtual IEnumerator abrirMariquita()
	{
		tk2dSpriteAnimator animator = (tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator));
		animator.Play("mariquitaAbre");
		yield return new WaitForSeconds(0.5f);
		animator.Play("mariquita");
	}
}
