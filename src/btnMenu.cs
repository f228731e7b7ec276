/*
 * Loads the scene named "menu fases" when this object's collider is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class btnMenu : MonoBehaviour
{
    private void OnMouseDown()
    {
        SceneManager.LoadScene("menu fases");
    }
}
