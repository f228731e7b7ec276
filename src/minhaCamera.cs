using UnityEngine;

/// <summary>
/// Keeps the camera centred on the spawned player in x and y, leaving its own z.
/// </summary>
public class minhaCamera : MonoBehaviour
{
    //acesso a camera atual
    public Camera cam;
    //acesso ao transform da camera
    private Transform tr;

    private Transform ObjCidade;

    // Start is called before the first frame update
    void Start()
    {
        //pegar a camera com a tag de "Main Camera"
        cam = Camera.main;
        //pegar o transform da referencia da camera
        tr = this.cam.GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        seguirCidade();
    }

    /// <summary>
    /// The first frame with no target only looks up the player; following starts the next frame.
    /// </summary>
    public void seguirCidade()
    {
        //Verifica se existe o player atual
        if (!this.ObjCidade)
        {
            //se ele exitir, pegar o transform dele
            this.ObjCidade = GameObject.Find("PLAYER(Clone)").transform;

            return;
        }

        //verifica se o objeto tem uma posição
        if (this.ObjCidade)
        {
            tr.position = new Vector3(
                this.ObjCidade.position.x,
                this.ObjCidade.position.y,
                this.transform.position.z);
        }
    }
}
