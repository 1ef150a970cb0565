using UnityEngine;
using Xunit;

public class StartTests : EngineTest
{
    [Fact]
    public void HostRunsTheGivenFramesThroughGameManager()
    {
        Assert.Equal(0, Program.Main(new[] { dir, "3" }));
        Assert.Equal(3, Time.frameCount);
        Assert.Same(GameObject.Find("GameManager").GetComponent<GameManager>(), GameManager.GetInstance());
    }
}
