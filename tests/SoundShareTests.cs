/*
 * Drives a built game scene frame by frame, checking that the sound option persists in GlobalData
 * across a scene reload and that sharing prints its share-sheet line only after one more frame.
 */
using UnityEngine.SceneManagement;
using LanbeVio;
using Xunit;

public class SoundShareTests : SceneTest
{
    [Fact]
    public void SceneStartRestoresTheStoredSoundOptionAndSoundOffStopsWhatPlays()
    {
        GameScene s = GameScene.Build();
        Frame();
        Assert.True(s.Manager.m_AudioController.m_bSound);
        Assert.True(s.Music.isPlaying);
        Assert.Contains("playBackgroundSound", Printed());

        s.Manager.setSoundOption(false);
        Assert.False(GlobalData.Instance.SoundOption);
        Assert.False(s.Manager.m_AudioController.m_bSound);
        Assert.False(s.Music.isPlaying);
        // Turning sound back on sets both flags but does not restart the music.
        s.Manager.setSoundOption(true);
        Assert.True(GlobalData.Instance.SoundOption);
        Assert.True(s.Manager.m_AudioController.m_bSound);
        Assert.False(s.Music.isPlaying);

        // Storing false before the reload checks that scene start reads the stored option.
        GlobalData.Instance.SoundOption = false;
        SceneManager.LoadScene("Game");
        s = GameScene.Build();
        Frame();
        Assert.False(s.Manager.m_AudioController.m_bSound);
        Assert.False(s.Music.isPlaying);
    }

    [Fact]
    public void ShareHandsSubjectAndMessageToTheShareSheetOnTheNextFrame()
    {
        GameScene s = GameScene.Build();
        Frame();
        Printed();
        s.Manager.share();
        Assert.DoesNotContain("[share]", Printed());
        Frame();
        // Requires a non-blank subject, the plain-text type and a message wrapped in dollar signs.
        Assert.Matches(@"\[share\] subject: \S.* \| text/plain \| text: \$.+\$", Printed());
    }
}
