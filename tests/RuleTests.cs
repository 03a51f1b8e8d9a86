/*
 * Checks the edges the features rely on: where the end-of-round message band changes, how the
 * counters move with their digits, and which language a first run picks from unusual cultures.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that the features rest on, at their edges.</summary>
public class RuleTests : SceneTest
{
    [Fact]
    public void EndOfRoundMessagesChangeBandAfterTwelveAndTwentyOne()
    {
        Menu();
        Run("click LockedStyle3");
        // Each round loses with the given points; 12 and 13 fall on either side of one band
        // change, and 21 and 22 on either side of the other.
        foreach ((int points, string[] band) in new[] { (12, LangSystem.lng.lvl1_part2), (13, LangSystem.lng.lvl2_part2), (21, LangSystem.lng.lvl2_part2), (22, LangSystem.lng.lvl3_part2) })
        {
            LoseRound(points);
            Assert.Contains(TextOf("Congrats (2)"), band);
            Run("wait 2.1");
        }
    }

    [Fact]
    public void CountersShiftLeftForEachDigit()
    {
        Menu();
        AssertAt(-38, 0, 0, "Coin");
        AssertAt(-3, 0, 0, "TMoney");
        AssertAt(-25, 0, 0, "Star");
        AssertAt(5, 0, 0, "TScore");

        Run("click LockedStyle3");
        // With the balance at 0, the coin and its text shift right.
        AssertAt(10, 0, 0, "Coin");
        AssertAt(45, 0, 0, "TMoney");
        LoseRound(13);
        Run("wait 2.1");
        // After a 13-point record, the star and the score both sit 17.5 further left.
        AssertAt(-42.5f, 0, 0, "Star");
        AssertAt(-12.5f, 0, 0, "TScore");
    }

    [Fact]
    public void FirstRunMapsBelarusianToRussianAndUnlistedToEnglish()
    {
        Launch("be-BY");
        Run("wait 0.1");
        Assert.Equal("Играть", TextOf("TPlay"));
        Launch("nl-NL");
        Run("wait 0.1");
        Assert.Equal("Play", TextOf("TPlay"));
    }
}
