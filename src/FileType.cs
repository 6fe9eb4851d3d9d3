namespace FLAC2MP3
{
    /// <summary>
    /// The type of a queued file. The names serve as file extensions, and Unknown comes first so
    /// an entity whose type was never set reads Unknown.
    /// </summary>
    public enum FileType
    {
        Unknown,
        flac,
        wav,
        mp3
    }
}
