/*
 * Runs the SuperHay plant through the stub game's start and tick loop, checking that its yield and
 * growth rate rise only once 900 ticks have passed after harvests, that a load keeps those boosts,
 * and that a freshly started world begins again at the base values.
 */
using Verse;
using Xunit;

public class SuperHayTests {
    static System.Reflection.Assembly mod = typeof(SuperHay.SuperHay).Assembly;
    [Fact]
    public void HarvestsRaiseGrowthAndYieldOnEvery900thTick() {
        Game.Start(mod, false);
        var plant = new SuperHay.SuperHay { harvestYield = 7 };
        for (int i = 0; i < 924; i++) Assert.Equal(7, plant.YieldNow());
        Game.Tick(899);
        Assert.Equal(1, plant.GrowthRate);
        Game.Tick(1);
        Assert.Equal(9, plant.YieldNow());
        Assert.Equal(1.3, plant.GrowthRate, 2);
        Assert.Single(plant.GetGizmos());
    }
    [Fact]
    public void LoadingKeepsBoostsAndEachWorldUsesItsOwn() {
        Game.Start(mod, false);
        var plant = new SuperHay.SuperHay { harvestYield = 7 };
        for (int i = 0; i < 1000; i++) plant.YieldNow();
        Game.Tick(900);
        // Starting with true first writes the old world's components into the stub's saved values,
        // then reads them back into a new world.
        Game.Start(mod, true);
        Assert.Equal(1.32, plant.GrowthRate, 2);
        Assert.Equal(9, plant.YieldNow());
        Game.Tick(900);
        Assert.Equal(1.32, plant.GrowthRate, 2);
        // Starting with false skips loading, so the new world's component gives the same plant a
        // growth rate of 1 again.
        Game.Start(mod, false);
        Assert.Equal(1, plant.GrowthRate);
    }
}
