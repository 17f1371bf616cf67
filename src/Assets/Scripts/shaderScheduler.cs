using UnityEngine;

// Cambia el aspecto de la escena con los efectos del hongo (psicodelico), del brownie y del bajon;
// mientras uno dura, cambioEstacion no cambia la hora del dia.
[System.Serializable]
public class shaderScheduler : MonoBehaviour
{
	public bool psyco;
	public bool hayBrownie;
	public bool hayBajon;

	public virtual void activarPsycoDelico()
	{
		psyco = true;
		cambiarShaderPlataformas("tk2d/psicodelico");
	}

	public virtual void volverANormalidad()
	{
		psyco = false;
		restablecer();
	}

	public virtual void activarBrownie()
	{
		hayBrownie = true;
		cambiarShaderPlataformas("tk2d/brownie");
	}

	public virtual void desactivarBrownie()
	{
		hayBrownie = false;
		restablecer();
	}

	public virtual void pegoBajon()
	{
		hayBajon = true;
	}

	public virtual void restablecer()
	{
		cambiarShaderPlataformas("tk2d/BlendVertexColor");
		((criki)GameObject.Find("criki").GetComponent(typeof(criki))).cambioColorPlat(false);
	}

	public virtual void cambiarShaderPlataformas(string shader)
	{
		foreach (GameObject plat in GameObject.FindGameObjectsWithTag("plataforma"))
			if (plat.GetComponent(typeof(tk2dSprite)) != null)
				plat.renderer.material.shader = Shader.Find(shader);
	}
}
