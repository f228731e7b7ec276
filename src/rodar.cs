/*
 * Spins the object about its z axis while the shared pause flag is "nao" and rotacao is set,
 * clockwise for DIREITA and counter-clockwise otherwise. The speed is chosen once from velocidade
 * in Start, so changing velocidade later has no effect. Colliding with an object tagged "Player"
 * destroys this object's parent.
 */
using UnityEngine;

public class rodar : MonoBehaviour
{
    public enum LADO
    {
        ESQUERDA,
        DIREITA
    }
    public enum VELOCIDADE
    {
        NORMAL,
        TARTARUGA,
        LENTO,
        RAPIDO,
        MUITO_RAPIDO
    };


    public bool rotacao;
    private sistemaPause sp;
    public rodar.LADO lado;
    private float vel = 180;
    public rodar.VELOCIDADE velocidade;

    // Start is called before the first frame update
    void Start()
    {
        sp = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<sistemaPause>();

        defVelocidade();
    }

    // Update is called once per frame
    void Update()
    {
        rotacionarObjeto();
    }
    public void OnCollisionEnter2D(Collision2D col)
    {
        //verificar se o objeto recebeu uma tag especifica
        if (col.gameObject.CompareTag("Player"))
        {
            colidiu();
        }
    }

    private void rotacionarObjeto()
    {
        if (sp.getPausado() == "nao")
        {
            if (rotacao == true)
            {
                if (lado == rodar.LADO.DIREITA)
                {
                    this.transform.Rotate(0, 0, -vel * Time.deltaTime);
                }
                else
                {
                    this.transform.Rotate(0, 0, vel * Time.deltaTime);
                }
            }
        }
    }

    private void colidiu()
    {
        // It is the parent that gets destroyed, so this object must have one. Destroying the
        // parent also removes this child.
        GameObject pai = this.transform.parent.gameObject;
        //destruir objeto
        Destroy(pai);
    }

    private void defVelocidade()
    {
        // Values are degrees per second: NORMAL 180 is a half turn each second, MUITO_RAPIDO 360 a
        // full turn and TARTARUGA 90 a quarter turn.
        switch (velocidade)
        {
            case rodar.VELOCIDADE.NORMAL:
                {
                    vel = 180;
                    break;
                }
            case rodar.VELOCIDADE.LENTO:
                {
                    vel = 130;
                    break;
                }
            case rodar.VELOCIDADE.TARTARUGA:
                {
                    vel = 90;
                    break;
                }
            case rodar.VELOCIDADE.RAPIDO:
                {
                    vel = 250;
                    break;
                }
            case rodar.VELOCIDADE.MUITO_RAPIDO:
                {
                    vel = 360;
                    break;
                }
        }
    }
}
