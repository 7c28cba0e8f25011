// The host: plays Unity and the player. It builds the game scene as the scene loader would (objects
// made inactive, fields wired, then activated), runs frames at 60 a second and gives the player's taps.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ThunderEvents;
using LanbeVio;

public class GameScene
{
    public AdsManager Ads;
    public GameUIControl Hud;
    public MenuPopup Menu;
    public StageResultPopup StageResult;
    public GameSceneManager Manager;
    public AudioSource Music;
    public Moving_Obstacle Obstacle;
    public GameState State;

    static T Make<T>(string name) where T : Component, new()
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go.AddComponent<T>();
    }

    public static GameScene Build()
    {
        GameScene s = new GameScene();
        s.Ads = Make<AdsManager>("AdsManager");
        s.Ads.gameObject.AddComponent<GoogleAdsController>();
        s.Ads.gameObject.AddComponent<UnityAdsController>();
        s.Hud = Make<GameUIControl>("HUD");
        s.Hud.m_PlayPanel = Make<RectTransform>("PlayPanel");
        s.Hud.m_ContinuePopup = Make<Popup>("ContinuePopup");
        s.Hud.m_StageResultPopup = s.StageResult = Make<StageResultPopup>("StageResultPopup");
        s.StageResult.m_TextBest = Make<Text>("BestText");
        s.StageResult.m_TextScore = Make<Text>("ScoreText");
        s.Hud.m_BestScoreResultPopup = Make<Popup>("BestScoreResultPopup");
        s.Hud.m_MenuPopup = s.Menu = Make<MenuPopup>("MenuPopup");
        s.Hud.m_CoinText = Make<Text>("CoinText");
        s.Hud.m_DistanceText = Make<Text>("DistanceText");
        s.Hud.m_rtAdsPosition = Make<RectTransform>("AdsPosition");
        s.Hud.m_rtAdsPosition.position = new Vector3(540, 100, 0);
        s.Manager = Make<GameSceneManager>("GameSceneManager");
        s.Manager.m_AudioController = s.Manager.gameObject.AddComponent<AudioController>();
        s.Music = s.Manager.gameObject.AddComponent<AudioSource>();
        s.Music.Play();
        s.Obstacle = Make<CharacterController>("Obstacle").gameObject.AddComponent<Moving_Obstacle>();
        s.Obstacle.transform.localPosition = new Vector3(0, 0, 100);
        s.State = Make<GameState>("GameState");
        s.State.Events = s.State.gameObject.AddComponent<ThunderEventList>();
        s.State.Events.List.Add(new ThunderEvent(s.Manager.playBackgroundSound));
        foreach (Component c in new Component[] { s.Ads, s.Hud, s.Manager, s.Obstacle, s.State })
            c.gameObject.SetActive(true);
        return s;
    }

    public static void Frames(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 60); i++)
            Engine.RunFrame(1f / 60);
    }
}

public static class Program
{
    static void Step(string what)
    {
        Console.WriteLine();
        Console.WriteLine("> " + what);
    }

    public static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Screen.dpi = 320;
        Screen.height = 1920;
        Step("game scene loaded");
        GameScene s = GameScene.Build();
        GameScene.Frames(0.1f);
        Console.WriteLine("ads singleton: " + (AdsManager.Instance == s.Ads) + ", play panel shown: " + s.Hud.m_PlayPanel.gameObject.activeSelf + ", sound: " + s.Manager.m_AudioController.m_bSound);

        Step("coins and distance");
        s.Hud.SetCoinValue(12345);
        s.Hud.SetDistanceValue(678);
        Console.WriteLine("coins " + s.Hud.m_CoinText.text + ", distance " + s.Hud.m_DistanceText.text);

        Step("menu opened, then closed");
        s.Menu.Show();
        Console.WriteLine("menu open: " + s.Menu.gameObject.activeSelf + ", banner showing: " + s.Ads.m_GoogleAds.isShowingBanner());
        s.Menu.Hide();
        Console.WriteLine("menu open: " + s.Menu.gameObject.activeSelf + ", banner showing: " + s.Ads.m_GoogleAds.isShowingBanner());

        Step("stage result: best 1234, score 567, with ad");
        s.StageResult.Show(1234, 567, true, () => Console.WriteLine("stage result closed"));
        for (int i = 1; i <= 5; i++)
        {
            GameScene.Frames(0.5f);
            Console.WriteLine(i * 0.5f + " s: best " + s.StageResult.m_TextBest.text + ", score " + s.StageResult.m_TextScore.text);
        }
        s.StageResult.Hide();

        Step("interstitial");
        s.Ads.m_GoogleAds.ShowInterstitialAd();
        GameScene.Frames(0.1f);

        Step("rewarded video");
        s.Ads.m_UnityAds.ShowRewardAd(bResult => Console.WriteLine("reward given: " + bResult));
        GameScene.Frames(0.1f);

        Step("obstacle started");
        s.Obstacle.startRun();
        GameScene.Frames(1f);
        Console.WriteLine("obstacle z after 1 s: " + s.Obstacle.transform.localPosition.z);

        Step("game state events, delay 0.5 s");
        s.State.executeDelay = 0.5f;
        s.State.ExecuteAll();
        Console.WriteLine("ExecuteAll called; the events run 0.5 s later");
        GameScene.Frames(0.5f);

        Step("share");
        s.Manager.share();
        GameScene.Frames(0.1f);

        Step("sound off");
        s.Manager.setSoundOption(false);
        Console.WriteLine("sound: " + s.Manager.m_AudioController.m_bSound + ", music playing: " + s.Music.isPlaying);

        Step("game scene reloaded");
        SceneManager.LoadScene("Game");
        GameScene reloaded = GameScene.Build();
        GameScene.Frames(0.1f);
        Console.WriteLine("first ads manager kept: " + (AdsManager.Instance == s.Ads) + ", copy destroyed: " + !reloaded.Ads.gameObject.activeSelf + ", sound: " + reloaded.Manager.m_AudioController.m_bSound);
    }
}
