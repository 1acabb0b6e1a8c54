/*
 * Animates a channelled slam on SPECIAL in three phases: releasing or fizzling plays the
 * SPECIALEND clip, the opening cast starts SPECIAL, and later continuing casts freeze it.
 * currentAnimation is set to SPECIAL in all three.
 */
using System.Collections.Generic;
using UnityEngine;

public class SlamPresenter : AbilityPresenter
{
    public override void UnitAnimateOverride(AbilityInstance ai, BattleUnitManager bum)
    {
        bum.currentAnimation = AnimationType.SPECIAL;
        if (ai.releasingChannelThisCast || ai.fizzlingChannelThisCast)
        {
            bum.StartAnimation(AnimationType.SPECIAL.ToString() + "END", 0f, 1f, 1f);
        }
        else if (!ai.continuingChannelThisCast)
        {
            bum.StartAnimation(AnimationType.SPECIAL.ToString(), 0f, 0.5f, 1f);
        }
        else
        {
            // Uses the same 0.5 that the opening StartAnimation call passes as its third argument.
            bum.FreezeAnimation(AnimationType.SPECIAL.ToString(), 0.5f);
        }
    }

    protected override void RefreshAttackPreviewInternal(AbilityInstance ai, MoveDirection moveDirection, List<MiniEvent> whatWillHappen, BattleSerializable bs, GhostManager ghost)
    {
        base.RefreshAttackPreviewInternal(ai, moveDirection, whatWillHappen, bs, ghost);
        if (!ai.releasingChannelThisCast && !ai.fizzlingChannelThisCast)
        {
            // The ghost is frozen at 1 except on release or fizzle, where the base preview is left
            // as it is.
            ghost.FreezeAnimation(AnimationType.SPECIAL.ToString(), 1f);
        }
    }
}
