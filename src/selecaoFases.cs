using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Level picker: steps the chosen level, shows its number, stars and back button.
/// </summary>
public class selecaoFases : MonoBehaviour
{
    public GameObject btnVolta;
    public GameObject btnProx;

    //texto com a fase atual
    public Text txtFase;

    private estatisticasJogo eJ;
    private save s;
    private estrelas e;

    // Start is called before the first frame update
    void Start()
    {
        eJ = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<estatisticasJogo>();
        s = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<save>();
        e = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<estrelas>();

        mostrarFase();
        mostrarBtns();
    }

    public void faseAnterior()
    {
        //caso a fase transferida seja maior que 1
        if (eJ.getFase() > 1)
        {
            // Never goes below level 1.
            eJ.setFase(eJ.getFase() - 1);
        }

        // Stars are refreshed even when the level did not change.
        e.mostrarEstrelas(s.getEstrelasObtidasNaFase());
    }

    public void faseProxima()
    {
        //caso a fase ja tenha sido vencida, nao seja maior que a fase maxima, ele avanca
        if (podIrProximaFase() && eJ.getFase() < eJ.getFaseMax())
        {
            eJ.setFase(eJ.getFase() + 1);
        }

        e.mostrarEstrelas(s.getEstrelasObtidasNaFase());
    }

    public void mostrarFase()
    {
        txtFase.text = "" + eJ.getFase();
    }

    /// <summary>
    /// Only the back button is toggled; btnProx is never changed here.
    /// </summary>
    public void mostrarBtns()
    {
        //caso a fase seja 1
        if (eJ.getFase() == 1)
        {
            //esconder botao de volta para fase 0
            btnVolta.SetActive(false);
        }
        else
        {
            //mostrar botao de volta para fase 0
            btnVolta.SetActive(true);
        }
    }

    public void reiniciarFase()
    {
        string fase = SceneManager.GetActiveScene().name;
        SceneManager.LoadScene(fase);
    }

    private bool podIrProximaFase()
    {
        bool conferir = false;

        //comparar com a fase salva que pode avançar
        if (s.getFase(eJ.getFase()) == 1)
        {
            conferir = true;
        }
        else
        {
            conferir = false;
        }

        return conferir;
    }
}
