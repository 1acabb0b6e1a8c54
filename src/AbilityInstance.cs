/*
 * One cast: caster unitId, target hexes, and flags for recasting or for releasing, fizzling or
 * continuing a channel.
 */
using System.Collections.Generic;

public class AbilityInstance
{
    public int unitId;
    public List<HexCoordinates> targets = new List<HexCoordinates>();
    public bool recastingThisCast;
    public bool releasingChannelThisCast;
    public bool fizzlingChannelThisCast;
    public bool continuingChannelThisCast;
}
