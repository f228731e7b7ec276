/*
 * Moves the player toward the pointer's world position at up to 5 units per second. This only
 * starts after the first input once half a second has passed, and only while no ad is showing and
 * the game is unpaused.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class seguirMouse : MonoBehaviour
{
    private Vector3 mousePosition;
    private float moveVel = 5f;
    private float contSegurToq;

    private bool sobre, tocouTela;

    private anuncio a;
    private sistemaPause sp;

    // Start is called before the first frame update
    void Start()
    {
        a = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<anuncio>();
        sp = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<sistemaPause>();

        tocouTela = false;
    }

    // Update is called once per frame
    void Update()
    {
        mover();

        movimentacaoSegura();
    }

    private void mover()
    {
        //caso nao esteja exibindo anuncio
        if (a.getSituacaoAnuncio()==false)
        {
            if (sp.getPausado() == "nao")
            {
                if (tocouTela == true)
                {
                    mousePosition = Input.mousePosition;
                    mousePosition = Camera.main.ScreenToWorldPoint(mousePosition);
                    // The z is fixed at 1 instead of the converted point's z, which carries the
                    // camera's depth.
                    this.transform.position = Vector3.MoveTowards(this.transform.position, new Vector3(mousePosition.x, mousePosition.y, 1), moveVel * Time.deltaTime);
                }
            }
        }
    }

    /// <summary>
    /// Stores whether the pointer is over the player; player's mouse enter and exit handlers call
    /// it.
    /// </summary>
    public void setSobre(bool valor)
    {
        sobre = valor;
    }

    private bool movimentacaoSegura()
    {
        if (a.getSituacaoAnuncio() == false)
        {
            contSegurToq += Time.deltaTime;
        }
        // tocouTela is only set false in Start, so after the first qualifying input the player
        // keeps following the pointer. Later presses just restart the timer.
        if (Input.anyKey && contSegurToq >= 0.5f)
        {
            contSegurToq = 0;
            tocouTela = true;
        }

        return tocouTela;
    }
}
