/*
 * xUnit tests that each start a fresh game through Jogo, drive it with the console's own commands
 * and check the result through found objects, PlayerPrefs and the active scene. They cover the
 * picker's upper limit, reloading, the timer, the tower's firing interval, each destroir mode, ad
 * pausing and the delay before the player is released.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Jogo;

/// <summary>
/// The rules, branches and error paths that the game rests on.
/// </summary>
public class RegrasTests
{
    [Fact]
    public void Seletor_nao_passa_de_14_e_reiniciarFase_recarrega_a_cena()
    {
        novo(14);
        PlayerPrefs.SetInt("fase14", 1);
        cmd("click TITULO", umQuadro, "click PROXIMO");
        Assert.Equal(14, achar<estatisticasJogo>("GAME CONTROLE").getFase());

        // The reference is taken before the reload; after the next frame Engine.Clear has
        // destroyed it, so its bool conversion is false.
        GameObject controle = GameObject.Find("GAME CONTROLE");
        cmd("send GAME CONTROLE reiniciarFase", umQuadro);
        Assert.False((bool)controle);
        Assert.Equal("menu fases", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Cronometro_parado_no_seletor_e_abaixo_de_09_perde_sem_mudar_as_estrelas()
    {
        novo();
        cmd("click TITULO", "wait 1");
        Assert.Equal("20", texto("Canvas/TEMPO"));

        naFase();
        PlayerPrefs.SetInt("estrela1", 1);
        // After the hit, the test expects game over later than 19 s and by 19.1 s, with the saved
        // star left as it was.
        cmd("hit PLAYER(Clone) BOLHA", "wait 19");
        Assert.False(visivel("Canvas/PAINEL GAMEOVER"));
        cmd("wait 0.1");
        Assert.True(visivel("Canvas/PAINEL GAMEOVER"));
        Assert.Equal(1, PlayerPrefs.GetInt("estrela1"));
    }

    [Fact]
    public void Torre_atira_no_intervalo_da_dificuldade_o_projetil_do_seu_indice()
    {
        float[] intervalos = { 3, 2.5f, 2, 1, 0.5f };
        foreach (atirar.TIPO tipo in Enum.GetValues<atirar.TIPO>())
        {
            naFase();
            atirar torre = achar<atirar>("TORRE");
            torre.tipo = tipo;
            torre.projetil = (atirar.PROJETIL)((int)tipo % 4);
            string bala = torre.projetil + "(Clone)";

            // The test waits 0.1 s short of the interval and then 0.1 s more. For an interval of
            // 3, 2.9 s rounds to 174 frames and 0.1 s to 6, so the shot must come in those last
            // six frames.
            cmd("wait " + (intervalos[(int)tipo] - 0.1f).ToString(CultureInfo.InvariantCulture));
            Assert.Equal(0, quantos(bala));
            cmd("wait 0.1");
            Assert.Equal(1, quantos(bala));
        }
    }

    /// <summary>
    /// The child hangs under a parent named PAI plus its own name, which is why the checks look for
    /// names such as PAITEMPO_PAI when the parent should go.
    /// </summary>
    private static void destroivel(string nome, destroir.FORMA forma, destroir.TAG tag, bool este, float tmp = 0)
    {
        GameObject pai = new GameObject("PAI" + nome);
        GameObject filho = new GameObject(nome);
        filho.transform.parent = pai.transform;
        destroir d = filho.AddComponent<destroir>();
        d.forma = forma;
        d.tag = tag;
        d.destroirEste = este;
        d.destroirPai = !este;
        d.tmp = tmp;
    }

    [Fact]
    public void Destroir_por_contato_ou_por_tempo_remove_o_objeto_ou_o_pai()
    {
        naFase();
        destroivel("OBSTACULO_ESTE", destroir.FORMA.POR_CONTATO, destroir.TAG.OBSTACULO, true);
        destroivel("OBSTACULO_PAI", destroir.FORMA.POR_CONTATO, destroir.TAG.OBSTACULO, false);
        destroivel("CENARIO_PAI", destroir.FORMA.POR_CONTATO, destroir.TAG.CENARIO, false);
        destroivel("TEMPO_ESTE", destroir.FORMA.POR_TEMPO, destroir.TAG.NONE, true);
        destroivel("TEMPO_PAI", destroir.FORMA.POR_TEMPO, destroir.TAG.NONE, false);
        // tmp lies 0.5 s ahead, so this object survives the first check but not the later wait 1.
        destroivel("TEMPO_FUTURO", destroir.FORMA.POR_TEMPO, destroir.TAG.NONE, true, Time.time + 0.5f);
        cmd("hit OBSTACULO_ESTE PAREDE", "hit CENARIO_PAI BOLHA");
        Assert.True(visivel("OBSTACULO_ESTE") && visivel("CENARIO_PAI"));
        Assert.False(visivel("TEMPO_ESTE") || visivel("PAITEMPO_PAI"));
        Assert.True(visivel("TEMPO_FUTURO"));

        cmd("hit OBSTACULO_ESTE BOLHA", "hit OBSTACULO_PAI BOLHA", "hit CENARIO_PAI PAREDE", "wait 1");
        Assert.False(visivel("OBSTACULO_ESTE") || visivel("PAIOBSTACULO_PAI") || visivel("PAICENARIO_PAI")
            || visivel("TEMPO_FUTURO"));
        Assert.True(visivel("PAIOBSTACULO_ESTE"));
    }

    [Fact]
    public void Anuncio_padrao_pausa_mesmo_sem_estar_pronto_e_premiado_nao_faz_nada()
    {
        naFase();
        cmd("send GAME CONTROLE ShowDefaultAd", "send GAME CONTROLE despausarJogo", "send GAME CONTROLE ShowDefaultAd");
        Assert.Equal("sim", pausado());

        cmd("send GAME CONTROLE ShowRewardedAd", "ad Failed");
        Assert.Equal("sim", pausado());
    }

    [Fact]
    public void Toque_antes_de_meio_segundo_nao_solta_a_bola()
    {
        naFase();
        cmd("mouse 600 300", "wait 1");
        // The mouse is held for one frame only, and the player's copy is still expected at SPAWN a
        // second later.
        Assert.Equal(posicao("SPAWN"), posicao("PLAYER(Clone)"));
    }
}
