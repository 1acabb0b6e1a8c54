/*
 * Converts per-controller contact delays, in milliseconds, into fractions of a clip turn, and
 * decides when each mini-event of a strike lands. Contact resolves a unit's animator controller
 * name, looks up the delay for that animation in the controller's table and divides it by
 * CLIP_TURN_MS. LandsAt can then move the first mini-event earlier, to that fraction.
 */
using System.Collections.Generic;
using UnityEngine;

public static class HitTiming
{
    /// <summary>
    /// Keyed by runtime animator controller name, then by animation. Any controller or animation
    /// missing here falls back to DEFAULT_MS.
    /// </summary>
    private static readonly Dictionary<string, Dictionary<AnimationType, float>> CONTACT_MS =
        new Dictionary<string, Dictionary<AnimationType, float>>
    {
        ["mikeAnimationController"] = new Dictionary<AnimationType, float>
        {
            [AnimationType.ATTACK] = DEFAULT_MS,
            [AnimationType.POWER] = 215f,
            [AnimationType.SPECIAL] = 385f,
            [AnimationType.ANIMATION4] = 205f,
            [AnimationType.MOVE] = 290f,
            [AnimationType.ANIMATION6] = 190f,
        },
        ["linkAnimationController"] = new Dictionary<AnimationType, float>
        {
            [AnimationType.ATTACK] = 60f,
            [AnimationType.POWER] = 150f,
            [AnimationType.SPECIAL] = 155f,
            [AnimationType.ANIMATION4] = 220f,
            [AnimationType.ANIMATION5] = 50f,
            [AnimationType.ANIMATION6] = 85f,
            [AnimationType.ANIMATION7] = DEFAULT_MS,
        },
        ["lucasAnimationController"] = new Dictionary<AnimationType, float>
        {
            [AnimationType.ATTACK] = 70f,
            [AnimationType.ANIMATION5] = 270f,
            [AnimationType.ANIMATION6] = DEFAULT_MS,
        },
        ["diddyAnimationController"] = new Dictionary<AnimationType, float>
        {
            [AnimationType.ATTACK] = 220f,
            [AnimationType.POWER] = DEFAULT_MS,
            [AnimationType.SPECIAL] = 195f,
            [AnimationType.ANIMATION4] = 170f,
            [AnimationType.ANIMATION5] = 240f,
            [AnimationType.ANIMATION6] = 275f,
            [AnimationType.MOVE] = 210f,
        },
    };

    private const float DEFAULT_MS = 120f;
    private const float CLIP_TURN_MS = 405f;

    public static bool IsStrike(AnimationType animation)
    {
        // Relies on the enum's declared order: every value from ATTACK through ANIMATION8 counts,
        // plus MOVE.
        return animation == AnimationType.MOVE || (animation >= AnimationType.ATTACK && animation <= AnimationType.ANIMATION8);
    }

    public static float Contact(BattleUnitManager striker, AnimationType animation)
    {
        // Each step tolerates null. A missing unit, a display that is not 3D, or an animator
        // without a controller passes a null name and yields the default.
        EntityDisplay3D display = striker != null ? striker.entityDisplay as EntityDisplay3D : null;
        Animator animator = display != null ? display.animator : null;
        string controller = animator != null && animator.runtimeAnimatorController != null
            ? animator.runtimeAnimatorController.name : null;
        return Contact(controller, animation);
    }

    public static float Contact(string controller, AnimationType animation)
    {
        float ms = DEFAULT_MS;
        if (controller != null && CONTACT_MS.TryGetValue(controller, out Dictionary<AnimationType, float> clips))
        {
            if (clips.TryGetValue(animation, out float listedMs))
            {
                ms = listedMs;
            }
        }

        // Example: mike's POWER is 215 ms, giving 215 / 405 ≈ 0.53. An unlisted pair gives 120 /
        // 405 ≈ 0.30.
        return ms / CLIP_TURN_MS;
    }

    public static float LandsAt(int miniEvent, int count, float? strikerContact)
    {
        // Mini-events split the turn evenly, so event 1 of 4 lands at 0.5.
        float turn = (miniEvent + 1f) / count;
        if (miniEvent == 0 && strikerContact.HasValue)
        {
            // Only the first event can move, and only earlier. With four events and a contact of
            // 0.53 it stays at 0.25, while a contact of 0.15 pulls it to 0.15.
            return Mathf.Min(strikerContact.Value, turn);
        }

        return turn;
    }
}
