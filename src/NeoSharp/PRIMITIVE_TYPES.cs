namespace NeoSharp
{
    /// <summary>
    /// Primitive drawn by a SubMesh display.
    /// </summary>
    public enum PRIMITIVE_TYPES
    {
        PRIMITIVE_POINTS,
        PRIMITIVE_LINES,
        PRIMITIVE_LINE_LOOP,
        PRIMITIVE_LINE_STRIP,
        PRIMITIVE_TRIANGLES,
        PRIMITIVE_TRIANGLE_STRIP,
        PRIMITIVE_TRIANGLE_FAN
    }
}
