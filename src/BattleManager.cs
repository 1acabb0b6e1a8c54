/*
 * Scene-wide registry: Awake stores itself in the static _instance, and battleUnits maps unit ids
 * to scene objects.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleManager : MonoBehaviour
{
    public static BattleManager _instance;
    public Dictionary<int, GameObject> battleUnits = new Dictionary<int, GameObject>();

    private void Awake()
    {
        _instance = this;
    }
}
