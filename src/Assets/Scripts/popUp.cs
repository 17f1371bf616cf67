/*
 * Pulses an object's x and y scale endlessly between escalaMaxima - cantidadEscala and
 * escalaMaxima, at 0.002 × VELOCIDADCTTE per second. With the defaults that is 0.24 per second, so
 * each 0.3 swing takes about 1.25 s.
 */
using System;
using UnityEngine;

[Serializable]
public class popUp : MonoBehaviour
{
    bool incrementar = true;
    public float VELOCIDADCTTE = 120;
    public float escalaMaxima = 1.2f;
    public float cantidadEscala = 0.3f;

    public popUp()
    {
    }

    public void Start()
    {

    }

    public void Update()
    {
        if (incrementar)
        {
            // Only x is tested; y changes by the same steps and z is left alone.
            if (transform.localScale.x < escalaMaxima)
            {
                transform.localScale = transform.localScale +
                    new Vector3(0.002f * Time.deltaTime * VELOCIDADCTTE,
                                0.002f * Time.deltaTime * VELOCIDADCTTE,
                                0);
            }
            else
            {
                incrementar = false;
            }
        }
        else
        {
            transform.localScale = transform.localScale -
                   new Vector3(0.002f * Time.deltaTime * VELOCIDADCTTE,
                               0.002f * Time.deltaTime * VELOCIDADCTTE,
                              0);
            // On passing the lower bound both x and y are snapped to it (0.9 with the defaults),
            // keeping them equal.
            if (transform.localScale.x < escalaMaxima - cantidadEscala)
            {
                
                incrementar = true;

                transform.localScale = new Vector3(escalaMaxima - cantidadEscala, transform.localScale.y, transform.localScale.z);
                transform.localScale = new Vector3(transform.localScale.x, escalaMaxima - cantidadEscala, transform.localScale.z);
            }
        }
    }
}
