/*
 * Checks AugmentsManager.ApplyAugment against one fixed stat block: exact results for augments
 * that never vary, the shape of the change for random ones, and no change for an unknown name or
 * missing stats.
 */
using System;
using System.Linq;
using Xunit;

public class AugmentsTests
{
    private static StatsController Base()
    {
        return new StatsController { Strength = 16, Dexterity = 17, Constitution = 12, Intelligence = 9, Wisdom = 14, Charisma = 11 };
    }

    /// <summary>
    /// The order is Strength through Charisma, and GameTests reuses it to compare the player's
    /// stats.
    /// </summary>
    internal static int[] Stats(StatsController s)
    {
        return new[] { s.Strength, s.Dexterity, s.Constitution, s.Intelligence, s.Wisdom, s.Charisma };
    }

    /// <summary>
    /// Each row is the whole block after one augment on Base(). For MightyBlessing every stat rises
    /// by one, so 16,17,12,9,14,11 becomes 17,18,13,10,15,12.
    /// </summary>
    [Theory]
    [InlineData("MightyBlessing", 17, 18, 13, 10, 15, 12)]
    [InlineData("SwiftStrike", 18, 19, 12, 9, 14, 11)]
    [InlineData("IntellectSurge", 16, 15, 12, 14, 14, 11)]
    [InlineData("CharmingPresence", 16, 17, 10, 9, 14, 16)]
    [InlineData("VitalMind", 16, 17, 14, 11, 14, 11)]
    [InlineData("WeakeningCurse", 15, 16, 11, 8, 13, 10)]
    [InlineData("WisdomBoost", 16, 17, 12, 11, 16, 11)]
    [InlineData("AgileGrace", 16, 19, 12, 9, 14, 13)]
    [InlineData("SturdyResolve", 18, 17, 14, 9, 14, 11)]
    [InlineData("ConstitutionSync", 17, 17, 12, 9, 14, 11)]
    [InlineData("IntellectDrain", 16, 17, 12, 3, 14, 11)]
    [InlineData("UnderdogsBlessing", 18, 19, 14, 11, 16, 13)]
    [InlineData("DexterityMastery", 16, 20, 12, 9, 14, 11)]
    [InlineData("MindOverMatter", 16, 17, 12, 11, 14, 11)]
    [InlineData("EnergeticVitality", 16, 17, 15, 9, 14, 11)]
    [InlineData("ChronoBoost", 16, 22, 10, 9, 14, 11)]
    [InlineData("ZenFocus", 16, 17, 12, 9, 28, 5)]
    [InlineData("MirrorReality", 9, 12, 17, 16, 11, 14)]
    public void FixedAugmentsGiveTheirExactStats(string augment, int str, int dex, int con, int intel, int wis, int cha)
    {
        StatsController stats = Base();
        new AugmentsManager().ApplyAugment(augment, stats);
        Assert.Equal(new[] { str, dex, con, intel, wis, cha }, Stats(stats));
    }

    [Fact]
    public void RandomAugmentsKeepWhatTheirDescriptionsPromise()
    {
        var manager = new AugmentsManager();
        int[] before = Stats(Base());
        // Fifty runs sample the random choices, and each Apply starts from a fresh Base(), so no
        // augment sees another's result.
        for (int i = 0; i < 50; i++)
        {
            int[] Apply(string augment)
            {
                StatsController stats = Base();
                manager.ApplyAugment(augment, stats);
                return Stats(stats);
            }
            // Sorting the per-stat differences drops which stat got which change. RandomShift must
            // take three from one stat and give one to each of the other five, whichever they are.
            int[] Changes(int[] after) => after.Zip(before, (a, b) => a - b).OrderBy(d => d).ToArray();

            Assert.Equal(new[] { -3, 1, 1, 1, 1, 1 }, Changes(Apply("RandomShift")));
            Assert.Equal(new[] { -2, 0, 0, 0, 0, 3 }, Changes(Apply("LuckInfusion")));
            Assert.All(Changes(Apply("QuantumFlux")), d => Assert.Equal(2, Math.Abs(d)));
            // This compares the values rather than the changes: four stats end at 10 and two at
            // 20, in any positions.
            Assert.Equal(new[] { 10, 10, 10, 10, 20, 20 }, Apply("AstralProjection").OrderBy(v => v));

            // All six base values differ, so a swap of two stats always shows as exactly two
            // changed positions that hold each other's old values.
            int[] shifted = Apply("DimensionalShift");
            int[] moved = Enumerable.Range(0, 6).Where(s => shifted[s] != before[s]).ToArray();
            Assert.Equal(2, moved.Length);
            Assert.Equal(before[moved[0]], shifted[moved[1]]);
            Assert.Equal(before[moved[1]], shifted[moved[0]]);
        }
    }

    [Fact]
    public void UnknownNamesAndMissingStatsChangeNothing()
    {
        StatsController stats = Base();
        new AugmentsManager().ApplyAugment("Unknown", stats);
        // A call with null stats must return without throwing, or the test fails.
        new AugmentsManager().ApplyAugment("MightyBlessing", null);

        Assert.Equal(Stats(Base()), Stats(stats));
        Assert.Equal("Default description.", AugmentsManager.GetDescription("Unknown"));
    }
}
