using UnityEngine;

/// <summary>
/// Loads and creates the PlayerPrefs keys for level unlock and stars.
/// </summary>
public class save : MonoBehaviour
{
    private estatisticasJogo eJ;
    public bool deletarSaves;
    private int[] fase;
    private int[] estrela;

    // Start is called before the first frame update
    void Start()
    {
        eJ = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<estatisticasJogo>();

        // Wiping must happen before the keys are read, or old values would be loaded.
        apagarSaves();

        confereChaves();
    }

    private void confereChaves()
    {
        // Sized faseMax+1 so levels index from 1; index 0 stays unused.
        fase = new int[eJ.getFaseMax()+1];
        estrela = new int[eJ.getFaseMax() + 1];

        for(int i=1; i < eJ.getFaseMax()+1; i++)
        {
            //conferir se ja existe uma chave prefs, com o nome fase mais numero (Ex: fase1)
            if (PlayerPrefs.HasKey("fase" + i))
            {
                /* executar caso exista a chave prefs com esse nome*/

                // eq.: fase[1] = key"fase1"
                fase[i] = PlayerPrefs.GetInt("fase" + i);
                estrela[i] = PlayerPrefs.GetInt("estrela" + i);
            }
            else
            {
                /* executar caso não exista a chave prefs com esse nome*/

                PlayerPrefs.SetInt("fase" + i, fase[i]);
                PlayerPrefs.SetInt("estrela" + i, estrela[i]);
            }
        }
    }

    public void salvarInt(string chave, int valor)
    {
        PlayerPrefs.SetInt(chave, valor);
    }

    public int getFase(int valor)
    {
        return fase[valor];
    }

    private void apagarSaves()
    {
        if (deletarSaves == true)
        {
            PlayerPrefs.DeleteAll();
        }
    }

    public byte getEstrelasObtidasNaFase()
    {
        // Stars of the chosen level; salvarInt changes only PlayerPrefs, so the array keeps values
        // from Start.
        return (byte) estrela[eJ.getFase()];
    }
}
