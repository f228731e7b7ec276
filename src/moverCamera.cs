using UnityEngine;

/// <summary>
/// Empty component; seguir is never called.
/// </summary>
public class moverCamera : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void seguir()
    {
        
    }
}
