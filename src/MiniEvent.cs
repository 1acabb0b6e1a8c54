/// <summary>
/// Empty event type; callers here pass an empty list of them to previews.
/// </summary>
public class MiniEvent
{
}
