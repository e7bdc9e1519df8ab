/// <summary>
/// Byte-sized set of four connection states, numbered 0 (Listen) to 3 (Stop).
/// </summary>
public enum ConnectionState : byte
{
    Listen,
    Accepted,
    Busy,
    Stop
}
