using UnityEngine;

/// <summary>
/// Moves the object along its local up axis at 2 units per second while unpaused.
/// </summary>
public class transladar : MonoBehaviour
{
    private sistemaPause sp;
    private float vel = 2;

    // Start is called before the first frame update
    void Start()
    {
        sp = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<sistemaPause>();
    }

    // Update is called once per frame
    void Update()
    {
        mover();
    }

    private void mover()
    {
        if (sp.getPausado() == "nao")
        {
            this.transform.Translate(0, vel * Time.deltaTime, 0);
        }
    }
}
