using UnityEngine;

/// <summary>
/// Quits the application on mouse release.
/// </summary>
public class btnSair : MonoBehaviour
{
    //encerra a execucao do jogo
    private void pararExecussaoGame()
    {
        Application.Quit();
    }

    private void OnMouseUp()
    {
        pararExecussaoGame();
    }
}
