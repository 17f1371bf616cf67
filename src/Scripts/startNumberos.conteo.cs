using UnityEngine;

// La cuenta 3-2-1-go: cada numero aparece creciendo y achicandose; al final empieza lo que dice
// tipoEvento (la primera partida, la vuelta de una vida, el cielo o el fin de una pausa).
public partial class startNumberos
{
	public virtual void resetNumeros()
	{
		termine = false;
		decrementar = false;
		primeraVez = true;
		comenzar = true;
		tipo = 3;
	}

	public virtual void mostrarNumero()
	{
		transform.localScale = new Vector3(0.1f, 0.1f, 1);
		sprite.SetSprite(tipo > 0 ? "numero_" + tipo : "numero_go");
		if (PlayerPrefs.GetInt("fx") == 1)
			audioFx.PlayOneShot(tipo > 0 ? unodostresFx : goFx);
	}

	public virtual void Update()
	{
		if (!comenzar || termine)
			return;

		if (primeraVez)
		{
			timeComienzo = Time.time;
			primeraVez = false;
			mostrarNumero();
		}

		if (Time.time - timeComienzo > TIME_TO_START)
		{
			float delta = 0.015f * Time.deltaTime * VELOCIDADCTTE;
			if (!decrementar)
			{
				transform.localScale = new Vector3(transform.localScale.x + delta, transform.localScale.y + delta, 1);
				decrementar = transform.localScale.x >= 1.2f;
			}
			else
			{
				transform.localScale = new Vector3(transform.localScale.x - delta, transform.localScale.y - delta, 1);
				if (transform.localScale.x < 1)
				{
					decrementar = false;
					tipo--;
					if (tipo >= 0)
						mostrarNumero();
					else
						terminarConteo();
				}
			}
		}
	}

	// el fin del juego corta la cuenta que corria: no arranca nada
	public virtual void cancelarConteo()
	{
		termine = true;
		transform.localScale = new Vector3(0, 0, 1);
	}

	public virtual void terminarConteo()
	{
		cancelarConteo();

		sceneScheduler sceneSchedulerJS = (sceneScheduler)GameObject.Find("sceneScheduler").GetComponent(typeof(sceneScheduler));
		sceneSchedulerJS.comenzar = true;
		sceneSchedulerJS.congelarCaracoles(false);

		if (tipoEvento == COMIENZO)
			crikiJS.tirarMate();
		else
			crikiJS.comenzar = true;

		if (tipoEvento == CIELO)
		{
			sceneSchedulerJS.paralizado = false;
			crikiJS.quedarseQuietoPorCaida = false;
			crikiJS.cambiarEstado(variableGlobal.ANGELITO);
		}

		if (crikiJS.estoyEnCielo)
			crikiJS.nubePlataformaSchedulerJS.comenzar = true;
		else
			crikiJS.plataformaSchedulerJS.comenzar = true;
	}
}
