using UnityEngine;

/// <summary>
/// Moves the platform through the posicao points, switching target every tmpTroca seconds of
/// unpaused time.
/// </summary>
public class moverPlataforma : MonoBehaviour
{
    public Vector3[] posicao;
    public float velPlataforma;
    public float tmpTroca = 5f;
    public float cont;
    public byte i;

    private sistemaPause sp;

    // Start is called before the first frame update
    void Start()
    {
        sp = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<sistemaPause>();
    }

    // Update is called once per frame
    void Update()
    {
        contador();
        transladar();
    }

    private void contador()
    {
        if (sp.getPausado() == "nao")
        {
            cont += Time.deltaTime;
        }

        if(cont >= tmpTroca)
        {
            cont = 0;
            i++;
        }
    }

    private void transladar()
    {
        if(sp.getPausado() == "nao")
        {
            if (i >= posicao.Length)
            {
                i = 0;
            }

            // Easing with velPlataforma times deltaTime; the platform stops while paused.
            this.transform.position = Vector3.Lerp(this.transform.position, posicao[i], velPlataforma* Time.deltaTime);
        }
    }
}
