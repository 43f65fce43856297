namespace NeoSharp
{
    /// <summary>
    /// How a texture pass combines with the passes before it.
    /// </summary>
    public enum TEX_COMBINE_MODES
    {
        TEX_COMBINE_REPLACE,
        TEX_COMBINE_MODULATE,
        TEX_COMBINE_ADD,
        TEX_COMBINE_SUB
    }
}
