/*
 * Builds the scene the battle code reads (a BattleManager mapping ids 1 and 2 to two animated
 * units, plus a ghost) and a two-team battle whose enemy 2 has a queued premove. It then runs hit
 * timing, each presenter, divination and the unit lookup once, and prints what they left. The
 * units and the one ghost are reused by every step, so each printout shows the state the latest
 * call left on them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Does Unity's part: builds in code what the battle scene holds, then runs each script once.
BattleManager bm = new GameObject("BattleManager").AddComponent<BattleManager>();
BattleUnitManager mike = Scene.Unit("mikeAnimationController");
BattleUnitManager link = Scene.Unit("linkAnimationController");
bm.battleUnits[1] = mike.gameObject;
bm.battleUnits[2] = link.gameObject;
GhostManager ghost = Scene.Ghost("mikeAnimationController");

// Unit 1 stands on (0, 0) by default and unit 2 on (1, 0), the tile hovered for divination.
BattleUnitSerializable spatulamancer = new BattleUnitSerializable { unitId = 1, health = 10 };
spatulamancer.passives.Add(new PassiveInstance { id = AbilityUtility.PassiveEnum.spatulamancer });
AbilityInstance windup = new AbilityInstance { unitId = 2, targets = { new HexCoordinates(0, 0) } };
BattleUnitSerializable enemy = new BattleUnitSerializable { unitId = 2, health = 10, gridX = 1, premove = windup };
BattleSerializable bs = new BattleSerializable { teams = { new List<BattleUnitSerializable> { spatulamancer }, new List<BattleUnitSerializable> { enemy } } };

float contact = HitTiming.Contact(mike, AnimationType.POWER);
Console.WriteLine($"hit timing: strike {HitTiming.IsStrike(AnimationType.POWER)}, contact {contact:0.000}, lands at {HitTiming.LandsAt(0, 4, contact):0.000}");

new ParryPresenter().UnitAnimateOverride(new AbilityInstance(), mike);
Console.WriteLine($"parry: {mike.currentAnimation}, {Playing(mike)}, flourish {mike.GetComponent<ParryFlourish>() != null}");

foreach (AbilityInstance cast in new[] { new AbilityInstance(), new AbilityInstance { continuingChannelThisCast = true }, new AbilityInstance { releasingChannelThisCast = true } })
{
    new SlamPresenter().UnitAnimateOverride(cast, mike);
    new SlamPresenter().RefreshAttackPreview(cast, null, new List<MiniEvent>(), bs, ghost);
    Console.WriteLine($"slam: {mike.currentAnimation}, {Playing(mike)}, ghost {Playing(ghost)}");
}

foreach (AbilityInstance cast in new[] { windup, new AbilityInstance { unitId = 2, recastingThisCast = true } })
{
    // Making the cast unit 2's premove lets Previewed, which finds the caster by unitId, return
    // this very cast, so preview and aim tiles read it.
    enemy.premove = cast;
    new PrismRayPresenter().UnitAnimateOverride(cast, link);
    new PrismRayPresenter().RefreshAttackPreview(cast, null, new List<MiniEvent>(), bs, ghost);
    Console.WriteLine($"prism ray: {Playing(link)}, ghost shown {ghost.gameObject.activeSelf}, aim tiles {new PrismRayPresenter().AimTiles(cast, bs).Count}");
}

SpatulamancyDivination divination = new SpatulamancyDivination();
// The first hover at time 0 starts the dwell; the second, one second later, is past it.
divination.Hover(bs, bs.teams[0], new HexCoordinates(1, 0), null, 0f);
int revealed = divination.Hover(bs, bs.teams[0], new HexCoordinates(1, 0), null, 1f);
Console.WriteLine($"divination: revealed {revealed}, taken down {divination.TurnEnded(enemy.unitId)}");
Console.WriteLine($"unit view: {spatulamancer.GetBattleUnitManager().gameObject.name}, {enemy.GetBattleUnitManager().gameObject.name}");

static string Playing(Component owner)
{
    return $"{Scene.Playing(owner).state} at {Scene.Playing(owner).normalizedTime} speed {owner.GetComponent<Animator>().speed}";
}
