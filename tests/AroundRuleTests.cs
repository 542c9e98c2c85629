/*
 * Checks two player-manager rules on a freshly started scene. A skin sells only once, and only
 * when the jewels cover its price. Saved level, best and jewels are read only when the prefs also
 * hold init=1.
 */
using System.IO;
using Xunit;

/// <summary>
/// The rules that the jobs around a round rest on, tried on the start's scene.
/// </summary>
public class AroundRuleTests : GameTest
{
    [Fact]
    public void ASkinSellsOnlyOnceAndOnlyForEnoughJewels()
    {
        Start();
        CS_PlayerMgr player = Game.playerMgr;
        // Skin 1 is owned from the start, so buying it fails even at price 0.
        Assert.False(player.BuySkin(1, 0));

        Assert.False(player.BuySkin(2, 10));
        Assert.False(player.isSkinBuy(2));
        Assert.Equal(0, player.GetJewel());

        player.PlusJewel(15);
        Assert.True(player.BuySkin(2, 10));
        Assert.True(player.isSkinBuy(2));
        Assert.Equal(5, player.GetJewel());
        Assert.Equal("1", Saved("skin_2"));
        Assert.False(player.BuySkin(2, 0));

        // Taking 100 from 5 jewels leaves 0, not -95.
        player.MinusJewel(100);
        Assert.Equal(0, player.GetJewel());
    }

    [Fact]
    public void SavedDataIsReadOnlyBehindTheInitKeyAndSkinOneIsAlwaysOwned()
    {
        // With no init line, the level, best and jewel lines are ignored and the defaults 1, 0 and
        // 0 show.
        File.WriteAllLines(prefs, new[] { "level=12", "best=40", "jewel=7" });
        Start();
        Assert.Equal(1, Game.playerMgr.GetLevel());
        Assert.Equal(0, Game.playerMgr.GetBest());
        Assert.Equal(0, Game.playerMgr.GetJewel());

        File.WriteAllLines(prefs, new[] { "init=1", "level=12", "best=40", "jewel=7" });
        Start();
        Assert.Equal(12, Game.playerMgr.GetLevel());
        Assert.Equal(40, Game.playerMgr.GetBest());
        Assert.Equal(7, Game.playerMgr.GetJewel());
        Assert.True(Game.playerMgr.isSkinBuy(1));
        Assert.Equal("1", Saved("skin_1"));
        Assert.Equal("12", Text("TextLevel"));
    }
}
