using UnityEngine;

/// <summary>The flourish shown on a unit that parries; it carries no art.</summary>
public class ParryFlourish : MonoBehaviour
{
    public static void Play(BattleUnitManager bum)
    {
        bum.gameObject.AddComponent<ParryFlourish>();
    }
}
