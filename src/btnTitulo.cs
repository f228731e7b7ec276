/*
 * Clicking this object's collider loads the scene named "menu fases".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class btnTitulo : MonoBehaviour
{
    private void OnMouseDown()
    {
        SceneManager.LoadScene("menu fases");
    }
}
