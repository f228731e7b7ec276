/*
 * Keeps the level's lives and countdown, and decides win or loss. Start finds the sibling
 * components on "GAME CONTROLE", shows the lives and spawns the player outside the "menu fases"
 * scene. Each Update redraws the timer, counts it down and checks for a loss. The level number is
 * static, so it outlasts scene loads while the other fields start over with each new instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class estatisticasJogo : MonoBehaviour
{
    private int vida = 3;
    private float tmpMax = 0f;
    private static int fase = 1;
    private int faseMax = 14;

    public Text txtVida;
    public Text txtCronometro;
    private float cronometro = 20f;

    public GameObject player;
    public Transform spawnPlayer;

    private sistemaPause sp;
    private paineis p;
    private estatisticasJogo eJ;
    private selecaoFases sf;
    private save s;
    private anuncio a;

    // Start is called before the first frame update
    void Start()
    {
        sf = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<selecaoFases>();
        sp = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<sistemaPause>();
        p = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<paineis>();
        eJ = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<estatisticasJogo>();
        s = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<save>();
        a = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<anuncio>();

        alocarTextoVida();
        spawnarPlayer();
    }

    // Update is called once per frame
    public void Update()
    {
        alocarTextoCronometro();
        contadorCronometro();

        perdeu();
    }

    public void setFase(int valor)
    {
        fase = valor;
    }

    public int getFase()
    {
        return fase;
    }

    public int getFaseMax()
    {
        return faseMax;
    }

    public double getVida()
    {
        return vida;
    }

    //colocar itens de vida
    public void colocaVida(int valor)
    {
        vida += valor;
    }

    //retirar itens de vida
    public void tiraVida(int valor)
    {
        // Lives only drop while at least 1 remains, so with valor 1 they stop at 0, which perdeu
        // treats as a loss.
        if (vida >= 1)
        {
            vida -= valor;
        }
    }

    public void alocarTextoVida()
    {
        txtVida.text = "" + vida;
    }

    private void alocarTextoCronometro()
    {
        int tmp = (int) cronometro;
        txtCronometro.text = "" + tmp;
    }

    public void maisTempo(int valor)
    {
        cronometro += valor;
    }

    private void contadorCronometro()
    {
        // Counts down only when no ad is showing, the game is unpaused, time is above tmpMax and
        // the scene is not "menu fases".
        if(a.getSituacaoAnuncio()==false)
        {
            if (sp.getPausado() == "nao")
            {
                if (cronometro > tmpMax)
                {
                    if (SceneManager.GetActiveScene().name != "menu fases")
                    {
                        cronometro -= Time.deltaTime;
                    }
                }
            }
        }
    }

    private void spawnarPlayer()
    {
        if (SceneManager.GetActiveScene().name != "menu fases")
        {
            Instantiate(player, spawnPlayer.position, player .transform.rotation);
        }
    }

    private void perdeu()
    {
        // A loss triggers at 0.9 rather than 0, about when the truncated display already reads 0.
        // The check runs every frame, so the pause and the panel are reapplied for as long as the
        // condition holds.
        if (vida == 0 || cronometro <= 0.9f)
        {
            sp.pausarJogo();
            // A loss saves no stars, so the level keeps the stars saved before it.
            p.mostrarPainelGameOver();
        }
    }

    public void venceu()
    {
        // The build index is stored as the level number, matching the "fase" + N scene names only
        // if level N sits at build index N.
        eJ.setFase(SceneManager.GetActiveScene().buildIndex);
        
        sp.pausarJogo();
        p.mostrarPainelVenceu();
        // "faseN" set to 1 marks the level beaten, and "estrelaN" stores the remaining lives as
        // stars: finishing with 2 lives saves 2 stars.
        s.salvarInt("fase" + SceneManager.GetActiveScene().buildIndex, 1);
        s.salvarInt("estrela" + SceneManager.GetActiveScene().buildIndex, vida);
    }
}
