using UnityEngine;

/// <summary>
/// Rotates this object so its right axis points at the player.
/// </summary>
public class olharParaMouse : MonoBehaviour
{
    private Transform bola; //guarda a posição da bola
    private Vector3 pos;
    
    void Start()
    {
    
    }

    // Update is called once per frame
    void Update()
    {
        // Looks the player up by its clone name, and turns to it, every frame after the first
        // hundredth of a second.
        if (Time.time >= 0.01f)
        {
            //busca o player pelo seu identificador principal
            bola = GameObject.Find("PLAYER(Clone)").transform;
            olharBola();
        }
    }

    private void olharBola()
    {
        //busca a posição do player
        pos = bola.transform.position;

        // Z is matched so the direction stays in the 2D plane.
        pos.z = this.transform.position.z;

        //rotaciona o objeto conforme a posição da bola. Faz o arco olhar para o jogador e seguir.
        this.transform.right = pos - this.transform.position;
    }
}
