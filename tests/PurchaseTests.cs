/*
 * Checks that the purchase callbacks set pro_themes, clear free_mode and let a round pass 100
 * points.
 */
using UnityEngine;
using Xunit;

public class PurchaseTests : SceneTest
{
    [Fact]
    public void CompletedPurchasesSetTheProFlagsSoTheRoundGoesPastOneHundred()
    {
        PlayerPrefs.SetInt("free_mode", 1);
        IAPManager store = new GameObject("store").AddComponent<IAPManager>();
        store.ThemesPurchased();
        store.ProPurchased();
        Assert.Equal(1, PlayerPrefs.GetInt("pro_themes"));
        Assert.Equal(0, PlayerPrefs.GetInt("free_mode"));

        ScenePlayer.Start("Game");
        Game.score = 99;
        // From 99, a word of two tiles valued 1 gives 101 while the scene stays Game.
        MakeWord("c", "at", 1, 1);
        Assert.Equal("Game", Engine.sceneName);
        Assert.Equal("101", Shown("score_text"));
    }
}
