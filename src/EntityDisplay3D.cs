/*
 * Holds the animator that BattleUnitManager drives for units with a 3D display.
 */
using UnityEngine;

public class EntityDisplay3D : MonoBehaviour
{
    public Animator animator;
}
