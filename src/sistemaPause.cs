/*
 * Holds the shared pause state as the string "sim" or "nao". Other components compare getPausado()
 * with "nao" to decide whether to advance their timers and movement.
 */
using UnityEngine;

public class sistemaPause : MonoBehaviour
{
    private string pausado = "nao";

    public string getPausado()
    {
        return pausado;
    }

    public void despausarJogo()
    {
        this.pausado = "nao";
    }

    public void pausarJogo()
    {
        this.pausado = "sim";
    }

    public void trocarCondicaoPause()
    {
        if (this.pausado == "nao")
        {
            this.pausado = "sim";
        }
        else
        {
            this.pausado = "nao";
        }
    }
}
