/*
 * Checks spatulamancy divination on one fixed battle: which hovered or divined enemies are
 * revealed, and how reveals are spent, refreshed and remembered. Hover and Divine both return the
 * revealed unitId or -1.
 */
using System.Collections.Generic;
using Xunit;

public class SpatulamancyDivinationTests
{
    private readonly SpatulamancyDivination divination = new SpatulamancyDivination();
    private readonly BattleSerializable bs = new BattleSerializable();

    public SpatulamancyDivinationTests()
    {
        // Unit n stands on (n, 0): 9 a dead and 1 a living spatulamancer, 5 their ally; enemy 4 is
        // dead, 6 has nothing queued and 7 channels.
        bs.teams.Add(new List<BattleUnitSerializable> { Unit(9), Unit(1), Unit(5) });
        bs.teams.Add(new List<BattleUnitSerializable> { Unit(2), Unit(3), Unit(4), Unit(6), Unit(7) });
        // Chained assignments: units 9 and 4 die, 9 and 1 share one passive list, 6 and 7 lose
        // their premove, and 7 channels.
        bs.teams[0][0].health = bs.teams[1][2].health = 0;
        bs.teams[0][0].passives = bs.teams[0][1].passives = new List<PassiveInstance> { new PassiveInstance { id = AbilityUtility.PassiveEnum.spatulamancer } };
        bs.teams[1][3].premove = bs.teams[1][4].premove = null;
        bs.teams[1][4].channeledAbility = new AbilityInstance();
    }

    private static BattleUnitSerializable Unit(int unitId)
    {
        return new BattleUnitSerializable { unitId = unitId, health = 10, gridX = unitId, premove = new AbilityInstance() };
    }

    private int Divine(int gridX, List<HexCoordinates> visibleTiles = null)
    {
        return divination.Divine(bs, bs.teams[0], new HexCoordinates(gridX, 0), visibleTiles);
    }

    [Fact]
    public void HoveringAnEnemyPastTheDwellRevealsItUntilItsTurnEnds()
    {
        // Hovering starts at 1; at 1.2 it is still within the dwell and at 1.4 past it, so only
        // the third call reveals.
        Assert.Equal(-1, divination.Hover(bs, bs.teams[0], new HexCoordinates(2, 0), null, 1f));
        Assert.Equal(-1, divination.Hover(bs, bs.teams[0], new HexCoordinates(2, 0), null, 1.2f));
        Assert.Equal(2, divination.Hover(bs, bs.teams[0], new HexCoordinates(2, 0), null, 1.4f));
        Assert.True(divination.TurnEnded(2));
    }

    [Fact]
    public void RefusedTargetsCostNoReveal()
    {
        // Refused targets are the empty tile 8, dead 4, ally 5, idle 6, and 2 when only (3, 0) is
        // visible; 7, which channels, is revealed without a premove.
        Assert.Equal(-1, Divine(8));
        Assert.Equal(-1, Divine(4));
        Assert.Equal(-1, Divine(5));
        Assert.Equal(-1, Divine(6));
        Assert.Equal(-1, Divine(2, new List<HexCoordinates> { new HexCoordinates(3, 0) }));
        Assert.Equal(7, Divine(7));
    }

    [Fact]
    public void ARevealIsSpentUntilTheSpatulamancersTurnEndsAndAUnitIsShownOnce()
    {
        // One reveal per turn: 3 waits for spatulamancer 1's turn to end, and 2, already shown,
        // stays hidden until Forget.
        Assert.Equal(2, Divine(2));
        Assert.Equal(-1, Divine(3));
        divination.TurnEnded(1);
        Assert.Equal(3, Divine(3));
        divination.TurnEnded(1);
        Assert.Equal(-1, Divine(2));
        divination.Forget();
        Assert.Equal(2, Divine(2));
    }
}
