using UnityEngine;

/// <summary>
/// Escape opens the pause panel and pauses.
/// </summary>
public class sairGame : MonoBehaviour
{
    private paineis p;
    private sistemaPause sp;

    // Start is called before the first frame update
    void Start()
    {
        p = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<paineis>();
        sp = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<sistemaPause>();
    }

    // Update is called once per frame
    void Update()
    {
        sair();
    }

    private void sair()
    {
        // GetKey fires every frame while held, which only reapplies the same state.
        if (Input.GetKey(KeyCode.Escape))
        {
            p.mostrarPainelPause();
            sp.pausarJogo();
        }
    }
}
