using UnityEngine;

/// <summary>
/// Drops a trail piece every tempoRastro seconds, beginning after one second.
/// </summary>
public class soltarRastro : MonoBehaviour
{
    public GameObject rastroObj;
    public float tempoRastro;

    // Start is called before the first frame update
    void Start()
    {
        // A zero or negative repeat rate makes InvokeRepeating fail.
        InvokeRepeating("fazerRastro", 1, tempoRastro);
    }

    public void fazerRastro()
    {
        Instantiate(rastroObj, this.transform.position, this.transform.rotation);
    }
}
