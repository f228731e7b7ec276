using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example program afresh and drives it with its own commands.
/// </summary>
internal static class Jogo
{
    public const string umQuadro = "wait 0.0167";

    /// <summary>
    /// No saves, no ad showing, the level chosen, and the title scene loaded.
    /// </summary>
    public static void novo(int fase = 1)
    {
        PlayerPrefs.DeleteAll();
        Advertisement.Close(ShowResult.Failed);
        new estatisticasJogo().setFase(fase);
        Program.iniciar();
    }

    /// <summary>
    /// From the title through the picker into the level, one frame played.
    /// </summary>
    public static void naFase(int fase = 1)
    {
        novo(fase);
        cmd("click TITULO", umQuadro, "click START", umQuadro);
    }

    public static void cmd(params string[] linhas)
    {
        foreach (string linha in linhas)
        {
            Program.executar(linha);
        }
    }

    public static T achar<T>(string caminho)
    {
        return GameObject.Find(caminho).GetComponent<T>();
    }

    public static bool visivel(string caminho)
    {
        return GameObject.Find(caminho) != null;
    }

    public static string texto(string caminho)
    {
        return achar<Text>(caminho).text;
    }

    public static Vector3 posicao(string caminho)
    {
        return GameObject.Find(caminho).transform.position;
    }

    public static float giro(string caminho)
    {
        return GameObject.Find(caminho).transform.rotation.eulerAngles.z;
    }

    public static string pausado()
    {
        return achar<sistemaPause>("GAME CONTROLE").getPausado();
    }

    public static int quantos(string nome)
    {
        return Engine.sceneObjects.Count(o => o.name == nome);
    }

    /// <summary>
    /// The filled stars of the picker, 1 for each one shown.
    /// </summary>
    public static string estrelas()
    {
        return string.Concat(Enumerable.Range(1, 3).Select(n =>
            achar<Image>("Canvas/PAINEL ESTRELAS/ESTRELA VAZIA" + n + "/ESTRELA CHEIA" + n).enabled ? "1" : "0"));
    }
}
