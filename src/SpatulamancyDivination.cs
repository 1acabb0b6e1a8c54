/*
 * Tracks which enemy a living spatulamancer has divined by hovering. Hover waits until one unit
 * stays under the cursor for DWELL_SECONDS, then Divine pairs the first unspent spatulamancer with
 * that unit. The spent and shown sets let each spatulamancer divine once and each target be shown
 * once, until TurnEnded releases that unit id. Forget clears all of this state.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpatulamancyDivination
{
    public const float DWELL_SECONDS = 0.35f;

    private readonly HashSet<int> spent = new HashSet<int>();
    private readonly HashSet<int> shown = new HashSet<int>();
    private int hoveredUnitId = -1;
    private float hoveredSince;

    public static bool IsSpatulamancer(BattleUnitSerializable unit)
    {
        foreach (PassiveInstance passive in unit.passives)
        {
            if (passive.id == AbilityUtility.PassiveEnum.spatulamancer)
            {
                return true;
            }
        }

        return false;
    }

    public int Hover(BattleSerializable bs, IEnumerable<BattleUnitSerializable> playersUnits, HexCoordinates hovered, ICollection<HexCoordinates> visibleTiles, float now)
    {
        BattleUnitSerializable unit = hovered == null ? null : bs.GetUnitAtCoordinates(hovered);
        int unitId = unit == null ? -1 : unit.unitId;

        // A change of hovered unit, including to or from no unit (-1), restarts the dwell timer.
        // Example: unit 7 first hovered at 1.0 s returns -1, at 1.2 s still -1 (0.2 < 0.35), and
        // at 1.4 s it divines.
        if (unitId != hoveredUnitId)
        {
            hoveredUnitId = unitId;
            hoveredSince = now;
            return -1;
        }

        if (unitId < 0 || now - hoveredSince < DWELL_SECONDS)
        {
            return -1;
        }

        return Divine(bs, playersUnits, hovered, visibleTiles);
    }

    public int Divine(BattleSerializable bs, IEnumerable<BattleUnitSerializable> playersUnits, HexCoordinates hovered, ICollection<HexCoordinates> visibleTiles)
    {
        BattleUnitSerializable spatulamancer = null;
        foreach (BattleUnitSerializable unit in playersUnits)
        {
            if (unit.health > 0 && IsSpatulamancer(unit) && !spent.Contains(unit.unitId))
            {
                spatulamancer = unit;
                break;
            }
        }

        BattleUnitSerializable hoveredUnit = hovered == null ? null : bs.GetUnitAtCoordinates(hovered);
        // Refuses a target that is dead, already shown, on the spatulamancer's team or off the
        // visible tiles, or one with neither a premove nor a channelled ability. A null
        // visibleTiles skips the visibility check.
        if (spatulamancer == null || hoveredUnit == null || hoveredUnit.health <= 0 || shown.Contains(hoveredUnit.unitId) || bs.GetTeamFromUnit(hoveredUnit) == bs.GetTeamFromUnit(spatulamancer) ||
            (visibleTiles != null && !visibleTiles.Contains(new HexCoordinates(hoveredUnit.gridX, hoveredUnit.gridZ))) ||
            (hoveredUnit.premove == null && hoveredUnit.currentlyChanneledAbility() == null))
        {
            return -1;
        }

        // Only a successful divination consumes the spatulamancer and marks the target.
        spent.Add(spatulamancer.unitId);
        shown.Add(hoveredUnit.unitId);
        return hoveredUnit.unitId;
    }

    public bool TurnEnded(int unitId)
    {
        spent.Remove(unitId);
        // Returns whether the unit had been shown. Its spent state is cleared either way.
        return shown.Remove(unitId);
    }

    public void Forget()
    {
        spent.Clear();
        shown.Clear();
        hoveredUnitId = -1;
    }
}
