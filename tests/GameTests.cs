/*
 * Drives the Game scene through ScenePlayer and checks the round rules: the start state, themes
 * and sounds, scoring of listed and unlisted onset-rime pairs, held tiles, levels with their time
 * bonus, replacement tile values, hints, the end of the round and the layout. Tests place tiles
 * with SetTile and make words with MakeWord. They advance game time with Wait or whole frames with
 * Frames, then read shown texts and the static fields on Game. Times are game seconds, so a test's
 * numbers add up across its Wait calls.
 */
using System;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : SceneTest
{
    [Fact]
    public void RoundStartsAtZeroWithSixtySecondsTickingOnceASecondAndSoundOn()
    {
        // Leftover score and words from an earlier round must be cleared at start; with no
        // volume_on saved, the sound starts on and 1 is written back.
        PlayerPrefs.SetString("temp_score", "7");
        PlayerPrefs.SetString("words_made", "cat, ");
        ScenePlayer.Start("Game");
        Assert.Equal("", PlayerPrefs.GetString("temp_score"));
        Assert.Equal("", PlayerPrefs.GetString("words_made"));
        Assert.Equal("0", Shown("score_text"));
        Assert.Equal("60", Shown("time_text"));
        Assert.True(Game.volume_on);
        Assert.Equal(1, PlayerPrefs.GetInt("volume_on"));

        // One second ticks 60 down to 59; fifty more reach 9, which is shown with two digits as
        // "09".
        ScenePlayer.Wait(1);
        Assert.Equal("59", Shown("time_text"));
        ScenePlayer.Wait(50);
        Assert.Equal("09", Shown("time_text"));
    }

    [Theory]
    [InlineData(0, "Classic")]
    [InlineData(1, "Bamboo")]
    [InlineData(2, "Future")]
    [InlineData(3, "Kids")]
    [InlineData(4, "Night")]
    [InlineData(5, "Techno")]
    public void ThemeChoosesTheSpritesAndNightTurnsTheTileTextsWhite(int theme, string name)
    {
        PlayerPrefs.SetInt("cur_theme", theme);
        ScenePlayer.Start("Game");
        // Each themed sprite is named from the theme name, so theme 2 gives onsetFutureImg; only
        // Night (4) turns the tile and top texts white.
        Assert.Equal("onset" + name + "Img", Find<Image>("onset_7").sprite.name);
        Assert.Equal("rime" + name + "Img", Find<Image>("rime_12").sprite.name);
        Assert.Equal("onset" + name + "Img", Game.topOnsetImg.sprite.name);
        Assert.Equal("rime" + name + "Img", Game.topRimeImg.sprite.name);
        Assert.Equal("top" + name + "Img", Game.headerImage.sprite.name);
        Assert.Equal("footer" + name + "Img", Game.footerImage.sprite.name);
        Assert.Equal("logo" + name + "Img", Game.topLogoImg.sprite.name);
        Assert.Equal(theme == 4, Find<Text>("onset_3_value").color.Equals(Color.white));
        Assert.Equal(theme == 4, Game.topRimeText.color.Equals(Color.white));
    }

    [Theory]
    [InlineData(2, 9, "wordMadeFuture", "wordNotMadeFuture")]
    [InlineData(2, 3, "wordMadeKids", "wordNotMadeKids")]
    public void SoundsFollowCurSoundOrElseTheTheme(int theme, int sound, string madeClip, string failedClip)
    {
        PlayerPrefs.SetInt("cur_theme", theme);
        PlayerPrefs.SetInt("cur_sound", sound);
        // Theme 2 is Future: with cur_sound 9 the clips follow that theme, while cur_sound 3 picks
        // the Kids clips instead.
        ScenePlayer.Start("Game");
        MakeWord("c", "at", 1, 1);
        Assert.True(Heard(madeClip));

        SetTile("onset_4", "v", 1);
        SetTile("rime_4", "ib", 1);
        ScenePlayer.Press("onset_4");
        ScenePlayer.Press("rime_4");
        Assert.True(Heard(failedClip));
    }

    [Fact]
    public void ListedWordAddsTheTileValuesAndTurnsBothTilesAnUnlistedPairCostsTwo()
    {
        ScenePlayer.Start("Game");
        SetTile("onset_1", "c", 2);
        SetTile("rime_1", "at", 2);
        // The rime is tapped first, so tap order does not matter, and the pair c+at scores its
        // tile values, 2+2=4.
        ScenePlayer.Press("rime_1");
        Assert.Equal("at", Shown("rime_top_text"));
        ScenePlayer.Press("onset_1");
        Assert.Equal("c", Shown("onset_top_text"));
        Assert.Equal("4", Shown("score_text"));
        Assert.Equal("cat +4", Shown("wordMadeFooterObj"));
        Assert.True(Heard("wordMadeClassic"));
        // Both tiles took a new 1-point text and have turned back.
        Assert.Contains(Shown("onset_1_text"), Game.wordList.onsetList1);
        Assert.Equal("1", Shown("onset_1_value"));
        Assert.Contains(Shown("rime_1_text"), Game.wordList.rimeList1);
        Assert.Equal("1", Shown("rime_1_value"));
        Assert.Equal(0f, GameObject.Find("onset_1").transform.localEulerAngles.y);
        ScenePlayer.Wait(1);
        Assert.False(Active("wordMadeFooterObj"));
        Assert.DoesNotContain(ScenePlayer.Screen(), line => line.StartsWith("rime_top_text"));

        // v with ib is not a listed word, so the score drops from 4 to 2 and the onset keeps its
        // text instead of being replaced.
        SetTile("onset_4", "v", 1);
        SetTile("rime_4", "ib", 1);
        ScenePlayer.Press("onset_4");
        ScenePlayer.Press("rime_4");
        Assert.Equal("2", Shown("score_text"));
        Assert.Equal("-2", Shown("wordMadeFooterObj"));
        Assert.True(Heard("wordNotMadeClassic"));
        Assert.Equal("v", Shown("onset_4_text"));
    }

    [Fact]
    public void SecondTapHoldsATileForTheNextWordATapOnItsSideOrAFailedWordReleasesIt()
    {
        ScenePlayer.Start("Game");
        SetTile("onset_1", "c", 1);
        // The first tap only selects the tile; a second tap on the same tile holds it, with its
        // green channel set to 0.8.
        ScenePlayer.Press("onset_1");
        Assert.False(Game.onsetHeld);
        ScenePlayer.Press("onset_1");
        Assert.True(Game.onsetHeld);
        Assert.Equal(0.8f, Find<Image>("onset_1").color.g);

        SetTile("rime_1", "at", 1);
        // A held tile is not replaced after a word: c stays for the next word, and its top box
        // stays shown after the word's second has passed.
        ScenePlayer.Press("rime_1");
        Assert.Equal(2, Game.score);
        Assert.Equal("c", Shown("onset_1_text"));
        Assert.True(Game.onsetHeld);
        ScenePlayer.Wait(1);
        Assert.True(Active("onset_top"));

        // Tapping any other onset releases the hold, hides the top box and restores the tile's
        // white.
        ScenePlayer.Press("onset_5");
        Assert.False(Game.onsetHeld);
        Assert.False(Active("onset_top"));
        Assert.Equal(Color.white, Find<Image>("onset_1").color);

        SetTile("rime_2", "ib", 1);
        ScenePlayer.Press("rime_2");
        ScenePlayer.Press("rime_2");
        Assert.True(Game.rimeHeld);
        Assert.Equal(0.8f, Find<Image>("rime_2").color.r);
        // A failed word (v+ib) also releases a held rime and clears rimeHeldObj.
        SetTile("onset_6", "v", 1);
        ScenePlayer.Press("onset_6");
        Assert.False(Game.rimeHeld);
        Assert.Null(Game.rimeHeldObj);
    }

    [Fact]
    public void FiftyPointsRaiseTheLevelWithThirtySecondsTheEffectAndTheLevelUpSound()
    {
        ScenePlayer.Start("Game");
        // 48+2 reaches 50, giving level 1 and 60+30=90 seconds before any tick; the effect is
        // expected to be gone within 2.4 seconds.
        Game.score = 48;
        MakeWord("c", "at", 1, 1);
        Assert.Equal(1, Game.curLevel);
        Assert.Equal("90", Shown("time_text"));
        Assert.True(Active("vfxWordMade"));
        Assert.True(Heard("levelUpClassic"));
        ScenePlayer.Wait(2.4f);
        Assert.False(Active("vfxWordMade"));
    }

    [Fact]
    public void EachThresholdRaisesTheLevelOnceAndAddsThirtySeconds()
    {
        // pro_themes keeps the round going past 100. For each threshold, threshold-3+2 stays one
        // short, and the next +2 passes it and raises the level exactly once.
        PlayerPrefs.SetInt("pro_themes", 1);
        ScenePlayer.Start("Game");
        foreach (int threshold in new int[] { 50, 100, 150, 200 })
        {
            int level = Game.curLevel;
            int timeLeft = Game.timeLeft;
            Game.score = threshold - 3;
            MakeWord("c", "at", 1, 1);
            Assert.Equal(level, Game.curLevel);
            MakeWord("c", "at", 1, 1);
            Assert.Equal(level + 1, Game.curLevel);
            // The two words take a second: one tick.
            Assert.Equal(timeLeft - 1 + 30, Game.timeLeft);
        }
    }

    [Fact]
    public void TwoPointTilesComeEveryFourthReplacementAtLevelTwoAndEverySecondFromLevelThree()
    {
        ScenePlayer.Start("Game");
        // Level 0 gives only 1-point tiles, level 1 a 2-point pair on every fourth word, and level
        // 2 one on every second word.
        Assert.Equal("1111", Replacements(4));
        Game.curLevel = 1;
        Assert.Equal("11121112", Replacements(8));
        Game.curLevel = 2;
        Assert.Equal("1212", Replacements(4));
    }

    /// <summary>
    /// Makes the given number of c+at words on onset_1 and rime_1 and joins the values of the
    /// replacement tiles. It also checks that both tiles share a value and that each text comes
    /// from the list for that value.
    /// </summary>
    private static string Replacements(int words)
    {
        string values = "";
        for (int i = 0; i < words; i++)
        {
            MakeWord("c", "at", 1, 1);
            string value = Shown("onset_1_value");
            Assert.Equal(value, Shown("rime_1_value"));
            Assert.Contains(Shown("onset_1_text"), value == "2" ? Game.wordList.onsetList2 : Game.wordList.onsetList1);
            Assert.Contains(Shown("rime_1_text"), value == "2" ? Game.wordList.rimeList2 : Game.wordList.rimeList1);
            values += value;
        }
        return values;
    }

    [Fact]
    public void FiveSecondsWithoutAWordHintAPairUnderFadingOverlaysThatGoAndComeBack()
    {
        ScenePlayer.Start("Game");
        // The hint comes between 4.9 and 5.9 seconds without a word and marks two tiles under
        // 0.8-alpha overlays placed at their positions. By 2.5 seconds later it is gone with zero
        // alpha, and it returns between 1.5 and 2 seconds after that.
        ScenePlayer.Wait(4.9f);
        Assert.False(Game.hintShown);
        ScenePlayer.Wait(1);
        // With nothing held, the search starts at onset_2 and rime_1: "c" and "ab".
        Assert.True(Find<OnsetObject>("onset_2").isHint);
        Assert.True(Find<RimeObject>("rime_1").isHint);
        Assert.Equal(0.8f, Game.rainbowOnset.GetComponent<Image>().color.a, 3);
        Assert.Equal(0.8f, Game.rainbowRime.GetComponent<Image>().color.a, 3);
        Assert.Equal(GameObject.Find("onset_2").transform.position, Game.rainbowOnset.transform.position);
        Assert.Equal(GameObject.Find("rime_1").transform.position, Game.rainbowRime.transform.position);

        ScenePlayer.Wait(2.5f);
        Assert.False(Game.hintShown);
        Assert.False(Find<OnsetObject>("onset_2").isHint);
        Assert.Equal(0f, Game.rainbowOnset.GetComponent<Image>().color.a);
        Assert.Equal(0f, Game.rainbowRime.GetComponent<Image>().color.a);
        ScenePlayer.Wait(1.5f);
        Assert.False(Game.hintShown);
        ScenePlayer.Wait(0.5f);
        Assert.True(Game.hintShown);
    }

    [Fact]
    public async Task HintSearchPairsAHeldTileWithATileOfTheOtherSideAndGivesUpWhenNoPairIsAWord()
    {
        ScenePlayer.Start("Game");
        // Two taps hold onset_1, and the hint is expected to pair it with the first rime that
        // forms a word, skipping rime_1.
        ScenePlayer.Press("onset_1");
        ScenePlayer.Press("onset_1");
        ScenePlayer.Wait(4.6f);
        // "b" held: "bab" is no word, "bad" is.
        Assert.True(Find<OnsetObject>("onset_1").isHint);
        Assert.True(Find<RimeObject>("rime_2").isHint);
        Assert.False(Find<RimeObject>("rime_1").isHint);

        ScenePlayer.Start("Game");
        // A held rime is paired the same way from the onset side, here with onset_2 rather than
        // onset_1.
        SetTile("rime_3", "at", 1);
        ScenePlayer.Press("rime_3");
        ScenePlayer.Press("rime_3");
        ScenePlayer.Wait(4.6f);
        Assert.True(Find<RimeObject>("rime_3").isHint);
        Assert.True(Find<OnsetObject>("onset_2").isHint);
        Assert.False(Find<OnsetObject>("onset_1").isHint);

        // Nothing held: "cat" is on the board, but none of the 12 pairs stepped through is a word.
        ScenePlayer.Start("Game");
        for (int slot = 1; slot <= 12; slot++)
        {
            SetTile("onset_" + slot, slot == 1 ? "c" : "z", 1);
            SetTile("rime_" + slot, slot == 5 ? "at" : slot == 12 ? "ib" : "ub", 1);
        }
        // The round runs on a worker task so that a search that never ends fails the test after 10
        // seconds instead of hanging it. Otherwise no hint shows, and six ticks leave 54.
        Task round = Task.Run(() => ScenePlayer.Wait(6));
        Assert.True(await Task.WhenAny(round, Task.Delay(TimeSpan.FromSeconds(10))) == round, "the hint search never ended");
        Assert.False(Game.hintShown);
        Assert.Equal("54", Shown("time_text"));
    }

    [Fact]
    public void SpeedAndSpellTogetherAddTwentyFourOnce()
    {
        ScenePlayer.Start("Game");
        // sp+eed scores 2+2=4, and sp+ell adds 4 plus 24 to reach 32; a second speed adds only its
        // own 4, for 36.
        MakeWord("sp", "eed", 2, 2);
        Assert.Equal(4, Game.score);
        MakeWord("sp", "ell", 2, 2);
        Assert.Equal(32, Game.score);
        MakeWord("sp", "eed", 2, 2);
        Assert.Equal("36", Shown("score_text"));
    }

    [Fact]
    public void AtZeroTheGameOverPageOpensWithTheScoreAndTheWordsMade()
    {
        ScenePlayer.Start("Game");
        // One word gives 2 points and "cat, "; the round ends between 59.4 and 59.6 seconds later,
        // and the Game Over page shows both.
        MakeWord("c", "at", 1, 1);
        ScenePlayer.Wait(59.4f);
        Assert.Equal("Game", Engine.sceneName);
        ScenePlayer.Wait(0.2f);
        Assert.Equal("Game Over", Engine.sceneName);
        Assert.Equal("2", Shown("scoreText"));
        Assert.Equal("cat, ", Shown("wordsText"));
    }

    [Theory]
    [InlineData(0, "cat, cat, cat, cat, cat, ")]
    [InlineData(1, "cat, cat, cat, cat, cat, cat, ")]
    public void OnlyTheFirstFiveWordsAreListedWithoutProThemes(int proThemes, string wordsMade)
    {
        PlayerPrefs.SetInt("pro_themes", proThemes);
        ScenePlayer.Start("Game");
        // Six words are made; without pro_themes only the first five are kept in wordsMade, and
        // with it all six are kept.
        for (int i = 0; i < 6; i++)
        {
            MakeWord("c", "at", 1, 1);
        }
        Assert.Equal(wordsMade, Game.wordsMade);
    }

    [Fact]
    public void WithoutProPassingOneHundredOpensTheLimitDialogAndEndsTheRound()
    {
        ScenePlayer.Start("Game");
        // 98+2=100 does not end the round; the next word reaches 102, past 100, and opens Game
        // Over showing 102.
        Game.score = 98;
        MakeWord("c", "at", 1, 1);
        Assert.Equal("Game", Engine.sceneName);
        MakeWord("c", "at", 1, 1);
        Assert.Equal("Game Over", Engine.sceneName);
        Assert.Equal("102", Shown("scoreText"));
    }

    [Fact]
    public void FreeModeEndsTheRoundPastOneHundredEvenWithProThemes()
    {
        PlayerPrefs.SetInt("pro_themes", 1);
        PlayerPrefs.SetInt("free_mode", 1);
        ScenePlayer.Start("Game");
        Assert.True(Game.freeMode);
        // 99+2=101 passes 100, and free_mode ends the round even though pro_themes is set.
        Game.score = 99;
        MakeWord("c", "at", 1, 1);
        Assert.Equal("Game Over", Engine.sceneName);
    }

    [Fact]
    public void VolumeButtonTogglesAndStoresTheSoundAndHomeOpensTheMenu()
    {
        PlayerPrefs.SetInt("volume_on", 0);
        ScenePlayer.Start("Game");
        Assert.False(Game.volume_on);
        Assert.Equal("VolumeOffImg", Game.volumeImage.sprite.name);
        // Each press flips the sound and saves it; with the sound then off, a made word is
        // expected to play no word-made clip.
        ScenePlayer.Press("volume");
        Assert.Equal(1, PlayerPrefs.GetInt("volume_on"));
        Assert.Equal("VolumeOnImg", Game.volumeImage.sprite.name);
        ScenePlayer.Press("volume");
        Assert.Equal(0, PlayerPrefs.GetInt("volume_on"));
        MakeWord("c", "at", 1, 1);
        Assert.False(Heard("wordMade"));

        ScenePlayer.Press("home");
        Assert.Equal("Menu", Engine.sceneName);
    }

    [Fact]
    public void PortraitHasTwoColumnsLandscapeThreeAndTheBoxesFollowTheReferenceTiles()
    {
        ScenePlayer.Start("Game");
        // One frame lets the layout run on the default portrait screen of 1080 by 1920: box1 lines
        // up with onset_2, and box2 and the rime top line up with rime_1.
        Frames(1);
        Assert.Equal(2, Game.onsetGrid.constraintCount);
        Assert.Equal(2, Game.rimeGrid.constraintCount);
        Assert.Equal(GameObject.Find("onset_2").transform.position.x, Game.box1.transform.position.x);
        Assert.Equal(Game.onsetTopObj.transform.position.y, Game.box1.transform.position.y);
        Assert.Equal(GameObject.Find("rime_1").transform.position.x, Game.box2.transform.position.x);
        Assert.Equal(GameObject.Find("rime_1").transform.position.x, Game.rimeTopObj.transform.position.x);
        Assert.Equal(180f, Game.rainbowOnset.GetComponent<RectTransform>().sizeDelta.x);
        Assert.Equal(130f, Game.onsetTopObj.GetComponent<RectTransform>().rect.height);

        // The switch to landscape only takes effect after the next frame, giving three columns
        // with onset_3 as the onset reference.
        UnityEngine.Screen.width = 1920;
        UnityEngine.Screen.height = 1080;
        Frames(1);
        Assert.Equal(3, Game.onsetGrid.constraintCount);
        Assert.Equal(3, Game.rimeGrid.constraintCount);
        Assert.Equal(GameObject.Find("onset_3").transform.position.x, Game.box1.transform.position.x);
        Assert.Equal(GameObject.Find("onset_3").transform.position.x, Game.onsetTopObj.transform.position.x);
    }

    [Fact]
    public void AnimationReportsHalfwayOnceWaitsThereAndForgetsTheTilesWhenTurnedBack()
    {
        ScenePlayer.Start("Game");
        GameAnimations animations = new GameObject("turner").AddComponent<GameAnimations>();
        GameObject tile = new GameObject("tile");
        animations.rimeObject = tile;
        // Two frames reach 90 degrees and report halfway. With the flag cleared, three more frames
        // leave the tile at 90 without reporting again. finishRotate then turns it back to 0 and
        // drops the tile reference.
        animations.beginRotate();
        Frames(2);
        Assert.True(animations.arrivedHalfway);
        Assert.Equal(90f, tile.transform.localEulerAngles.y);
        animations.arrivedHalfway = false;
        Frames(3);
        Assert.False(animations.arrivedHalfway);
        Assert.Equal(90f, tile.transform.localEulerAngles.y);

        animations.finishRotate();
        Frames(2);
        Assert.Equal(0f, tile.transform.localEulerAngles.y);
        Assert.Null(animations.rimeObject);
    }
}
