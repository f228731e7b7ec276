using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Wraps Unity Ads calls and keeps the shared pause state in step with ad playback.
/// </summary>
public class anuncio : MonoBehaviour
{
    private sistemaPause sp;

    // Use this for initialization
    void Start()
    {
        sp = GameObject.Find("GAME CONTROLE").gameObject.GetComponent<sistemaPause>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void ShowDefaultAd()
    {
        // The game is paused before the readiness check, so it stays paused even when no ad is
        // shown and this returns early.
        sp.pausarJogo();
        //Checka se a placement default esta pronta, caso contrario exibe um log no debug
        if (!Advertisement.IsReady())
        {
            Debug.Log("Ads not ready for default placement");
            return;
        }

        Advertisement.Show();
    }

    public void ShowRewardedAd()
    {
        //do rewarded ads...
        const string RewardedPlacementId = "rewardedVideo";

        // The rewarded placement is checked by its own id; when it is not ready nothing is paused
        // and nothing is shown.
        if (!Advertisement.IsReady(RewardedPlacementId))
        {
            Debug.Log(string.Format("Ads not ready for placement '{0}'", RewardedPlacementId));
            return;
        }

        // The callback is the only place that unpauses after a rewarded ad.
        var options = new ShowOptions { resultCallback = HandleShowResult };
        Advertisement.Show(RewardedPlacementId, options);
    }

    //acerta os estados de pause, pausando o jogo enquanto um anuncio esta sendo exibido
    public void situacaoAnuncio()
    {
        if (Advertisement.isShowing)
        {
            sp.pausarJogo();
        }
    }

    /// <summary>
    /// Every result unpauses, so a skipped or failed ad resumes play just like a finished one.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            //caso ele mostre o anuncio com sucesso, e resultado 2
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                sp.despausarJogo();
                break;
            //caso pule o anuncio, resultado 1
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                sp.despausarJogo();
                break;
            //caso o anuncio falhe, resultado 0
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                sp.despausarJogo();
                break;
        }
    }

    /// <summary>
    /// Mirrors Advertisement.isShowing; the timer and player movement freeze while this is true.
    /// </summary>
    public bool getSituacaoAnuncio()
    {
        bool anunciando = false;

        if (Advertisement.isShowing)
        {
            anunciando = true;
        }
        else
        {
            anunciando = false;
        }

        return anunciando;
    }
}
