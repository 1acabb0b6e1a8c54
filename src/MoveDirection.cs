/// <summary>
/// Empty direction type; every preview call here passes null for it.
/// </summary>
public class MoveDirection
{
}
