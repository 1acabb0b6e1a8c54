/*
 * Drives each presenter on units and a ghost built by Scene, and asserts the played state, speed,
 * time and ghost visibility. xUnit builds a new instance per test, so bs and the ghost start fresh
 * each time.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PresenterTests
{
    private readonly BattleSerializable bs = new BattleSerializable();
    private readonly GhostManager ghost = Scene.Ghost("mikeAnimationController");

    private void Preview(AbilityPresenter presenter, AbilityInstance ai)
    {
        // Every preview here uses the shared, initially empty battle and no move direction.
        presenter.RefreshAttackPreview(ai, null, new List<MiniEvent>(), bs, ghost);
    }

    [Fact]
    public void ParryPlaysGuardAndRecordsBlock()
    {
        BattleUnitManager bum = Scene.Unit("mikeAnimationController");
        new ParryPresenter().UnitAnimateOverride(new AbilityInstance(), bum);
        Assert.Equal(AnimationType.BLOCK, bum.currentAnimation);
        Assert.NotNull(bum.GetComponent<ParryFlourish>());
    }

    [Fact]
    public void ParryWithoutAGuardClipKeepsTheBaseAnimation()
    {
        BattleUnitManager noGuard = Scene.Unit("mikeAnimationController");
        BattleUnitManager noClip = Scene.Unit("mikeAnimationController");
        // One controller loses the GUARD state entirely; the other keeps it but without a clip.
        // Both must fall back to ATTACK and still flourish.
        noGuard.GetComponent<Animator>().runtimeAnimatorController.states.Remove("GUARD");
        noClip.GetComponent<Animator>().runtimeAnimatorController.states["GUARD"] = false;
        foreach (BattleUnitManager bum in new[] { noGuard, noClip })
        {
            new ParryPresenter().UnitAnimateOverride(new AbilityInstance(), bum);
            Assert.Equal(AnimationType.ATTACK, bum.currentAnimation);
            Assert.True(Scene.Playing(bum).IsName("ATTACK"));
            Assert.NotNull(bum.GetComponent<ParryFlourish>());
        }
    }

    [Fact]
    public void SlamWindsUpHoldsAndEnds()
    {
        BattleUnitManager bum = Scene.Unit("mikeAnimationController");
        SlamPresenter slam = new SlamPresenter();
        slam.UnitAnimateOverride(new AbilityInstance(), bum);
        Assert.Equal(AnimationType.SPECIAL, bum.currentAnimation);
        // The windup plays at half speed; a continuing cast then holds at normalized time 0.5, and
        // a fizzle plays SPECIALEND.
        Assert.Equal(0.5f, bum.GetComponent<Animator>().speed);
        slam.UnitAnimateOverride(new AbilityInstance { continuingChannelThisCast = true }, bum);
        Assert.Equal(0.5f, Scene.Playing(bum).normalizedTime);
        slam.UnitAnimateOverride(new AbilityInstance { fizzlingChannelThisCast = true }, bum);
        Assert.True(Scene.Playing(bum).IsName("SPECIALEND"));
    }

    [Fact]
    public void SlamPreviewHoldsSpecialUntilTheRelease()
    {
        // The ghost must hold SPECIAL while the channel continues and must no longer show it once
        // the channel is released.
        Preview(new SlamPresenter(), new AbilityInstance { continuingChannelThisCast = true });
        Assert.True(Scene.Playing(ghost).IsName("SPECIAL"));
        Preview(new SlamPresenter(), new AbilityInstance { releasingChannelThisCast = true });
        Assert.False(Scene.Playing(ghost).IsName("SPECIAL"));
    }

    [Fact]
    public void PrismRayWindsUpButNotWhenTheBeamAppears()
    {
        BattleUnitManager bum = Scene.Unit("linkAnimationController");
        new PrismRayPresenter().UnitAnimateOverride(new AbilityInstance { recastingThisCast = true }, bum);
        // On a fresh unit nothing has played, so a null state proves the recast started no
        // animation; the windup then plays ANIMATION5.
        Assert.Null(Scene.Playing(bum).state);
        new PrismRayPresenter().UnitAnimateOverride(new AbilityInstance(), bum);
        Assert.True(Scene.Playing(bum).IsName("ANIMATION5"));
    }

    [Fact]
    public void PrismRayPreviewAndAimFollowThePreviewedPremove()
    {
        AbilityInstance windup = new AbilityInstance { unitId = 1 };
        Preview(new PrismRayPresenter(), windup);
        // With no unit 1 in the battle, Previewed returns the windup itself, and its preview must
        // leave the ghost hidden.
        Assert.False(ghost.gameObject.activeSelf);
        AbilityInstance premove = new AbilityInstance { recastingThisCast = true, targets = { new HexCoordinates(2, 3) } };
        // Once unit 1 exists with a recasting premove, preview and aim tiles must follow that
        // premove, not the windup passed in.
        bs.teams.Add(new List<BattleUnitSerializable> { new BattleUnitSerializable { unitId = 1, premove = premove } });
        Preview(new PrismRayPresenter(), windup);
        Assert.True(ghost.gameObject.activeSelf && Scene.Playing(ghost).IsName("ANIMATION5"));
        Assert.Equal(premove.targets, new PrismRayPresenter().AimTiles(windup, bs));
    }
}
