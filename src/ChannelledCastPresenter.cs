/// <summary>
/// Presenter whose unit animation and ghost freeze use the windup state it is given.
/// </summary>
public class ChannelledCastPresenter : AbilityPresenter
{
    public ChannelledCastPresenter(AnimationType windup)
    {
        animation = windup;
    }
}
