namespace NeoSharp
{
    /// <summary>
    /// Kind of an OLight; only a spot light uses the spot angle and exponent.
    /// </summary>
    public enum LIGHT_TYPES
    {
        LIGHT_POINT,
        LIGHT_SPOT,
        LIGHT_DIRECTIONAL
    }
}
