/*
 * Scene side of a unit: StartAnimation sets speed and weight and plays a state on the animator of
 * its EntityDisplay3D, and FreezeAnimation does the same at speed 0 to hold a pose.
 */
using UnityEngine;

public class BattleUnitManager : MonoBehaviour
{
    /// <summary>Not every unit has a 3D display; only an EntityDisplay3D is animated.</summary>
    public MonoBehaviour entityDisplay;
    public AnimationType currentAnimation;

    public void StartAnimation(string state, float normalizedTime, float speed, float weight)
    {
        EntityDisplay3D display = entityDisplay as EntityDisplay3D;
        Animator animator = display != null ? display.animator : null;
        // Units with no display, or a display of another type, skip animation silently.
        if (animator == null)
        {
            return;
        }

        animator.speed = speed;
        animator.SetLayerWeight(0, weight);
        animator.Play(state, 0, normalizedTime);
    }

    public void FreezeAnimation(string state, float normalizedTime)
    {
        StartAnimation(state, normalizedTime, 0f, 1f);
    }
}
