using UnityEngine;

/// <summary>
/// Player collision rules and hover state passed on to seguirMouse.
/// </summary>
public class player : MonoBehaviour
{
    private estatisticasJogo eJ;
    private seguirMouse sm;

    // Start is called before the first frame update
    void Start()
    {
        eJ = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<estatisticasJogo>();
        sm = this.gameObject.GetComponent<seguirMouse>();
    }

    private void OnMouseOver()
    {
         sm.setSobre(true);
    }

    private void OnMouseExit()
    {
        sm.setSobre(false);
    }

    /*Codigo de colisão do player*/
    public void OnCollisionEnter2D(Collision2D col)
    {
        //ao colidir no objeto com a tag obstaculo ou bala, tirar 1 de vida do jogador
        if (col.gameObject.CompareTag("obstaculo") || col.gameObject.CompareTag("bala"))
        {
            // Each hit removes one life and refreshes the text at once.
            eJ.tiraVida(1);
            eJ.alocarTextoVida();
        }

        //adicionar ao contador que recebeu o objeto vencedor finish
        if (col.gameObject.CompareTag("Finish"))
        {
            eJ.venceu();
        }

        //aumentar um valor do tempo caso colida com item relogio
        if (col.gameObject.CompareTag("relogio"))
        {
            //variavel do script relogio
            int valor = col.gameObject.GetComponent<relogio>().tempoExtra;            
            //destruir o objeto relogio apos a colisão
            Destroy(col.gameObject);

            eJ.maisTempo(valor);
        }
    }
}
