namespace FLAC2MP3
{
    /// <summary>
    /// The settings keys; each name is the key stored in the settings database.
    /// </summary>
    public enum ConfigType
    {
        FLACPath,
        MetaFLAC,
        LAMEPath,
        OutputPath,
        TempPath,
        MusicRootPath,
        LAMEParameters,
        LAMEProcesses,
        FLACProcesses,
        OutputStructure,
        YearOnAlbumFolder,
        ShowLAMEPrompt,
        ShowFLACPrompt,
        HideThisWindow,
        UseFLACMaxLimit,
        FLACMaxLimit,
        MinimizeToTray,
        ShowDropBox,
        StartMinimized,
        DropBoxPosX,
        DropBoxPosY,
        IncludeTopFolder
    }
}
