/*
 * Shows and hides three inspector-assigned panels (game over, pause and win), each through a show
 * and a close method that only toggle its active state. Pausing is left to callers through
 * sistemaPause.
 */
using UnityEngine;

public class paineis : MonoBehaviour
{
    public GameObject painelGameOver;
    public GameObject painelPause;
    public GameObject painelVenceu;

    public void mostrarPainelGameOver()
    {
        painelGameOver.SetActive(true);
    }

    public void fecharPainelGameOver()
    {
        painelGameOver.SetActive(false);
    }

    public void mostrarPainelPause()
    {
        painelPause.SetActive(true);
    }

    public void fecharPainelPause()
    {
        painelPause.SetActive(false);
    }

    public void mostrarPainelVenceu()
    {
        painelVenceu.SetActive(true);
    }

    public void fecharPainelVenceu()
    {
        painelVenceu.SetActive(false);
    }
}
