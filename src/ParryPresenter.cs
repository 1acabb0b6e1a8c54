/*
 * Plays a guard pose for a parry when the unit's animator has a GUARD state on layer 0 and marks
 * the unit as blocking. The parry flourish plays afterwards in every case.
 */
using UnityEngine;

public class ParryPresenter : AbilityPresenter
{
    private const string GUARD = "GUARD";

    public override void UnitAnimateOverride(AbilityInstance ai, BattleUnitManager bum)
    {
        base.UnitAnimateOverride(ai, bum);
        if (Guard(bum))
        {
            bum.currentAnimation = AnimationType.BLOCK;
        }

        ParryFlourish.Play(bum);
    }

    private static bool Guard(BattleUnitManager bum)
    {
        EntityDisplay3D display = bum.entityDisplay as EntityDisplay3D;
        Animator animator = display != null ? display.animator : null;
        if (animator == null || !animator.HasState(0, Animator.StringToHash(GUARD)))
        {
            return false;
        }

        // If starting GUARD yields no clip on layer 0, the animation left current by the base call
        // is restarted, so the unit is not left without a clip.
        bum.StartAnimation(GUARD, 0f, 1f, 1f);
        if (animator.GetCurrentAnimatorClipInfoCount(0) > 0)
        {
            return true;
        }

        bum.StartAnimation(bum.currentAnimation.ToString(), 0f, 1f, 1f);
        return false;
    }
}
