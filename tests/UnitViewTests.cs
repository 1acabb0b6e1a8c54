/*
 * Checks GetBattleUnitManager: it finds the manager registered under the unit's id, or gives null.
 */
using UnityEngine;
using Xunit;

public class UnitViewTests
{
    [Fact]
    public void FindsTheMaterializedUnitsManagerOrNull()
    {
        BattleManager bm = new GameObject("BattleManager").AddComponent<BattleManager>();
        BattleUnitManager bum = Scene.Unit("mikeAnimationController");
        bm.battleUnits[7] = bum.gameObject;

        Assert.Same(bum, new BattleUnitSerializable { unitId = 7 }.GetBattleUnitManager());
        Assert.Null(new BattleUnitSerializable { unitId = 8 }.GetBattleUnitManager());
        // With the static instance cleared, even the registered id 7 must give null.
        BattleManager._instance = null;
        Assert.Null(new BattleUnitSerializable { unitId = 7 }.GetBattleUnitManager());
    }
}
