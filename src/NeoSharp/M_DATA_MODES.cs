namespace NeoSharp
{
    /// <summary>
    /// How a scene's data is expected to change.
    /// </summary>
    public enum M_DATA_MODES
    {
        M_DATA_STATIC,
        M_DATA_DYNAMIC,
        M_DATA_STREAM
    }
}
