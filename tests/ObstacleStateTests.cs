using System.Collections.Generic;
using UnityEngine;
using ThunderEvents;
using Xunit;

public class ObstacleStateTests : SceneTest
{
    [Fact]
    public void ObstacleMovesBackOnlyAfterStartRunAndIsBackAtItsStartOnEnable()
    {
        GameScene s = GameScene.Build();
        Transform obstacle = s.Obstacle.transform;
        GameScene.Frames(1f);
        Assert.Equal(100f, obstacle.localPosition.z);
        s.Obstacle.startRun();
        GameScene.Frames(1f);
        Assert.Equal(100f - s.Obstacle.m_Speed, obstacle.localPosition.z, 3);

        s.Obstacle.gameObject.SetActive(false);
        s.Obstacle.gameObject.SetActive(true);
        Assert.Equal(100f, obstacle.localPosition.z);
        GameScene.Frames(1f);
        Assert.Equal(100f, obstacle.localPosition.z);
    }

    [Fact]
    public void GameStateRunsItsEventsAtOnceOrAfterTheDelayAndNothingWithoutAList()
    {
        GameScene s = GameScene.Build();
        int runs = 0;
        s.State.Events.List = new List<ThunderEvent> { new ThunderEvent(() => runs++) };
        s.State.ExecuteAll();
        Assert.Equal(1, runs);

        s.State.executeDelay = 0.5f;
        s.State.ExecuteAll();
        GameScene.Frames(29f / 60);
        Assert.Equal(1, runs);
        Frame();
        Assert.Equal(2, runs);

        s.State.Events = null;
        s.State.ExecuteAll();
        GameScene.Frames(1f);
        Assert.Equal(2, runs);
    }

    [Fact]
    public void GameStateExecuteOnStartRunsItsEventsWhenStartRuns()
    {
        GameScene s = GameScene.Build();
        int runs = 0;
        s.State.Events.List.Add(new ThunderEvent(() => runs++));
        s.State.executeOnStart = true;
        Assert.Equal(0, runs);
        Frame();
        Assert.Equal(1, runs);
    }
}
