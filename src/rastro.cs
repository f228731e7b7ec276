using UnityEngine;

/// <summary>
/// Trail piece that shrinks to nothing and then destroys itself.
/// </summary>
public class rastro : MonoBehaviour
{
    public float tamanhoRastro = 1f;

    // Update is called once per frame
    void Update()
    {
        diminuirTamanho();
    }

    private void diminuirTamanho()
    {
        //recebendo o vetor na variavel, deixando mais simples em uma variavel normal
        Vector3 vetor = this.transform.localScale;

        if (vetor.x > 0)
        {
            // tamanhoRastro is the scale lost per second; at 1, a piece of scale 1 lasts one
            // second.
            this.transform.localScale =
            Vector3.MoveTowards(this.transform.localScale, new Vector3(0, 0, 0), tamanhoRastro * Time.deltaTime);
        }

        if (this.transform.localScale.x <= 0)
        {
            Destroy(this.gameObject);
        }
    }
}
