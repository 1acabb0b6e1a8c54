/*
 * Builds units and ghosts the way the battle scene holds them: each gets an Animator whose
 * controller is named after the given string and has the five states the presenters play, all with
 * clips.
 */
using UnityEngine;

/// <summary>What the battle scene holds: units and ghosts whose controller has the states that the presenters play.</summary>
public static class Scene
{
    public static BattleUnitManager Unit(string controller)
    {
        BattleUnitManager bum = new GameObject(controller).AddComponent<BattleUnitManager>();
        EntityDisplay3D display = bum.gameObject.AddComponent<EntityDisplay3D>();
        // Unit and display share one object, so GetComponent<Animator> on the unit finds the
        // display's animator.
        display.animator = Animator(bum.gameObject, controller);
        bum.entityDisplay = display;
        return bum;
    }

    public static GhostManager Ghost(string controller)
    {
        GhostManager ghost = new GameObject("Ghost").AddComponent<GhostManager>();
        ghost.animator = Animator(ghost.gameObject, controller);
        return ghost;
    }

    private static Animator Animator(GameObject owner, string controller)
    {
        Animator animator = owner.AddComponent<Animator>();
        // Each animator gets its own controller, so a test can remove or unclip a state on one
        // unit without touching the others.
        animator.runtimeAnimatorController = new RuntimeAnimatorController(controller);
        foreach (string state in new[] { "ATTACK", "GUARD", "SPECIAL", "SPECIALEND", "ANIMATION5" })
        {
            animator.runtimeAnimatorController.states[state] = true;
        }

        return animator;
    }

    public static AnimatorStateInfo Playing(Component owner)
    {
        return owner.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
    }
}
