using System.Collections.Generic;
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
    }
}
