using UnityEngine;
using UnityEngine.SceneManagement;

public class btnStart : MonoBehaviour
{
    private estatisticasJogo eJ;

    // Start is called before the first frame update
    void Start()
    {
        eJ = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<estatisticasJogo>();
    }

    /// <summary>
    /// Loads the level chosen in the picker, which is held in the static fase counter.
    /// </summary>
    private void OnMouseDown()
    {
        //carrega a fase selecionada
        SceneManager.LoadScene("fase" + eJ.getFase());
    }
}
