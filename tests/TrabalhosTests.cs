/*
 * Exercises the game end to end through the static Jogo helpers. Each test starts from a fresh
 * state with novo or naFase, drives the scenes with text commands through cmd, and then reads HUD
 * texts, visibility, positions, pause state and PlayerPrefs keys. Where a scene loads, umQuadro
 * lets a frame pass before the active scene is read. Tests that change PlayerPrefs seed the keys
 * before the menu opens, because the menu reads them when it loads.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;
using static Jogo;

/// <summary>
/// One test for each thing the game does, through the example's scenes and commands.
/// </summary>
public class TrabalhosTests
{
    [Fact]
    public void Titulo_abre_o_seletor_e_sair_encerra()
    {
        novo();
        bool encerrou = false;
        Action aoSair = () => encerrou = true;
        // The handler is removed right after the click, so it does not stay on the static
        // Application.quitting event for later tests.
        Application.quitting += aoSair;
        cmd("click SAIR");
        Application.quitting -= aoSair;
        Assert.True(encerrou);

        cmd("click TITULO", umQuadro);
        Assert.Equal("menu fases", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Seletor_mostra_fase_e_estrelas_e_so_avanca_apos_vencer()
    {
        novo();
        // The keys are seeded before the menu opens: phase 1 is won with 3 stars, and phase 2 is
        // not won but has 2 stars stored.
        PlayerPrefs.SetInt("fase1", 1);
        PlayerPrefs.SetInt("estrela1", 3);
        PlayerPrefs.SetInt("fase2", 0);
        PlayerPrefs.SetInt("estrela2", 2);
        cmd("click TITULO", umQuadro);
        Assert.Equal("1", texto("Canvas/FASE"));
        // The star display is read as a three-character string, so 3 stars gives "111" and 2 stars
        // gives "110".
        Assert.Equal("111", estrelas());
        Assert.False(visivel("Canvas/ANTERIOR"));

        cmd("click PROXIMO");
        Assert.Equal("2", texto("Canvas/FASE"));
        Assert.Equal("110", estrelas());
        Assert.True(visivel("Canvas/ANTERIOR"));

        // Phase 2's key is 0, so PROXIMO stays on phase 2. Moving past a phase needs that phase to
        // be won.
        cmd("click PROXIMO");
        Assert.Equal("2", texto("Canvas/FASE"));

        cmd("click ANTERIOR");
        Assert.Equal("1", texto("Canvas/FASE"));
        Assert.False(visivel("Canvas/ANTERIOR"));
        // At phase 1, faseAnterior leaves the phase at 1, which shows the lower bound holds.
        cmd("send GAME CONTROLE faseAnterior");
        Assert.Equal(1, achar<estatisticasJogo>("GAME CONTROLE").getFase());
    }

    [Fact]
    public void Start_carrega_a_fase_escolhida()
    {
        // The argument 3 makes START open fase3, which must also be build index 3.
        novo(3);
        cmd("click TITULO", umQuadro, "click START", umQuadro);
        Assert.Equal("fase3", SceneManager.GetActiveScene().name);
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Bola_nasce_segue_o_ponteiro_e_deixa_rastro()
    {
        naFase();
        Assert.Equal(posicao("SPAWN"), posicao("PLAYER(Clone)"));
        Assert.Equal("3", texto("Canvas/VIDA"));
        Assert.Equal("20", texto("Canvas/TEMPO"));

        cmd("wait 0.5", "mouse 600 300", "wait 1");
        float x = posicao("PLAYER(Clone)").x;
        Assert.True(x > 0);
        // The camera follows the ball on x, to within 0.1.
        Assert.Equal(x, posicao("Main Camera").x, 0.1);
        // A trail piece already shrinks below its full scale of 1 after the second wait.
        Assert.True(GameObject.Find("RASTRO(Clone)").transform.localScale.x < 1);

        cmd("wait 3");
        // Trail pieces keep disappearing, so after three more seconds at most 8 are still alive.
        Assert.InRange(quantos("RASTRO(Clone)"), 1, 8);
    }

    [Fact]
    public void Contatos_tiram_vida_dao_tempo_e_destroem()
    {
        naFase();
        cmd("hit PLAYER(Clone) BOLHA");
        Assert.Equal("2", texto("Canvas/VIDA"));

        cmd("wait 2");
        // The two-second wait gives the shooter time to fire a REDONDO clone for the hit to
        // target.
        cmd("hit PLAYER(Clone) REDONDO(Clone)");
        Assert.Equal("1", texto("Canvas/VIDA"));

        int tempo = int.Parse(texto("Canvas/TEMPO"));
        cmd("hit PLAYER(Clone) RELOGIO");
        // The range allows one countdown tick between reading TEMPO and the hit, so the clock adds
        // 5.
        Assert.InRange(int.Parse(texto("Canvas/TEMPO")), tempo + 4, tempo + 5);
        Assert.False(visivel("RELOGIO"));

        cmd("send GAME CONTROLE colocaVida 1", "hit PLAYER(Clone) HELICE");
        Assert.Equal("1", texto("Canvas/VIDA"));
        // EIXO is the propeller's parent (see EIXO/HELICE), and it is hidden after the hit.
        Assert.False(visivel("EIXO"));
    }

    [Fact]
    public void Chegada_vence_salva_e_segue_ou_volta_ao_menu()
    {
        naFase();
        cmd("hit PLAYER(Clone) CHEGADA");
        Assert.True(visivel("Canvas/PAINEL VENCEU"));
        Assert.Equal("sim", pausado());
        Assert.Equal(1, PlayerPrefs.GetInt("fase1"));
        // The phase was finished with no life lost and gets 3 stars.
        Assert.Equal(3, PlayerPrefs.GetInt("estrela1"));

        cmd("click Canvas/PAINEL VENCEU/PROXIMA", umQuadro);
        Assert.Equal("fase2", SceneManager.GetActiveScene().name);

        // On fase2, one BOLHA hit before the finish leaves "110", which is 2 stars, on the menu.
        // The menu also reopens on phase 2.
        cmd("hit PLAYER(Clone) BOLHA", "hit PLAYER(Clone) CHEGADA", "click Canvas/PAINEL VENCEU/MENU", umQuadro);
        Assert.Equal("menu fases", SceneManager.GetActiveScene().name);
        Assert.Equal("2", texto("Canvas/FASE"));
        Assert.Equal("110", estrelas());
    }

    [Fact]
    public void Sem_vidas_perde_e_reiniciar_recarrega_com_anuncio()
    {
        naFase();
        // There are four hits with only 3 lives, yet VIDA reads 0, so the count stops at zero.
        cmd("hit PLAYER(Clone) BOLHA", "hit PLAYER(Clone) BOLHA", "hit PLAYER(Clone) BOLHA", "hit PLAYER(Clone) BOLHA");
        Assert.Equal("0", texto("Canvas/VIDA"));
        Assert.True(visivel("Canvas/PAINEL GAMEOVER"));
        Assert.Equal("sim", pausado());
        Assert.Equal(0, PlayerPrefs.GetInt("estrela1"));
        // Losing writes 0 stars but keeps the key.
        Assert.True(PlayerPrefs.HasKey("estrela1"));

        cmd("click Canvas/PAINEL GAMEOVER/REINICIAR", "wait 1");
        Assert.True(Advertisement.isShowing);
        Assert.Equal("fase1", SceneManager.GetActiveScene().name);
        Assert.Equal("3", texto("Canvas/VIDA"));
        // TEMPO is still 20 after the one-second wait, so the countdown stays still while the ad
        // is showing.
        Assert.Equal("20", texto("Canvas/TEMPO"));
        Assert.False(visivel("Canvas/PAINEL GAMEOVER"));

        cmd("ad Finished", "wait 1.5");
        // After Finished, TEMPO drops from 20 to 18 within 1.5 seconds.
        Assert.Equal("18", texto("Canvas/TEMPO"));
    }

    [Fact]
    public void Escape_pausa_tudo_e_retomar_despausa()
    {
        naFase();
        // The ball is set moving before the pause, so the later equality shows it was really
        // frozen.
        cmd("wait 0.5", "mouse 600 300", "key Escape");
        Assert.True(visivel("Canvas/PAINEL PAUSE"));
        Assert.Equal("sim", pausado());
        string tempo = texto("Canvas/TEMPO");
        Vector3 bola = posicao("PLAYER(Clone)");
        float giro = Jogo.giro("EIXO/HELICE");

        cmd("wait 3");
        Assert.Equal(tempo, texto("Canvas/TEMPO"));
        Assert.Equal(bola, posicao("PLAYER(Clone)"));
        Assert.Equal(giro, Jogo.giro("EIXO/HELICE"));
        // Without the pause, a REDONDO clone would exist by now; see the timings in the hazards
        // test.
        Assert.Equal(0, quantos("REDONDO(Clone)"));

        cmd("click Canvas/PAINEL PAUSE/RETOMAR");
        Assert.Equal("nao", pausado());
        Assert.False(visivel("Canvas/PAINEL PAUSE"));

        // trocarCondicaoPause flips the state, so two calls return it to unpaused.
        cmd("send GAME CONTROLE trocarCondicaoPause");
        Assert.Equal("sim", pausado());
        cmd("send GAME CONTROLE trocarCondicaoPause");
        Assert.Equal("nao", pausado());

        cmd("key Escape", "send GAME CONTROLE fecharPainelPause");
        Assert.False(visivel("Canvas/PAINEL PAUSE"));
    }

    [Fact]
    public void Anuncios_pausam_congelam_e_todo_resultado_despausa()
    {
        naFase();
        cmd("wait 0.5", "mouse 600 300", "send GAME CONTROLE ShowDefaultAd");
        Assert.True(Advertisement.isShowing);
        Assert.Equal("sim", pausado());

        // While the ad is still showing, despausarJogo leaves time and the ball frozen.
        cmd("send GAME CONTROLE despausarJogo");
        string tempo = texto("Canvas/TEMPO");
        Vector3 bola = posicao("PLAYER(Clone)");
        cmd("wait 2");
        Assert.Equal(tempo, texto("Canvas/TEMPO"));
        Assert.Equal(bola, posicao("PLAYER(Clone)"));
        cmd("ad Skipped");

        // Every ShowResult value, whether finished, skipped or failed, must end the pause.
        foreach (ShowResult resultado in Enum.GetValues<ShowResult>())
        {
            cmd("send GAME CONTROLE ShowRewardedAd");
            Assert.True(Advertisement.isShowing);
            cmd("send GAME CONTROLE situacaoAnuncio");
            Assert.Equal("sim", pausado());
            cmd("ad " + resultado);
            Assert.Equal("nao", pausado());
        }
    }

    [Fact]
    public void Perigos_atiram_andam_pulsam_miram_e_giram()
    {
        naFase();
        Vector3 bola = posicao("PLAYER(Clone)");
        Vector3 arco = posicao("ARCO");
        // The expected aim is the ball's angle from ARCO, from Atan2 in degrees, shifted by a full
        // turn of 360.
        Assert.Equal(MathF.Atan2(bola.y - arco.y, bola.x - arco.x) * 180 / MathF.PI + 360, giro("ARCO"), 0.1);
        float helice = giro("EIXO/HELICE");

        cmd("wait 0.5");
        // A quarter turn in 0.5 seconds means the propeller spins at 180 degrees per second.
        Assert.Equal(helice + 90, giro("EIXO/HELICE"), 0.1);

        cmd("wait 1.4");
        // At about 1.9 seconds BOLHA is swollen past 1.5 and no shot exists yet. By 2.5 seconds
        // the shot is at x=4 and y≈2.
        Assert.True(GameObject.Find("BOLHA").transform.localScale.x > 1.5);
        Assert.Equal(0, quantos("REDONDO(Clone)"));

        cmd("wait 0.6");
        Assert.Equal(4, posicao("REDONDO(Clone)").x, 0.01);
        Assert.InRange(posicao("REDONDO(Clone)").y, 1.8, 2.2);
        // A shot that hits PAREDE is destroyed.
        cmd("hit REDONDO(Clone) PAREDE");
        Assert.Equal(0, quantos("REDONDO(Clone)"));

        cmd("wait 1.4");
        Assert.True(GameObject.Find("BOLHA").transform.localScale.x < 1.3);
        // The platform is at x=-2 at about 3.3 seconds and on the positive side two seconds later.
        Assert.Equal(-2, posicao("PLATAFORMA").x, 0.01);

        cmd("wait 2");
        Assert.True(posicao("PLATAFORMA").x > 0);
    }

    [Fact]
    public void Save_cria_le_e_apaga_as_chaves()
    {
        novo();
        PlayerPrefs.SetInt("fase1", 0);
        PlayerPrefs.SetInt("estrela1", 2);
        cmd("click TITULO", umQuadro);
        Assert.Equal("110", estrelas());
        // Opening the menu creates both keys for phases 1 to 14. Phase 1 keeps its seeded 2, and
        // the rest hold 0.
        for (int i = 1; i <= 14; i++)
        {
            Assert.True(PlayerPrefs.HasKey("fase" + i) && PlayerPrefs.HasKey("estrela" + i));
            Assert.Equal(i == 1 ? 2 : 0, PlayerPrefs.GetInt("estrela" + i));
        }

        // A save component flagged deletarSaves acts within one frame. The key then reads 0 but
        // still exists.
        new GameObject("SAVE").AddComponent<save>().deletarSaves = true;
        cmd(umQuadro);
        Assert.Equal(0, PlayerPrefs.GetInt("estrela1"));
        Assert.True(PlayerPrefs.HasKey("estrela1"));
    }
}
