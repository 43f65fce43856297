namespace NeoSharp
{
    /// <summary>
    /// Horizontal alignment of an OText.
    /// </summary>
    public enum TEXT_ALIGN_MODES
    {
        TEXT_ALIGN_LEFT,
        TEXT_ALIGN_RIGHT,
        TEXT_ALIGN_CENTER
    }
}
