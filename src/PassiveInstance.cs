/// <summary>
/// A passive on a unit, identified only by its PassiveEnum id.
/// </summary>
public class PassiveInstance
{
    public AbilityUtility.PassiveEnum id;
}
