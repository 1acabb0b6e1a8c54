/*
 * Checks the hit timing helpers against fixed numbers: contact points per controller and state,
 * which states count as strikes, and when each event lands.
 */
using Xunit;

public class HitTimingTests
{
    [Fact]
    public void ContactReadsTheStrikersController()
    {
        Assert.Equal(215f / 405f, HitTiming.Contact(Scene.Unit("mikeAnimationController"), AnimationType.POWER));
    }

    [Fact]
    public void ContactFallsBackToTheDefault()
    {
        // The default is expected for an unknown controller, for another state, and for a unit
        // with no display.
        Assert.Equal(120f / 405f, HitTiming.Contact(Scene.Unit("unknownController"), AnimationType.POWER));
        Assert.Equal(120f / 405f, HitTiming.Contact(Scene.Unit("mikeAnimationController"), AnimationType.ANIMATION8));
        Assert.Equal(120f / 405f, HitTiming.Contact(new UnityEngine.GameObject("no display").AddComponent<BattleUnitManager>(), AnimationType.POWER));
    }

    [Fact]
    public void StrikesAreMoveAndAttackThroughAnimation8()
    {
        Assert.True(HitTiming.IsStrike(AnimationType.MOVE));
        Assert.True(HitTiming.IsStrike(AnimationType.ATTACK));
        Assert.True(HitTiming.IsStrike(AnimationType.ANIMATION8));
        Assert.False(HitTiming.IsStrike(AnimationType.BLOCK));
    }

    [Fact]
    public void OnlyTheFirstEventFollowsContactAndNeverPastItsSlot()
    {
        Assert.Equal(0.1f, HitTiming.LandsAt(0, 4, 0.1f));
        // With four events, a first-event contact of 0.53 is held to 0.25, and the second event
        // lands at 0.5 whatever the contact.
        Assert.Equal(0.25f, HitTiming.LandsAt(0, 4, 0.53f));
        Assert.Equal(0.5f, HitTiming.LandsAt(1, 4, 0.1f));
    }
}
