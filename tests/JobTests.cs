using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class JobTests
{
    [Fact]
    public void ClickOnPictureLoadsNextScene()
    {
        var picture = new GameObject("SkipFinalImage2");
        picture.AddComponent<SkipFinalImage2>();
        picture.SendMessage("OnMouseDown");
        Assert.Equal("Polyana", SceneManager.GetActiveScene().name);
        Assert.Empty(SceneManager.GetActiveScene().GetRootGameObjects());
    }
}
