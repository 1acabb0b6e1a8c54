/*
 * Battle state as teams of units; lookups scan every team in order.
 */
using System.Collections.Generic;
using System.Linq;

public class BattleSerializable
{
    public List<List<BattleUnitSerializable>> teams = new List<List<BattleUnitSerializable>>();

    public BattleUnitSerializable GetUnitAtCoordinates(HexCoordinates hex)
    {
        // Matches by grid x and z alone, dead units included; null when the tile is empty.
        return teams.SelectMany(team => team).FirstOrDefault(unit => unit.gridX == hex.x && unit.gridZ == hex.z);
    }

    public int GetTeamFromUnit(BattleUnitSerializable unit)
    {
        // Matches by reference; -1 when the unit is in no team.
        return teams.FindIndex(team => team.Contains(unit));
    }
}
