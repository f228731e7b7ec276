using UnityEngine;
using UnityEngine.SceneManagement;

public class btnReiniciarFase : MonoBehaviour
{
    private anuncio ads;

    // Start is called before the first frame update
    void Start()
    {
        ads = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<anuncio>();
    }

    /// <summary>
    /// The ad request runs after the scene load call; LoadScene finishes at frame end, so this
    /// object still exists here.
    /// </summary>
    private void OnMouseDown()
    {
        string fase = SceneManager.GetActiveScene().name;
        SceneManager.LoadScene(fase);

        //Ads default
        ads.ShowDefaultAd();
    }
}
