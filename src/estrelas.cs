/*
 * Shows how many stars are saved for the selected level by enabling up to three filled-star images
 * found by fixed paths under "Canvas/PAINEL ESTRELAS". Start gets save from "GAME CONTROLE", finds
 * the images, then draws the saved count. mostrarEstrelas can be called again later to redraw.
 */
using UnityEngine;
using UnityEngine.UI;

public class estrelas : MonoBehaviour
{
    private save s;
    private Image estrela1, estrela2, estrela3;

    // Start is called before the first frame update
    void Start()
    {
        s = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<save>();

        localizarEstrelas();

        mostrarEstrelas(s.getEstrelasObtidasNaFase());
    }

    private void localizarEstrelas()
    {
        estrela1 = GameObject.Find("Canvas/PAINEL ESTRELAS/ESTRELA VAZIA1/ESTRELA CHEIA1").
            gameObject.GetComponent<Image>();
        estrela2 = GameObject.Find("Canvas/PAINEL ESTRELAS/ESTRELA VAZIA2/ESTRELA CHEIA2").
            gameObject.GetComponent<Image>();
        estrela3 = GameObject.Find("Canvas/PAINEL ESTRELAS/ESTRELA VAZIA3/ESTRELA CHEIA3").
            gameObject.GetComponent<Image>();
    }

    public void mostrarEstrelas(byte valor)
    {
        // Hiding all three first clears stars left over from an earlier call; 0, or any value
        // above 3, leaves all of them hidden.
        esconderEstrelas();

        switch (valor)
        {
            case 1:
                {
                    estrela1.enabled = true;
                    break;
                }
            case 2:
                {
                    estrela1.enabled = true;
                    estrela2.enabled = true;
                    break;
                }
            case 3:
                {
                    estrela1.enabled = true;
                    estrela2.enabled = true;
                    estrela3.enabled = true;
                    break;
                }
        }
    }

    public void esconderEstrelas()
    {
        estrela1.enabled = false;
        estrela2.enabled = false;
        estrela3.enabled = false;
    }
}
