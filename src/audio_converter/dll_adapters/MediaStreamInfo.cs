/*
 * Holds the properties of one stream, filled by VideoInfo.ReadStreamInfos from the same index of
 * each native result array.
 */
namespace Media
{
    public class MediaStreamInfo
    {
        public int TypeIndex;

        public int StreamIndex;

        public int MediaType;

        public string CodecName;

        public double Duration;

        public double StartTime;

        public int Width;

        public int Height;

        public ulong BitRate;

        public int Channels;

        public int SampleRate;
    }
}
