/// <summary>
/// Passive ids; the tests and the example give spatulamancer to the units that divine.
/// </summary>
public static class AbilityUtility
{
    public enum PassiveEnum
    {
        spatulamancer,
    }
}
