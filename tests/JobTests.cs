using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    public JobTests()
    {
        SceneManager.LoadScene("Game");
    }

    // An object held inactive, so that its fields are set before Awake, as the Inspector does.
    static GameObject Inactive()
    {
        var g = new GameObject();
        g.SetActive(false);
        return g;
    }

    [Fact]
    public void ScoreBoardShowsAndResetsTheScore()
    {
        var board = Inactive();
        var score = board.AddComponent<Score>();
        score.topTextMesh = new GameObject().AddComponent<TextMesh>();
        score.botTextMesh = new GameObject().AddComponent<TextMesh>();
        board.SetActive(true);
        Assert.Equal("0", score.topTextMesh.text);

        Score.top = 3;
        Score.bot = 2;
        Assert.Equal("3", score.topTextMesh.text);
        Assert.Equal("2", score.botTextMesh.text);
        Score.ResetScore();
        Assert.Equal((0, "0"), (Score.top, score.botTextMesh.text));
    }
}
