/*
 * xUnit tests that rebuild the scene with Program.Scene, step the stub engine by whole frames and
 * check the DinoTrex's chase, facing, damage, image fade and death.
 */
using UnityEngine;
using Xunit;

public class DinoTrexTests
{
    [Fact]
    public void ChasesThePlayerFacingHim()
    {
        var trex = Program.Scene();
        Engine.Frames(60);
        Assert.Equal(new Vector3(0, 0, 49), trex.transform.position);
        Assert.Equal(Vector3.UnitZ, trex.transform.forward);
    }

    [Fact]
    public void RoarsOnceHurtsAndTheImageFades()
    {
        var trex = Program.Scene();
        Engine.Frames(65);
        // Allows a loss of 5 to 9 from the player's 100.
        Assert.InRange(easy.me.life, 91, 95);
        Assert.Equal(Color.Zero, trex.img.color);
    }

    [Fact]
    public void TakesOneHitAQuarterSecondUntilItDies()
    {
        var trex = Program.Scene();
        Engine.Frames(1);
        trex.hit();
        // A second hit in the same frame; the bar is still expected to drop only from 2 to 1.
        trex.hit();
        Engine.Frames(1);
        Assert.Equal(2, trex.bar_de_vie.maxValue);
        Assert.Equal(1, trex.bar_de_vie.value);
        Assert.Equal(9, trex.maxdmg);
        Engine.Frames(16);
        trex.hit();
        Assert.True(trex.dead && easy.me.finished);
    }
}
