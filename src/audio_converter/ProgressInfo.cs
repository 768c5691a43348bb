namespace Media
{
    /// <summary>
    /// A playback position handed from the player's callback to the window.
    /// </summary>
    public class ProgressInfo
    {
        public long Position;

        public long Total;
    }
}
