using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's world is static, as Unity's is: one test at a time, each on a fresh world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StageTableTests
{
    [Fact]
    public void TheTableIsFilledByStartAndHoldsStagesOneToHundred()
    {
        World.Reset();
        CS_StageInfoMgr table = new GameObject("Stage").AddComponent<CS_StageInfoMgr>();
        World.RunFrame(1f / 60f);

        Assert.Equal(3, table.GetInfo(1).boxCount);
        Assert.Equal(42, table.GetInfo(100).boxCount);
        Assert.Throws<KeyNotFoundException>(() => table.GetInfo(0));
        Assert.Throws<KeyNotFoundException>(() => table.GetInfo(101));

        // Spawn points come in tiers of 2, 4, 6 and 8; sizes grow from one to eight.
        Assert.Equal(new[] { 2, 4, 6, 8 }, new[] { 20, 21, 41, 81 }.Select(stage => table.GetInfo(stage).makePoints.Count));
        Assert.Equal(new[] { 1, 2, 3, 8 }, new[] { 1, 2, 11, 71 }.Select(stage => table.GetInfo(stage).boxScales.Count));
    }
}
