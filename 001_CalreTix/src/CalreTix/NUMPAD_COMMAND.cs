namespace CalreTix
{
    /// <summary>
    /// A keypad key as the form reads it; a key with no mapping is UNKNOWN.
    /// </summary>
    public enum NUMPAD_COMMAND
    {
        UNKNOWN,
        NUMPAD1,
        NUMPAD2,
        NUMPAD3,
        NUMPAD4,
        NUMPAD5
    }
}
