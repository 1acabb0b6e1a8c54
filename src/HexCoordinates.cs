/// <summary>
/// Hex tile with value equality on x and z, so Equals, Contains and Assert.Equal on tile lists
/// compare positions.
/// </summary>
public class HexCoordinates
{
    public readonly int x;
    public readonly int z;

    public HexCoordinates(int x, int z)
    {
        this.x = x;
        this.z = z;
    }

    public override bool Equals(object obj)
    {
        return obj is HexCoordinates other && other.x == x && other.z == z;
    }

    public override int GetHashCode()
    {
        return x * 397 ^ z;
    }
}
