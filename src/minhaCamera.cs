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

    private Transform objPlayer;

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
        seguirPlayer();
    }

    /// <summary>
    /// The first frame with no target only looks up the player; following starts the next frame.
    /// </summary>
    public void seguirPlayer()
    {
        //Verifica se existe o player atual
        if (!this.objPlayer)
        {
            //se ele exitir, pegar o transform dele
            this.objPlayer = GameObject.Find("PLAYER(Clone)").transform;

            return;
        }

        //verifica se o objeto tem uma posição
        if (this.objPlayer)
        {
            tr.position = new Vector3(
                this.objPlayer.position.x,
                this.objPlayer.position.y,
                this.transform.position.z);
        }
    }
}
