/*
 * Preview figure: FreezeAnimation shows it again and holds the state's pose at speed 0 from the
 * given point.
 */
using UnityEngine;

public class GhostManager : MonoBehaviour
{
    public Animator animator;

    public void FreezeAnimation(string state, float normalizedTime)
    {
        gameObject.SetActive(true);
        animator.speed = 0f;
        animator.Play(state, 0, normalizedTime);
    }
}
