namespace FLAC2MP3
{
    /// <summary>
    /// What the workers report to the progress window: the decode and encode queues, the file
    /// counts and the total progress.
    /// </summary>
    public interface IProgress
    {
        void AddFLACFile(FileProcessEntity file);
        void AddLAMEFile(FileProcessEntity file);
        void RemoveFLACFile(FileProcessEntity file);
        void RemoveLAMEFile(FileProcessEntity file);
        void SetProgressBar(int percentage);
        void SetLAMEFiles(string files);
        void SetFLACFiles(string files);
        void VisualStartFLACFile(FileProcessEntity file);
        void VisualStartLAMEFile(FileProcessEntity file);
        void VisualStopFLACFile(FileProcessEntity file);
        void VisualStopLAMEFile(FileProcessEntity file);
    }
}
