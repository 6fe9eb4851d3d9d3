namespace FLAC2MP3
{
    /// <summary>
    /// The job a background worker does: decode FLAC to WAV, or encode WAV to MP3.
    /// </summary>
    public enum ProcessType
    {
        FLACDecode,
        LAMEEncode
    }
}
