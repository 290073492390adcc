/// <summary>
/// Holds no state and exposes only a constructor that does nothing.
/// </summary>
public sealed class EmptyHost
{
    public EmptyHost()
    {
    }
}
