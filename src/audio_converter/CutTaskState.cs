namespace Media
{
    /// <summary>
    /// The preview player's state in the cut-task and player windows.
    /// </summary>
    public enum CutTaskState
    {
        Stopped,
        Playing,
        Paused
    }
}
