/*
 * Plain unit state; premove is the queued cast, and currentlyChanneledAbility returns
 * channeledAbility, null when not channeling.
 */
using System.Collections.Generic;

public class BattleUnitSerializable
{
    public int unitId;
    public int health;
    public int gridX;
    public int gridZ;
    public List<PassiveInstance> passives = new List<PassiveInstance>();
    public AbilityInstance premove;
    public AbilityInstance channeledAbility;

    public AbilityInstance currentlyChanneledAbility()
    {
        return channeledAbility;
    }
}
