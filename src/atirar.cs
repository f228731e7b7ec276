/*
 * Fires a projectile prefab from this object's position and rotation at an interval set by the
 * difficulty. Each frame, condicaoAtirar turns tipo into a period in seconds. contador then
 * advances the timer only while the sistemaPause on "GAME CONTROLE" reports "nao", and fires once
 * the period is reached.
 */
using UnityEngine;

public class atirar : MonoBehaviour
{
 
    public GameObject[] bala;
    public enum TIPO
    {
        SUPER_FACIL,
        FACIL,
        NORMAL,
        RAPIDO,
        MUITO_RAPIDO
    };
    /// <summary>
    /// Seconds between shots. It is rewritten every frame from tipo, so a change to tipo takes
    /// effect on the next frame.
    /// </summary>
    private float velDisparo;
    private float cont;

    public atirar.TIPO tipo;

    public enum PROJETIL
    {
        REDONDO,
        QUADRADO,
        TRIANGULAR,
        RETANGULAR
    };

    public atirar.PROJETIL projetil;

    private sistemaPause sp;

    // Start is called before the first frame update
    void Start()
    {
        sp = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<sistemaPause>();
    }

    // Update is called once per frame
    void Update()
    {
        condicaoAtirar();
        contador();
    }

    private void condicaoAtirar()
    {
        // Smaller values fire more often: SUPER_FACIL waits 3 seconds and MUITO_RAPIDO 0.5, six
        // times as often.
        switch (tipo)
        {
            case atirar.TIPO.SUPER_FACIL:
                {
                    velDisparo = 3;
                    break;
                }
            case atirar.TIPO.FACIL:
                {
                    velDisparo = 2.5f;
                    break;
                }
            case atirar.TIPO.NORMAL:
                {
                    velDisparo = 2;
                    break;
                }
            case atirar.TIPO.RAPIDO:
                {
                    velDisparo = 1;
                    break;
                }
            case atirar.TIPO.MUITO_RAPIDO:
                {
                    velDisparo = 0.5f;
                    break;
                }
        }
    }

    private void contador()
    {
        if (sp.getPausado() == "nao")
        {
            cont += Time.deltaTime;
        }

        if(cont >= velDisparo)
        {
            // The timer resets to zero rather than subtracting velDisparo, so any overshoot is
            // dropped. With velDisparo 2 and cont at 2.03, the next shot still waits a full 2
            // seconds.
            cont = 0;
            atiraBala();
        }
    }

    private void atiraBala()
    {
        // The prefab is picked by bala index, not enum order: QUADRADO uses index 0 and REDONDO
        // index 1. bala therefore needs entries 0 to 3 in the order QUADRADO, REDONDO, RETANGULAR,
        // TRIANGULAR.
        switch (projetil)
        {
            case atirar.PROJETIL.QUADRADO:
                {
                    Instantiate(bala[0], transform.position, this.transform.rotation);
                    break;
                }

            case atirar.PROJETIL.REDONDO:
                {
                    Instantiate(bala[1], transform.position, this.transform.rotation);
                    break;
                }

            case atirar.PROJETIL.RETANGULAR:
                {
                    Instantiate(bala[2], transform.position, this.transform.rotation);
                    break;
                }
            case atirar.PROJETIL.TRIANGULAR:
                {
                    Instantiate(bala[3], transform.position, this.transform.rotation);
                    break;
                }
        }
    }
}
