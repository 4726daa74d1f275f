using UnityEngine;
using Xunit;

public class StartTests : SceneTest
{
    [Fact]
    public void StartShowsTheDemoMessageWithoutErrors()
    {
        Assert.Empty(PlayerLoop.errors);
        Assert.StartsWith("This is demo version", Message);
        Assert.NotNull(GameObject.Find("Main Camera").GetComponent<DrawObject>());
    }
}
