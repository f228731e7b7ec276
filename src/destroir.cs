using UnityEngine;

/// <summary>
/// Destroys this object or its parent either on a timed check or on contact with a tagged object.
/// </summary>
public class destroir : MonoBehaviour
{
    public enum FORMA
    {
        NONE,
        POR_TEMPO,
        POR_CONTATO
    }

    public enum TAG
    {
        NONE,
        CENARIO,
        OBSTACULO
    };

    public destroir.FORMA forma;
    public destroir.TAG tag;

    public bool destroirEste = false;
    public bool destroirPai = false;

    public float tmp;

    // Update is called once per frame
    void Update()
    {
        // The timed check runs every frame, so it destroys once Time.time reaches tmp.
        destroirObj();
    }

    private void destroirObj()
    {
        //caso seja por tempo
        if (forma == destroir.FORMA.POR_TEMPO)
        {
            //destruir esse objeto atraves do seu tempo em segundos
            if (this.destroirEste == true && Time.time >= this.tmp)
            {
                Destroy(this.gameObject);
            }
            else if (this.destroirPai == true && Time.time >= this.tmp)
            {
                Destroy(this.transform.parent.gameObject);
            }
        }
    }

    /// <summary>
    /// When both flags are set, only this object is destroyed because of the else branch.
    /// </summary>
    private void destroirContato(Collision2D col)
    {
        //caso seja por contato
        if (forma == destroir.FORMA.POR_CONTATO && col.gameObject.CompareTag("cenario") 
            && tag == destroir.TAG.CENARIO)
        {
            //destruir esse objeto ou o pai ao encostar no cenario
            if (this.destroirEste == true)
            {
                Destroy(this.gameObject);
            }
            else if (this.destroirPai == true)
            {
                Destroy(this.transform.parent.gameObject);
            }
        }
        else if (forma == destroir.FORMA.POR_CONTATO && col.gameObject.CompareTag("obstaculo")
            && tag == destroir.TAG.OBSTACULO)
        {
            //destruir esse objeto ou o pai ao encostar em um obstaculo
            if (this.destroirEste == true)
            {
                Destroy(this.gameObject);
            }
            else if (this.destroirPai == true)
            {
                Destroy(this.transform.parent.gameObject);
            }
        }
    }


    public void OnCollisionEnter2D(Collision2D col)
    {
        destroirContato(col);
    }
}
