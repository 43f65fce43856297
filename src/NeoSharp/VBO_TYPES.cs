/*
 * Names two buffer kinds, array and element array, with implicit values 0 and 1.
 */
namespace NeoSharp
{
    public enum VBO_TYPES
    {
        VBO_ARRAY,
        VBO_ELEMENT_ARRAY
    }
}
