/*
 * Resumes play when clicked: clears the shared pause flag on "GAME CONTROLE", then deactivates
 * this button's parent object, hiding it together with the button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class btnRetomarPause : MonoBehaviour
{
    private sistemaPause sp;

    // Start is called before the first frame update
    void Start()
    {
        sp = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<sistemaPause>();
    }

    private void OnMouseDown()
    {
        sp.despausarJogo();

        fechar();
    }

    private void fechar()
    {
        this.gameObject.transform.parent.gameObject.SetActive(false);
    }
}
