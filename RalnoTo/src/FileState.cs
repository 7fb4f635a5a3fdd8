namespace RalnoTo
{
    /// <summary>
    /// Upload state of one file, as Uploader reports it through FileUploaded.
    /// </summary>
    public enum FileState { STARTED, FINISHED, ERROR, CONNECTION_FAILURE, REVISION_CLASH, STOPPED }
}
