namespace NeoSharp
{
    /// <summary>
    /// Channels and sample width of sound data.
    /// </summary>
    public enum SOUND_FORMAT
    {
        SOUND_FORMAT_MONO_8,
        SOUND_FORMAT_STEREO_8,
        SOUND_FORMAT_MONO_16,
        SOUND_FORMAT_STEREO_16
    }
}
