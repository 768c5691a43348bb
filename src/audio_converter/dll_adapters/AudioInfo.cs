/*
 * Wraps a native audio information library. Each public method first passes two application string
 * table strings, GetString0 and GetString2, with their character counts, to the library's
 * registration entry point. It then forwards the file path and its length to one query and returns
 * the native result unchanged. The registration status is discarded, so a failed registration can
 * only show up in what the query returns.
 */
namespace Media
{
	class AudioInfo
	{
        [System.Runtime.InteropServices.DllImport("GTAudioInfoDll_x64.dll", EntryPoint = "RegisterGT", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int __RegisterGT(string pValue, int length, string pValue2, int length2);

        [System.Runtime.InteropServices.DllImport("GTAudioInfoDll_x64.dll", EntryPoint = "GetAudioFileLength", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern double __GetAudioFileLength(string szFilePath, int size);

        [System.Runtime.InteropServices.DllImport("GTAudioInfoDll_x64.dll", EntryPoint = "GetAudioSampleRate", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int __GetAudioSampleRate(string szFilePath, int size);

        public static double GetFileLength(string szFilePath)
        {
            string str1 = App.Strings.StringTable.GetString0();
            string str2 = App.Strings.StringTable.GetString2();

            // Registers on every call, so neither query depends on an earlier call; the length
            // arguments are UTF-16 character counts.
            __RegisterGT(str1, str1.Length, str2, str2.Length);

            return __GetAudioFileLength(szFilePath, szFilePath.Length);
        }

        public static int GetSampleRate(string szFilePath)
        {
            string str1 = App.Strings.StringTable.GetString0();
            string str2 = App.Strings.StringTable.GetString2();

            __RegisterGT(str1, str1.Length, str2, str2.Length);

            return __GetAudioSampleRate(szFilePath, szFilePath.Length);
        }
    }
}
