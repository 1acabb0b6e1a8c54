/// <summary>The live view of a unit this client materialized, or null when not materialized.</summary>
public static class UnitViewExtensions
{
    public static BattleUnitManager GetBattleUnitManager(this BattleUnitSerializable bus)
    {
        // With no BattleManager instance this returns null instead of throwing.
        BattleManager bm = BattleManager._instance;
        return bm != null && bm.battleUnits.ContainsKey(bus.unitId) ? bm.battleUnits[bus.unitId].GetComponent<BattleUnitManager>() : null;
    }
}
