using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    public JobTests()
    {
        Engine.ClearScene();
        PlayerPrefs.DeleteAll();
        Application.isLoadingLevel = false;
    }

    private static void Wait(float seconds)
    {
        for (float t = 0f; t < seconds; t += 0.1f)
        {
            Engine.RunFrame(0.1f);
        }
    }

    [Fact]
    public void Splash_ResetsTimeAndLoadsMainMenuAfterFiveSeconds()
    {
        Time.timeScale = 0.5f;
        new GameObject("splash").AddComponent<testsplash>();
        Wait(4.8f);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Application.isLoadingLevel);
        Wait(0.4f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }
}
