/*
 * Drives the game-over and menu scenes through ScenePlayer and checks ranked saved scores, the
 * high-score page's fade and enable timing, and the help page's arrow paging. Every test starts
 * from PlayerPrefs cleared by the base class, so any stored list comes from the test or from the
 * scenes it starts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void ScoresSavedAfterRoundsShowRankedWithNamesAndEmptyRowsHidden()
    {
        // Game Over takes the round's score from temp_score, so it is set before each start.
        PlayerPrefs.SetString("temp_score", "40");
        ScenePlayer.Start("Game Over");
        ScenePlayer.Type("Ann");
        ScenePlayer.Press("save");
        PlayerPrefs.SetString("temp_score", "70");
        ScenePlayer.Start("Game Over");
        ScenePlayer.Type("Bob");
        ScenePlayer.Press("save");
        ScenePlayer.Press("menu");

        // The higher score ranks first, so Bob's 70 is above Ann's 40, and the empty third row is
        // not found.
        Assert.Equal("1", Shown("score_1_rank"));
        Assert.Equal("Bob", Shown("score_1_name"));
        Assert.Equal("70", Shown("score_1_score"));
        Assert.Equal("2", Shown("score_2_rank"));
        Assert.Equal("Ann", Shown("score_2_name"));
        Assert.False(Active("score_3"));
    }

    [Fact]
    public void PageFadesInOverFourFramesIsThenEnabledAndBackFadesItOutForGood()
    {
        ScenePlayer.Start("Menu");
        HighScoreAnimations page = Find<HighScoreAnimations>("highScoreAnimations");
        HighScoresManager scores = Find<HighScoresManager>("highScoresManager");
        // A first menu start with cleared PlayerPrefs stores a default five-entry list.
        Assert.Equal("1.Tommy,150/2.George,125/3.Alice,100/4.Emily,75/5.Doug,50", PlayerPrefs.GetString("high_scores"));
        Assert.Equal(0f, page.scoreBGImage.color.a);
        Frames(4);
        Assert.Equal(1f, page.logoImage.color.a);
        Assert.Equal(1f, page.twitterLoginImage.color.a);
        // The images are fully shown after four frames, but the page stays disabled until the
        // fifth.
        Assert.False(scores.pageEnabled);
        Frames(1);
        Assert.True(scores.pageEnabled);

        ScenePlayer.Press("back");
        Assert.False(scores.pageEnabled);
        Assert.Equal(0f, page.logoImage.color.a);
        Assert.Equal(0f, page.instagramLoginImage.color.a);
        Assert.Equal(0f, page.scoreBGImage.color.a);
        Frames(10);
        Assert.Equal(0f, page.titleText.color.a);

        // A list that is already stored is kept as it is, not replaced by the defaults.
        PlayerPrefs.SetString("high_scores", "1.Ann,300");
        ScenePlayer.Start("Menu");
        Assert.Equal("1.Ann,300", PlayerPrefs.GetString("high_scores"));
    }

    [Fact]
    public void ArrowsPageThroughTheEightHelpImagesAndHideAtEitherEnd()
    {
        ScenePlayer.Start("Menu");
        Image image = Find<HelpPage>("helpPage").pageImg;
        Assert.False(Active("help_left"));
        for (int i = 0; i < 7; i++)
        {
            Assert.True(ScenePlayer.Press("help_right"));
        }
        Assert.Equal("page8", image.sprite.name);
        // Press returns false here because the right arrow is hidden on the last page.
        Assert.False(ScenePlayer.Press("help_right"));

        for (int i = 0; i < 7; i++)
        {
            Assert.True(ScenePlayer.Press("help_left"));
        }
        Assert.Equal("page1", image.sprite.name);
        Assert.False(Active("help_left"));
        Assert.True(Active("help_right"));
    }
}
