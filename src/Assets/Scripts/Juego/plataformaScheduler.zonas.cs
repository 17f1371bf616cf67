/*
 * Opens a zone sign over the screen and replaces the platforms ahead of a given one.
 * eliminarPlatAux makes the given platform current and records its kind. It clears the
 * per-platform flags and detaches its miniGrillo. Every tagged platform further right is then
 * passed through recrearPlataformasEspeciales and volverIndiceAtras and deactivated, before
 * hallarSizeXPlataforma runs.
 */
using UnityEngine;
using System;

// Las marcas en metros de las zonas del termo, el cartel que avisa una zona y el recambio de las
// plataformas que estan delante de una dada.
public partial class plataformaScheduler
{
    public float ZONA_TERMO = 2500;
    public float ZONA_TERMO2 = 4500;
    public float ZONA_TERMO3 = 7100;
    public float ZONA_TERMO4 = 11000;
    public float ZONA_TERMO5 = 13800;

    /// <summary>
    /// Only x is replaced by desplazamientoX. tipo picks the animation, so tipo 2 plays
    /// "cartelZona2".
    /// </summary>
    public virtual void instanciarCartel(string sprite, int tipo, int desplazamientoX)
    {
        cartelZona.active = true;
        ((tk2dSprite)cartelZona.GetComponent(typeof(tk2dSprite))).SetSprite(sprite);
        cartelZona.transform.localPosition = new Vector3(desplazamientoX, cartelZona.transform.localPosition.y, cartelZona.transform.localPosition.z);
        ((Animation)cartelZona.GetComponent(typeof(Animation))).Play("cartelZona" + tipo);
        sceneSchedulerJS.playPista("mostrarCartelFx");
    }

    public virtual void eliminarPlatAux(GameObject plataforma)
    {
        // The list is taken before anything is deactivated.
        GameObject[] gameList = GameObject.FindGameObjectsWithTag("plataforma");
        float posX = plataforma.transform.position.x;
        UnityEngine.Debug.Log("asignand plat en eliminar y cambiar plat 3 mas");
        this.plataformaActual = plataforma;

        // The checks run in order, so the first match wins; a name matching none sets tipoPlat to
        // "".
        if (plataformaActual.name.Contains("plataformaGigante"))
            this.tipoPlat = "huboGigante";


        else if (plataformaActual.name.Contains("plataformaBanana"))
            this.tipoPlat = "huboBanana";


        else if (plataformaActual.name.Contains("plataformaDescanso"))
            this.tipoPlat = "huboDescanso";


        else
            this.tipoPlat = "";
        
        this.mariquitaCreada = false;
        this.saltoDoble = false;
        this.crearZonaObstaculo = false;
        this.esZonaFija = false;

        Transform miniGrillo = plataformaActual.transform.Find("miniGrillo");
        if (miniGrillo != null)
        {
            miniGrillo.parent = null;
            miniGrillo.gameObject.active = false;            
        }

        foreach (GameObject gameObj in gameList)
        {
            // Strictly greater x keeps the given platform itself.
            if (gameObj.transform.position.x > posX)
            {
                // Removing a country platform asks for a rest platform to be made.
                if (gameObj.name.Contains("Pais"))
                {
                    crearPlataformaDescanso = true;
                }
                recrearPlataformasEspeciales(gameObj.name);

                volverIndiceAtras(gameObj.name);
                ((global::plataforma)gameObj.GetComponent(typeof(global::plataforma))).desactivar();
            }
        }
        
        hallarSizeXPlataforma();
    }
}
