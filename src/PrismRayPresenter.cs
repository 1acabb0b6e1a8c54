/*
 * Presents a channelled cast on ANIMATION5 whose unit animation and attack preview are split by
 * cast phase. The recast or channel-release cast skips the base unit animation, and only that
 * phase shows the attack preview.
 */
using System.Collections.Generic;
using UnityEngine;

public class PrismRayPresenter : ChannelledCastPresenter
{
    public PrismRayPresenter() : base(AnimationType.ANIMATION5)
    {
    }

    private static bool Materializes(AbilityInstance ai)
    {
        return ai.recastingThisCast || ai.releasingChannelThisCast;
    }

    public override void UnitAnimateOverride(AbilityInstance ai, BattleUnitManager bum)
    {
        if (Materializes(ai))
        {
            return;
        }

        base.UnitAnimateOverride(ai, bum);
    }

    protected override void RefreshAttackPreviewInternal(AbilityInstance ai, MoveDirection moveDirection, List<MiniEvent> whatWillHappen, BattleSerializable bs, GhostManager ghost)
    {
        // The check uses the instance returned by Previewed rather than ai itself, so the preview
        // follows that instance's phase.
        if (!Materializes(Previewed(ai, bs)))
        {
            return;
        }

        base.RefreshAttackPreviewInternal(ai, moveDirection, whatWillHappen, bs, ghost);
    }

    public override List<HexCoordinates> AimTiles(AbilityInstance ai, BattleSerializable bs)
    {
        return ScriptedAimTiles(ai, bs);
    }
}
