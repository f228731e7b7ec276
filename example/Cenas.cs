/*
 * Builds every scene of the game in code and lists them in SceneManager.buildSettings. The title
 * sits at build index 0, the entries fase1 to fase14 sit at 1 to 14 and all run the same fase
 * builder, and the level picker sits at 15. Each builder makes a camera and a set of GameObjects
 * through the criar helpers, adds the game's components and fills their fields, so loading a scene
 * rebuilds its objects from nothing. registrar has to run before the first LoadScene, since a load
 * looks the scene up in that list by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The game's scenes built in code, as a scene file would hold them, and its build settings.
/// </summary>
public static class Cenas
{
    /// <summary>
    /// Jogo.novo reaches this through Program.iniciar once per test, so the early return keeps the
    /// list at its 16 entries instead of appending another set on each call.
    /// </summary>
    public static void registrar()
    {
        if (SceneManager.buildSettings.Count > 0)
        {
            return;
        }

        SceneManager.buildSettings.Add(("titulo", titulo));
        for (int n = 1; n <= 14; n++)
        {
            SceneManager.buildSettings.Add(("fase" + n, fase));
        }
        SceneManager.buildSettings.Add(("menu fases", menuFases));
    }

    /// <summary>
    /// A prefab object is a template kept out of the scene until Object.Instantiate copies it.
    /// Setting the parent only links the transforms and leaves the position at the origin.
    /// </summary>
    private static GameObject criar(string nome, GameObject pai = null, string tag = "Untagged", bool prefab = false)
    {
        GameObject obj = new GameObject(nome, prefab);
        obj.tag = tag;
        if (pai != null)
        {
            obj.transform.parent = pai.transform;
        }
        return obj;
    }

    private static GameObject criar(string nome, float x, float y, string tag = "Untagged")
    {
        GameObject obj = criar(nome, null, tag);
        obj.transform.position = new Vector3(x, y, 1);
        return obj;
    }

    /// <summary>
    /// Camera.main searches for the MainCamera tag, so without it scripts asking for the main
    /// camera would get null.
    /// </summary>
    private static GameObject camera()
    {
        GameObject cam = criar("Main Camera", null, "MainCamera");
        cam.transform.position = new Vector3(0, 0, -10);
        cam.AddComponent<Camera>();
        return cam;
    }

    private static estatisticasJogo estatisticas(GameObject controle, GameObject canvas)
    {
        estatisticasJogo eJ = controle.AddComponent<estatisticasJogo>();
        eJ.txtVida = criar("VIDA", canvas).AddComponent<Text>();
        eJ.txtCronometro = criar("TEMPO", canvas).AddComponent<Text>();
        return eJ;
    }

    /// <summary>
    /// The panel starts inactive. Since activeInHierarchy also checks the parent, its button and
    /// its MENU child stay hidden from GameObject.Find and skip Start and Update until the panel is
    /// activated; for example, PAINEL PAUSE holds RETOMAR.
    /// </summary>
    private static GameObject painel<T>(string nome, GameObject canvas, string botao) where T : Component, new()
    {
        GameObject p = criar(nome, canvas);
        criar(botao, p).AddComponent<T>();
        criar("MENU", p).AddComponent<btnMenu>();
        p.SetActive(false);
        return p;
    }

    private static void titulo()
    {
        camera();
        criar("TITULO").AddComponent<btnTitulo>();
        criar("SAIR").AddComponent<btnSair>();
    }

    private static void menuFases()
    {
        camera();
        GameObject controle = criar("GAME CONTROLE");
        GameObject canvas = criar("Canvas");
        GameObject painelEstrelas = criar("PAINEL ESTRELAS", canvas);
        for (int n = 1; n <= 3; n++)
        {
            // The inner call builds ESTRELA VAZIA n under the panel and returns it as the parent
            // of ESTRELA CHEIA n. Only the full star gets an Image, and Jogo.estrelas reads its
            // enabled flag.
            criar("ESTRELA CHEIA" + n, criar("ESTRELA VAZIA" + n, painelEstrelas)).AddComponent<Image>();
        }

        controle.AddComponent<sistemaPause>();
        controle.AddComponent<anuncio>();
        estatisticas(controle, canvas);
        controle.AddComponent<save>();
        controle.AddComponent<estrelas>();
        selecaoFases sf = controle.AddComponent<selecaoFases>();
        sf.txtFase = criar("FASE", canvas).AddComponent<Text>();
        sf.btnVolta = criar("ANTERIOR", canvas);
        sf.btnVolta.AddComponent<btnTrocaFase>().tipo = btnTrocaFase.TIPO.ANTERIOR;
        sf.btnProx = criar("PROXIMO", canvas);
        sf.btnProx.AddComponent<btnTrocaFase>().tipo = btnTrocaFase.TIPO.PROXIMO;
        criar("START", canvas).AddComponent<btnStart>();
    }

    /// <summary>
    /// d.tag is destroir's own enum field, not the object's tag string, which criar already set to
    /// bala. The template stays out of the scene, so its scripts never run and only its copies act.
    /// </summary>
    private static GameObject bala(string nome)
    {
        GameObject b = criar(nome, null, "bala", true);
        b.AddComponent<transladar>();
        destroir d = b.AddComponent<destroir>();
        d.forma = destroir.FORMA.POR_CONTATO;
        d.tag = destroir.TAG.CENARIO;
        d.destroirEste = true;
        return b;
    }

    /// <summary>
    /// One layout for all 14 levels.
    /// </summary>
    private static void fase()
    {
        camera().AddComponent<minhaCamera>();
        GameObject controle = criar("GAME CONTROLE");
        GameObject canvas = criar("Canvas");
        controle.AddComponent<sistemaPause>();
        controle.AddComponent<anuncio>();
        paineis p = controle.AddComponent<paineis>();
        estatisticasJogo eJ = estatisticas(controle, canvas);
        p.painelGameOver = painel<btnReiniciarFase>("PAINEL GAMEOVER", canvas, "REINICIAR");
        p.painelPause = painel<btnRetomarPause>("PAINEL PAUSE", canvas, "RETOMAR");
        p.painelVenceu = painel<btnProximaFase>("PAINEL VENCEU", canvas, "PROXIMA");
        controle.AddComponent<save>();
        controle.AddComponent<sairGame>();

        GameObject molde = criar("RASTRO", null, "Untagged", true);
        molde.AddComponent<rastro>();
        // The player is a template too, so a live player exists only as a copy, which the tests
        // find as PLAYER(Clone).
        eJ.player = criar("PLAYER", null, "Player", true);
        eJ.player.AddComponent<seguirMouse>();
        eJ.player.AddComponent<player>();
        soltarRastro sr = eJ.player.AddComponent<soltarRastro>();
        sr.rastroObj = molde;
        sr.tempoRastro = 0.25f;
        eJ.spawnPlayer = criar("SPAWN", -4, 0).transform;

        GameObject torre = criar("TORRE", 4, 3);
        torre.transform.rotation = Quaternion.Euler(0, 0, 180);
        atirar a = torre.AddComponent<atirar>();
        a.bala = new[] { bala("QUADRADO"), bala("REDONDO"), bala("RETANGULAR"), bala("TRIANGULAR") };
        a.tipo = atirar.TIPO.NORMAL;
        a.projetil = atirar.PROJETIL.REDONDO;

        criar("ARCO", 0, 3).AddComponent<olharParaMouse>();
        criar("PAREDE", 0, -4, "cenario");
        // criar with a parent leaves HELICE at the origin, so the next line moves it onto the EIXO
        // point.
        GameObject helice = criar("HELICE", criar("EIXO", 2, 0), "obstaculo");
        helice.transform.position = new Vector3(2, 0, 1);
        helice.AddComponent<rodar>().rotacao = true;
        moverPlataforma mp = criar("PLATAFORMA", -2, -2, "obstaculo").AddComponent<moverPlataforma>();
        mp.posicao = new[] { new Vector3(-2, -2, 1), new Vector3(2, -2, 1) };
        mp.velPlataforma = 1;
        inflar i = criar("BOLHA", 0, 2, "obstaculo").AddComponent<inflar>();
        i.tamNormal = 1;
        i.tamFinal = 2;
        i.tmpMax = 2;
        criar("RELOGIO", -2, 2, "relogio").AddComponent<relogio>().tempoExtra = 5;
        criar("CHEGADA", 6, 0, "Finish");
    }
}
