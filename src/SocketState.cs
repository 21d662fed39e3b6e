/// <summary>
/// Link states that SocketHandler moves through: Connecting, Running, then Closed.
/// </summary>
public enum SocketState
{
    Connecting,
    Running,
    Closed
}
