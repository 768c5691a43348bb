namespace Media
{
    /// <summary>
    /// One cut task: the range to cut, in seconds.
    /// </summary>
    public class ConvertResult
    {
        public double StartTime;

        public double EndTime;
    }
}
