namespace NeoSharp
{
    /// <summary>
    /// Element type of an image or index buffer; the native side sizes its buffers from it.
    /// </summary>
    public enum VAR_TYPES
    {
        VAR_BOOL,
        VAR_BYTE,
        VAR_UBYTE,
        VAR_SHORT,
        VAR_USHORT,
        VAR_INT,
        VAR_UINT,
        VAR_FLOAT,
        VAR_DOUBLE
    }
}
