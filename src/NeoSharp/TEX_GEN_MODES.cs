namespace NeoSharp
{
    /// <summary>
    /// Texture coordinate generation of a Texture.
    /// </summary>
    public enum TEX_GEN_MODES
    {
        TEX_GEN_NONE,
        TEX_GEN_SPHERE_MAP,
        TEX_GEN_CUBE_MAP
    }
}
