namespace NeoSharp
{
    /// <summary>
    /// Phase of a touch as InputContext reports it; TOUCH_NONE is an id that was never touched.
    /// </summary>
    public enum TOUCH_PHASE
    {
        TOUCH_NONE,
        TOUCH_BEGIN,
        TOUCH_UPDATE,
        TOUCH_END,
        TOUCH_CANCEL
    }
}
