using UnityEngine;

// Las vidas del grillo (perder una y revivir, el fin del juego y la tienda, las vidas compradas o
// ganadas), el color de las plataformas en el bajon y la salida del cielo.
public partial class criki
{
	public void darExtraLife()
	{
		extraLife++;
		mostrarVidas();
		if (PlayerPrefs.GetInt("fx") == 1)
			audioSecundarioFx.PlayOneShot(agarroPoderFx);
	}

	public void mostrarVidas()
	{
		lifeText.text = extraLife+"x";
		lifeText.Commit();
	}

	public void cambioColorPlat(bool cambio)
	{
		Color color = cambio ? new Color(0.6f, 0.5f, 0.8f) : new Color(1, 1, 1);
		foreach (GameObject plat in GameObject.FindGameObjectsWithTag("plataforma"))
			if (plat.GetComponent<tk2dSprite>() != null)
				plat.GetComponent<tk2dSprite>().color = color;
	}

	// al final de cada animacion de muerte: si quedan vidas gasto una y revivo, si no termina el juego
	public void detectarGameOver()
	{
		eliminarPowerUps();
		if (extraLife > 0)
		{
			extraLife--;
			mostrarVidas();
			revivirConVida();
		}
		else
		{
			Debug.Log("game over con " + sceneSchedulerJS.metrosInt + " metros");
			comenzar = false;
			guardarPuntaje();
			((startNumberos)GameObject.Find("number").GetComponent(typeof(startNumberos))).cancelarConteo();
			Instantiate(Resources.Load("shop"));
		}
	}

	public void guardarPuntaje()
	{
		if (sceneSchedulerJS.metrosInt > PlayerPrefs.GetFloat("scoreMax"))
			PlayerPrefs.SetFloat("scoreMax", sceneSchedulerJS.metrosInt);
		PlayerPrefs.SetFloat("scoreActual", sceneSchedulerJS.metrosInt);
		PlayerPrefs.SetFloat("miPuntaje", calcularPuntaje());
	}

	public void revivirPorCompraDeVidas(int vidas)
	{
		extraLife = vidas;
		mostrarVidas();
		comenzar = true;
		revivirConVida();
	}

	public void revivirConVida()
	{
		fuegoHabilitado = true;
		saltoHabilitado2 = true;
		triggerPlataformaHabilitado = true;
		GetComponent<tk2dSprite>().FlipX = false;
		reviviCompraVida = true;
		miAnimationTorso.AnimationCompleted = null;
		revive();
	}

	public void terminarCielo(bool porCaida)
	{
		if (!estoyEnCielo)
			return;
		Debug.Log("termina el cielo " + (porCaida ? "por caida" : "en el pasto"));
		estoyEnCielo = false;
		triggerCielo = true;
		planta = 0;
		sceneSchedulerJS.terminarCielo();
		sceneSchedulerJS.cambiarSonido(variableGlobal.NORMAL);
		setearPosicion(tkCamera.transform.position.x - 150, tkCamera.transform.position.y + 150);
	}
}
