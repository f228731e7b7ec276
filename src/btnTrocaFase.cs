using UnityEngine;

public class btnTrocaFase : MonoBehaviour
{ 
    public enum TIPO
    {
        ANTERIOR,
        PROXIMO
    }

    private selecaoFases sf;

    //tipo de fase
    public btnTrocaFase.TIPO tipo;

    // Start is called before the first frame update
    void Start()
    {
        //Acesso ao script selecaoFases
        sf = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<selecaoFases>();
    }

    //ao clicar com o mouse...
    public void OnMouseDown()
    {
        // Each step updates the chosen level, then refreshes the number text and the back button
        // so they match the new value.
        switch (tipo)
        {
            case btnTrocaFase.TIPO.ANTERIOR:
                {
                    sf.faseAnterior();
                    sf.mostrarFase();
                    sf.mostrarBtns();  //mostrar os botoes
                    break;
                }

            case btnTrocaFase.TIPO.PROXIMO:
                {
                    // faseProxima only advances when the current level is marked won and below the
                    // last level.
                    sf.faseProxima();
                    sf.mostrarFase();
                    sf.mostrarBtns(); 
                    break;
                }
        }
    }
}
