/*
 * Base presenter: animating plays `animation` from its start at full speed and records it as the
 * unit's current animation. Previewing hides the ghost, then runs the internal step, which by
 * default freezes the ghost at the end of that state and so shows it again. Previewed lets
 * subclasses read the caster's queued premove instead of the cast passed in.
 */
using System.Collections.Generic;
using System.Linq;

public class AbilityPresenter
{
    protected AnimationType animation = AnimationType.ATTACK;

    public virtual void UnitAnimateOverride(AbilityInstance ai, BattleUnitManager bum)
    {
        bum.currentAnimation = animation;
        bum.StartAnimation(animation.ToString(), 0f, 1f, 1f);
    }

    public void RefreshAttackPreview(AbilityInstance ai, MoveDirection moveDirection, List<MiniEvent> whatWillHappen, BattleSerializable bs, GhostManager ghost)
    {
        ghost.gameObject.SetActive(false);
        RefreshAttackPreviewInternal(ai, moveDirection, whatWillHappen, bs, ghost);
    }

    protected virtual void RefreshAttackPreviewInternal(AbilityInstance ai, MoveDirection moveDirection, List<MiniEvent> whatWillHappen, BattleSerializable bs, GhostManager ghost)
    {
        ghost.FreezeAnimation(animation.ToString(), 1f);
    }

    public virtual List<HexCoordinates> AimTiles(AbilityInstance ai, BattleSerializable bs)
    {
        return ai.targets;
    }

    /// <summary>The instance as the previewed battle holds it: the caster's premove, or ai when there is none.</summary>
    protected AbilityInstance Previewed(AbilityInstance ai, BattleSerializable bs)
    {
        BattleUnitSerializable caster = bs.teams.SelectMany(team => team).FirstOrDefault(unit => unit.unitId == ai.unitId);
        // The first unit with the id across all teams wins; no match or no premove gives ai back.
        return caster != null && caster.premove != null ? caster.premove : ai;
    }

    protected List<HexCoordinates> ScriptedAimTiles(AbilityInstance ai, BattleSerializable bs)
    {
        return Previewed(ai, bs).targets;
    }
}
