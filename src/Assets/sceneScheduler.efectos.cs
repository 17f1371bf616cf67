using UnityEngine;

// El fin de los efectos del hongo, la juca y el hachis (el tablero titila mientras duran) y la
// llegada al cielo despues de la cortina.
public partial class sceneScheduler
{
	public void tintinearTablero()
	{
		tintinearContador++;
		metros.active = (tintinearContador / 15) % 2 == 0;
	}

	public void dejarDeTintinear()
	{
		tintinearContador = 0;
		metros.active = true;
		textoPowerUp.active = false;
		animacionCombo.active = false;
		restablecerValoresDELTASPEED();
	}

	public void volverDeEfectoHongo()
	{
		comenzarTimerHongo1 = false;
		dejarDeTintinear();
		((shaderScheduler)GameObject.Find("shaderScheduler").GetComponent(typeof(shaderScheduler))).volverANormalidad();
		((shake)tk2dCameraBackGround.GetComponent(typeof(shake))).reset();
		crikiJS.termineEffectoHongo();
	}

	public void volverDeEfectoJuca()
	{
		comenzarTimerJuca = false;
		dejarDeTintinear();
		crikiJS.termineEffectoJuca();
	}

	public void terminar10HojaCannabis()
	{
		deboTintinearTablero = false;
		dejarDeTintinear();
	}

	// la cuenta del cielo, como la primera, no deja pausar hasta el go (terminarConteo)
	public void irAlCieloLuegoDeCortina()
	{
		comenzar = false;
		plataformaSchedulerJS.comenzar = false;
		plataformaSchedulerJS.eliminarYCambiarTodasPlataformas();
		plataformaSchedulerJS.eliminarObjetos();
		hojaCannabis = 0;
		hojasCannabisText.text = hojaCannabis.ToString();
		hojasCannabisText.Commit();

		GameObject cielo = (GameObject)Instantiate(Resources.Load("cielo"));
		crikiJS.estoyEnCielo = true;
		crikiJS.nubePlataformaSchedulerJS = (nubePlataformaScheduler)cielo.GetComponent(typeof(nubePlataformaScheduler));
		cambioEstacionJS.cambiarColorFondoBlanco(true);
		cambiarSonido(variableGlobal.ANGELITO);
		StartCoroutine(((startNumberos)GameObject.Find("number").GetComponent(typeof(startNumberos))).conteoCielo());
	}
}
