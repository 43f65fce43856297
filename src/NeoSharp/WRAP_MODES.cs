/*
 * Names two wrap modes, repeat and clamp, with implicit values 0 and 1.
 */
namespace NeoSharp
{
    public enum WRAP_MODES
    {
        WRAP_REPEAT,
        WRAP_CLAMP
    }
}
