using UnityEngine;
using LanbeVio;
using Xunit;

public class ScreenTests : SceneTest
{
    [Fact]
    public void HudShowsThePlayPanelGivesItsPopupsAndFormatsCounters()
    {
        GameScene s = GameScene.Build();
        Assert.False(s.Hud.m_PlayPanel.gameObject.activeSelf);
        Frame();
        Assert.True(s.Hud.m_PlayPanel.gameObject.activeSelf);
        Assert.Same(s.StageResult, s.Hud.GetPopup(PopupType.STAGE_RESULT));
        Assert.Same(s.Hud.m_ContinuePopup, s.Hud.GetPopup(PopupType.CONTINUE));
        Assert.Same(s.Hud.m_BestScoreResultPopup, s.Hud.GetPopup(PopupType.BEST_RESULT));
        Assert.Null(s.Hud.GetPopup(PopupType.MENU));
        s.Hud.SetCoinValue(12345);
        s.Hud.SetDistanceValue(1000);
        Assert.Equal("12,345", s.Hud.m_CoinText.text);
        Assert.Equal("1,000", s.Hud.m_DistanceText.text);
    }

    [Fact]
    public void MenuShowsTheBannerOnlyWhileOpen()
    {
        GameScene s = GameScene.Build();
        GameScene.Frames(2f / 60);
        Printed();
        s.Menu.Show();
        Assert.True(s.Menu.gameObject.activeSelf);
        Assert.True(BannerUp(Printed()));
        s.Menu.Hide();
        Assert.False(s.Menu.gameObject.activeSelf);
        Assert.False(BannerUp(Printed()));
    }

    [Theory]
    [InlineData(1f)]
    [InlineData(0f)]
    public void StageResultCountsBestThenScoreEvenWhenPaused(float timeScale)
    {
        GameScene s = GameScene.Build();
        GameScene.Frames(2f / 60);
        Printed();
        s.StageResult.m_TextBest.text = s.StageResult.m_TextScore.text = "9";
        Time.timeScale = timeScale;
        s.StageResult.Show(1234, 567, true, () => { });
        Assert.True(BannerUp(Printed()));
        Assert.Equal("0", s.StageResult.m_TextBest.text);
        Assert.Equal("0", s.StageResult.m_TextScore.text);
        GameScene.Frames(1f);
        Assert.Equal("1,234", s.StageResult.m_TextBest.text);
        Assert.Equal("0", s.StageResult.m_TextScore.text);
        GameScene.Frames(1f);
        Assert.Equal("567", s.StageResult.m_TextScore.text);
    }

    [Fact]
    public void StageResultHideStopsCountingHidesItsOwnBannerAndCallsTheHandlerOnce()
    {
        GameScene s = GameScene.Build();
        GameScene.Frames(2f / 60);
        int hidden = 0;
        s.StageResult.Show(1234, 567, true, () => hidden++);
        GameScene.Frames(1.5f);
        Printed();
        s.StageResult.Hide();
        string score = s.StageResult.m_TextScore.text;
        GameScene.Frames(1f);
        Assert.Equal(1, hidden);
        Assert.False(s.StageResult.gameObject.activeSelf);
        Assert.False(BannerUp(Printed()));
        Assert.Equal(score, s.StageResult.m_TextScore.text);

        s.StageResult.Show(1, 2, false, () => hidden++);
        s.StageResult.Hide();
        Assert.DoesNotContain("banner", Printed());
    }
}
