/*
 * Checks the Game Over scene end to end. Each test seeds saved settings or the in-memory
 * leaderboard, starts the scene through ScenePlayer, then presses and types as a player would. It
 * then reads back shown texts, active objects, image colours and the saved high-score list. Inside
 * a test, PlayerPrefs and GameServices.Instance are static, so a second ScenePlayer.Start sees the
 * prefs, sign-in and best scores left by the first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameOverTests : SceneTest
{
    [Fact]
    public void PageShowsTheScoreTheWordsAndThePreviousOnlineBest()
    {
        // Signing in first lets the stub's SubmitScore record 30 as the best; without it the
        // submit would end with NotLoggedIn and the page would have no previous best to show.
        GameServices.Instance.LogIn(success => { });
        GameServices.Instance.SubmitScore(30, LeaderboardNames.HighScores, (success, error) => { });
        PlayerPrefs.SetString("temp_score", "42");
        PlayerPrefs.SetString("words_made", "cat, dog, ");
        PlayerPrefs.SetInt("pro_themes", 1);
        ScenePlayer.Start("Game Over");
        Assert.Equal("42", Shown("scoreText"));
        Assert.Equal("cat, dog, ", Shown("wordsText"));
        Assert.Equal("your previous high score was: 30", Shown("scoreSubText"));
        Assert.False(Active("buyProButton"));
    }

    [Theory]
    [InlineData(0, "")]
    [InlineData(1, "bamboo")]
    [InlineData(2, "future")]
    [InlineData(3, "kids")]
    [InlineData(4, "night")]
    [InlineData(5, "techno")]
    public void BuyThemeButtonShowsOnlyForAThemeNotOwned(int theme, string themeFlag)
    {
        PlayerPrefs.SetInt("cur_theme", theme);
        ScenePlayer.Start("Game Over");
        // Theme 0 is expected never to offer a theme purchase, while themes 1 to 5 offer one until
        // their flag is set; with no pro_themes saved in this test the pro button shows as well.
        Assert.Equal(theme != 0, Active("buyThemeButton"));
        Assert.True(Active("buyProButton"));

        // Setting the theme's own flag to 1 marks it as owned, so the freshly started page is
        // expected to hide the buy-theme button.
        PlayerPrefs.SetInt(themeFlag, 1);
        ScenePlayer.Start("Game Over");
        Assert.False(Active("buyThemeButton"));
    }

    [Fact]
    public void SavingOfflinePutsTheNamedScoreInTheListAndLocksTheField()
    {
        PlayerPrefs.SetString("temp_score", "42");
        ScenePlayer.Start("Game Over");
        ScenePlayer.Type("Ann");
        // Press returns whether the press was taken; after saving, the field and button are
        // expected at half alpha and no longer take a press or typing, so the list stays at one
        // entry.
        Assert.True(ScenePlayer.Press("save"));
        List<Scores> saved = HighScoreManager._instance.GetHighScore();
        Assert.Single(saved);
        Assert.Equal("Ann", saved[0].name);
        Assert.Equal(42, saved[0].score);
        Assert.Equal(0.5f, Find<Image>("name").color.a);
        Assert.Equal(0.5f, Find<Image>("save").color.a);

        Assert.False(ScenePlayer.Press("save"));
        Assert.False(ScenePlayer.Type("Bob"));
        Assert.Single(HighScoreManager._instance.GetHighScore());
    }

    [Fact]
    public void SavingWithNoNameSavesNothingAndTintsAndFocusesTheFieldUntilItIsSelected()
    {
        PlayerPrefs.SetString("temp_score", "42");
        ScenePlayer.Start("Game Over");
        // Saving with an empty field adds nothing, tints the field red at 0.7 alpha and focuses
        // it; pressing the field afterwards restores plain white.
        ScenePlayer.Press("save");
        Assert.Empty(HighScoreManager._instance.GetHighScore());
        Assert.Equal(new Color(1f, 0.2f, 0.2f, 0.7f), Find<Image>("name").color);
        Assert.True(Find<InputField>("name").isFocused);

        ScenePlayer.Press("name");
        Assert.Equal(Color.white, Find<Image>("name").color);
    }

    [Fact]
    public void SavingOnlineSignsInOrSubmitsDirectlyAndTheNextPageShowsThePreviousBest()
    {
        PlayerPrefs.SetString("temp_score", "42");
        ScenePlayer.Start("Game Over");
        Assert.Equal("", Shown("scoreSubText"));
        // The stub's LogIn always succeeds, so one press signs in and submits 42, then both the
        // save-online and game-center buttons are expected to be hidden.
        ScenePlayer.Press("save_online");
        Assert.True(GameServices.Instance.IsLoggedIn());
        Assert.Equal("saved your score of: 42", Shown("scoreSubText"));
        Assert.False(Active("save_online"));
        Assert.False(Active("gameCenterButton"));

        // Still signed in, the second page reads 42 back from the stub as the previous best, and
        // one press submits 50 directly.
        PlayerPrefs.SetString("temp_score", "50");
        ScenePlayer.Start("Game Over");
        Assert.Equal("your previous high score was: 42", Shown("scoreSubText"));
        ScenePlayer.Press("save_online");
        Assert.Equal("saved your score of: 50", Shown("scoreSubText"));
        Assert.False(Active("save_online"));
    }

    [Fact]
    public void ProPurchaseSetsTheFlagsAndHidesTheButtonOnceTheDialogIsDismissed()
    {
        PlayerPrefs.SetInt("free_mode", 1);
        ScenePlayer.Start("Game Over");
        // BuyProFinish is called directly; the flags change at once, but the button only hides
        // after a frame, once the stub dialog's button has been pressed and its action has run.
        Find<GameOverPage>("gameOverPage").BuyProFinish();
        Assert.Equal(0, PlayerPrefs.GetInt("free_mode"));
        Assert.Equal(1, PlayerPrefs.GetInt("pro_themes"));
        Assert.True(Active("buyProButton"));
        Frames(1);
        Assert.False(Active("buyProButton"));
    }

    [Fact]
    public void MenuAndNewGameOpenTheirScenes()
    {
        ScenePlayer.Start("Game Over");
        ScenePlayer.Press("menu");
        Assert.Equal("Menu", Engine.sceneName);

        ScenePlayer.Start("Game Over");
        ScenePlayer.Press("new_game");
        Assert.Equal("Game", Engine.sceneName);
    }

    [Fact]
    public void HighScoreListKeepsTheBestTenHighestFirstAndLeavesOutAScoreBelowThem()
    {
        // Scores 10 to 110 are saved for p1 to p11; only ten fit, so 10 drops out and the list
        // runs from 110 down to 20. A later score of 5 is below all ten and is left out.
        ScenePlayer.Start("Game Over");
        HighScoreManager manager = HighScoreManager._instance;
        for (int i = 1; i <= 11; i++)
        {
            manager.SaveHighScore("p" + i, i * 10);
        }
        List<Scores> best = manager.GetHighScore();
        Assert.Equal(10, best.Count);
        Assert.Equal("p11", best[0].name);
        Assert.Equal(110, best[0].score);
        Assert.Equal(20, best[9].score);

        manager.SaveHighScore("low", 5);
        Assert.DoesNotContain(manager.GetHighScore(), score => score.name == "low");
    }
}
