using UnityEngine;
using UnityEngine.SceneManagement;

public class btnProximaFase : MonoBehaviour
{

    private void OnMouseDown()
    {
        //Carrega a cena chamada
        int proxFase = SceneManager.GetActiveScene().buildIndex + 1;
        // The scene name is built from the next build index, so scene "faseN" must sit at build
        // index N, i.e. names match build order.
        SceneManager.LoadScene("fase" + proxFase);
    }
}
