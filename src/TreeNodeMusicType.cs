namespace FLAC2MP3
{
    /// <summary>
    /// What a TreeNodeMusic stands for in the music tree.
    /// </summary>
    public enum TreeNodeMusicType
    {
        Folder,
        File
    }
}
