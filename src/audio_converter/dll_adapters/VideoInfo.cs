/*
 * Queries a native video information library about media files: stream counts, durations,
 * per-stream properties, frame size, and whether a file is or can be decoded as audio, video or
 * multimedia. Every public method first registers with the GetString0 and GetString2 table
 * strings, ignoring the result, then calls one native function and returns its value.
 * ReadStreamInfos is the only composite path. It counts streams, sizes parallel arrays and an
 * unmanaged name buffer from that count, lets the native side fill them, and turns each index into
 * a MediaStreamInfo.
 */
namespace Media
{
    class VideoInfo
    {
        /// <summary>
        /// Bytes reserved for each stream's codec name in the unmanaged buffer; name i is read back
        /// at offset i times this value, so 3 streams need 1536 bytes and the third name starts at
        /// byte 1024.
        /// </summary>
        const int STREAM_MEDIA_TYPE_COUNT = 512;

        [System.Runtime.InteropServices.DllImport("GTVideoInfoDll_x64.dll", EntryPoint = "RegisterGT", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int __RegisterGT(string pValue, int length, string pValue2, int length2);

        [System.Runtime.InteropServices.DllImport("GTVideoInfoDll_x64.dll", EntryPoint = "GetStreamCount", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int __GetStreamCount(string szFilePath, ref int numVideoStreams, ref int numAudioStreams, ref int numUknownStreams);

        [System.Runtime.InteropServices.DllImport("GTVideoInfoDll_x64.dll", EntryPoint = "GetDuration", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern double __GetDuration(string szFilePath);

        /// <summary>
        /// Every array and the name block hold one slot per stream, with the size argument as their
        /// common capacity; codec names go into the unmanaged block as fixed-width ANSI slots.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("GTVideoInfoDll_x64.dll", EntryPoint = "GetStreamInfo", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int __GetStreamInfo(
            string szFilePath,
            int size,
            int[] arrayTypeIndex,
            int[] arrayStreamIndex,
            int[] arrayMediaType,
            System.IntPtr pArrayName,
            double[] arrayStartTime,
            double[] arrayDuration,
            int[] arraySampleRate,
            int[] arrayChannels,
            ulong[] arrayBitRate,
            int[] arrayWidth,
            int[] arrayHeight
        );

        [System.Runtime.InteropServices.DllImport("GTVideoInfoDll_x64.dll", EntryPoint = "GetVideoFileDuration", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern double __GetVideoFileDuration(string szFilePath, int size);

        [System.Runtime.InteropServices.DllImport("GTVideoInfoDll_x64.dll", EntryPoint = "GetVideoSize", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int __GetVideoSize(string szFilePath, int size, ref int width, ref int height);

        [System.Runtime.InteropServices.DllImport("GTVideoInfoDll_x64.dll", EntryPoint = "IsMultimdiaFile", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern bool __IsMultimdiaFile(string szFilePath, int size);

        [System.Runtime.InteropServices.DllImport("GTVideoInfoDll_x64.dll", EntryPoint = "IsVideoFile", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern bool __IsVideoFile(string szFilePath, int size);

        [System.Runtime.InteropServices.DllImport("GTVideoInfoDll_x64.dll", EntryPoint = "IsAudioFile", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern bool __IsAudioFile(string szFilePath, int size);

        [System.Runtime.InteropServices.DllImport("GTVideoInfoDll_x64.dll", EntryPoint = "IsSupportDecodeMultimediaFile", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern bool __IsSupportDecodeMultimediaFile(string szFilePath, int size);

        [System.Runtime.InteropServices.DllImport("GTVideoInfoDll_x64.dll", EntryPoint = "IsSupportDecodeVideoFile", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern bool __IsSupportDecodeVideoFile(string szFilePath, int size);

        [System.Runtime.InteropServices.DllImport("GTVideoInfoDll_x64.dll", EntryPoint = "IsSupportDecodeAudioFile", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern bool __IsSupportDecodeAudioFile(string szFilePath, int size);

        [System.Runtime.InteropServices.DllImport("GTVideoInfoDll_x64.dll", EntryPoint = "IsSupportDecodeAudioStreamInMultimediaFile", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern bool __IsSupportDecodeAudioStreamInMultimediaFile(string szFilePath, int size);

        /// <summary>
        /// The three counts come back through the ref arguments; ReadStreamInfos treats any nonzero
        /// return as failure.
        /// </summary>
        public static int ReadStreamCount(string szFilePath, ref int numVideoStreams, ref int numAudioStreams, ref int numUknownStreams)
        { 
            string str1 = App.Strings.StringTable.GetString0();
            string str2 = App.Strings.StringTable.GetString2();

            // The status is ignored; when reached from ReadStreamInfos, this is a second
            // registration after the one that method already made.
            __RegisterGT(str1, str1.Length, str2, str2.Length);

            return __GetStreamCount(szFilePath, ref numVideoStreams, ref numAudioStreams, ref numUknownStreams);
        }
        /// <summary>
        /// The native duration call receives only the path, with no length argument.
        /// </summary>
        public static double ReadDuration(string szFilePath)
        {
            string str1 = App.Strings.StringTable.GetString0();
            string str2 = App.Strings.StringTable.GetString2();

            __RegisterGT(str1, str1.Length, str2, str2.Length);

            return __GetDuration(szFilePath);
        }
        /// <summary>
        /// Clears the list, then fills it with one entry per stream in native array order and
        /// returns the native status, with 0 meaning success. On any nonzero status from the count
        /// or info call, the list is left empty.
        /// </summary>
        public static int ReadStreamInfos(string szFilePath, System.Collections.Generic.List<MediaStreamInfo> streamInfos)
        {
            string str1 = App.Strings.StringTable.GetString0();
            string str2 = App.Strings.StringTable.GetString2();

            __RegisterGT(str1, str1.Length, str2, str2.Length);

            int numVideoStreams = 0;
            int numAudioStreams = 0;
            int numUknownStreams = 0;
            int numStreams = 0;

            // Cleared first so a failed call never leaves entries from an earlier file in the
            // list.
            streamInfos.Clear();

            int ret = 0;
            ret = ReadStreamCount(szFilePath, ref numVideoStreams, ref numAudioStreams, ref numUknownStreams);
            // Returns before allocating anything, so nothing needs freeing on this path.
            if (ret != 0)
            {
                return ret;
            }
            // One slot per stream of any kind: 1 video, 2 audio and 0 unknown streams give 3 slots
            // in every array below.
            numStreams = numVideoStreams + numAudioStreams + numUknownStreams;

            int[] arrayTypeIndex = new int[numStreams];
            int[] arrayStreamIndex = new int[numStreams];
            int[] arrayMediaType = new int[numStreams];
            // STREAM_MEDIA_TYPE_COUNT bytes per stream, freed at the end whatever the info call
            // returns; with no streams this is a zero-byte allocation.
            System.IntPtr pArrayName = System.Runtime.InteropServices.Marshal.AllocHGlobal(STREAM_MEDIA_TYPE_COUNT * numStreams);

            double[] arrayStartTime = new double[numStreams];
            double[] arrayDuration = new double[numStreams];
            int[] arraySampleRate = new int[numStreams];
            int[] arrayChannels = new int[numStreams];
            ulong[] arrayBitRate = new ulong[numStreams];
            int[] arrayWidth = new int[numStreams];
            int[] arrayHeight = new int[numStreams];

            // numStreams is passed as the capacity of every array and of the name block.
            ret = __GetStreamInfo(
                szFilePath,
                numStreams,
                arrayTypeIndex,
                arrayStreamIndex,
                arrayMediaType,

                pArrayName,
                arrayStartTime,
                arrayDuration,
                arraySampleRate,
                arrayChannels,
                arrayBitRate,
                arrayWidth,
                arrayHeight
            );

            // Results are copied only on success, so a failed call adds nothing to the list.
            if (ret == 0)
            {
                // Walks the name block as a 64-bit address, advancing one slot after each stream.
                long pPtr = pArrayName.ToInt64();
                for (int i = 0; i < numStreams; i++)
                {
                    MediaStreamInfo streamInfo = new MediaStreamInfo();

                    streamInfo.TypeIndex = arrayTypeIndex[i];
                    streamInfo.StreamIndex = arrayStreamIndex[i];
                    streamInfo.MediaType = arrayMediaType[i];

                    // Reads up to the first zero byte, so each name must be zero-terminated within
                    // its slot or the read runs into the next one.
                    string chName = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(new System.IntPtr(pPtr));
                    streamInfo.CodecName = chName;

                    streamInfo.Duration = arrayDuration[i];
                    streamInfo.StartTime = arrayStartTime[i];
                    streamInfo.Width = arrayWidth[i];
                    streamInfo.Height = arrayHeight[i];
                    streamInfo.BitRate = arrayBitRate[i];
                    streamInfo.Channels = arrayChannels[i];
                    streamInfo.SampleRate = arraySampleRate[i];

                    streamInfos.Add(streamInfo);

                    pPtr = pPtr + STREAM_MEDIA_TYPE_COUNT;
                }
            }
            // Freed on both the success and the failure path; the codec names were already copied
            // into managed strings, so nothing still points into the block.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(pArrayName);
            return ret;
        }
        /// <summary>
        /// Passes the path's character count as the size, unlike ReadDuration, whose native call
        /// takes the path alone.
        /// </summary>
        public static double ReadVideoFileDuration(string szFilePath)
        {
            string str1 = App.Strings.StringTable.GetString0();
            string str2 = App.Strings.StringTable.GetString2();

            __RegisterGT(str1, str1.Length, str2, str2.Length);

            return __GetVideoFileDuration(szFilePath, szFilePath.Length);
        }
        /// <summary>
        /// Width and height are written by the native call; the size argument is forwarded
        /// unchanged rather than derived from the path.
        /// </summary>
        public static int ReadVideoSize(string szFilePath, int size, ref int width, ref int height)
        {
            string str1 = App.Strings.StringTable.GetString0();
            string str2 = App.Strings.StringTable.GetString2();

            __RegisterGT(str1, str1.Length, str2, str2.Length);

            return __GetVideoSize(szFilePath, size, ref width, ref height);
        }
        /// <summary>
        /// The Check methods differ only in which native predicate they call; each forwards the
        /// caller's size and returns the bool marshalled by default as a four-byte Win32 BOOL.
        /// </summary>
        public static bool CheckMultimediaFile(string szFilePath, int size)
        {
            string str1 = App.Strings.StringTable.GetString0();
            string str2 = App.Strings.StringTable.GetString2();

            __RegisterGT(str1, str1.Length, str2, str2.Length);

            return __IsMultimdiaFile(szFilePath, size);
        }
        public static bool CheckVideoFile(string szFilePath, int size)
        {
            string str1 = App.Strings.StringTable.GetString0();
            string str2 = App.Strings.StringTable.GetString2();

            __RegisterGT(str1, str1.Length, str2, str2.Length);

            return __IsVideoFile(szFilePath, size);
        }
        public static bool CheckAudioFile(string szFilePath, int size)
        {
            string str1 = App.Strings.StringTable.GetString0();
            string str2 = App.Strings.StringTable.GetString2();

            __RegisterGT(str1, str1.Length, str2, str2.Length);

            return __IsAudioFile(szFilePath, size);
        }
        public static bool CheckDecodeMultimediaSupport(string szFilePath, int size)
        {
            string str1 = App.Strings.StringTable.GetString0();
            string str2 = App.Strings.StringTable.GetString2();

            __RegisterGT(str1, str1.Length, str2, str2.Length);

            return __IsSupportDecodeMultimediaFile(szFilePath, size);
        }
        public static bool CheckDecodeVideoSupport(string szFilePath, int size)
        {
            string str1 = App.Strings.StringTable.GetString0();
            string str2 = App.Strings.StringTable.GetString2();

            __RegisterGT(str1, str1.Length, str2, str2.Length);

            return __IsSupportDecodeVideoFile(szFilePath, size);
        }
        public static bool CheckDecodeAudioSupport(string szFilePath, int size)
        {
            string str1 = App.Strings.StringTable.GetString0();
            string str2 = App.Strings.StringTable.GetString2();

            __RegisterGT(str1, str1.Length, str2, str2.Length);

            return __IsSupportDecodeAudioFile(szFilePath, size);
        }
        public static bool CheckDecodeAudioStreamSupport(string szFilePath, int size)
        {
            string str1 = App.Strings.StringTable.GetString0();
            string str2 = App.Strings.StringTable.GetString2();

            __RegisterGT(str1, str1.Length, str2, str2.Length);

            return __IsSupportDecodeAudioStreamInMultimediaFile(szFilePath, size);
        }
    }
}
