/*
 * Pulses the object's scale: every tmpMax seconds ativo flips, and each frame the scale eases
 * toward tamFinal while ativo is false and toward tamNormal while it is true.
 */
using UnityEngine;

public class inflar : MonoBehaviour
{
    public float tamNormal;
    public float tamFinal;
    public float tmpMax;
    private float cont;
    private bool ativo;

    // Update is called once per frame
    void Update()
    {
        contador();
        fluxo();
    }

    private void fluxo()
    {
        if (ativo == false)
        {
            // Each frame closes a deltaTime fraction of the remaining gap, so the size approaches
            // the target without landing on it.
            this.transform.localScale =
                Vector3.Lerp(this.transform.localScale, new Vector3(tamFinal, tamFinal, tamFinal),
                Time.deltaTime);
        }
        else if (ativo == true)
        {
            this.transform.localScale =
                Vector3.Lerp(this.transform.localScale, new Vector3(tamNormal, tamNormal, tamNormal),
                Time.deltaTime);
        }
    }

    private void contador()
    {
        cont += Time.deltaTime;

        if (cont >= tmpMax)
        {
            cont = 0;

            this.ativo = !this.ativo;
        }
    }
}
