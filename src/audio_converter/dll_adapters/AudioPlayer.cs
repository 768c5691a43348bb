/*
 * Exposes a native playback library as static calls around an opaque handle. CreateInstance
 * registers with two table strings and returns a new handle. The caller then installs callbacks,
 * opens a file, starts and stops playback, closes the file and finally passes the handle to
 * ReleaseInstance. Every other wrapper forwards its arguments to the matching native entry point
 * and returns its integer status unchanged. The handle is therefore the only state shared between
 * calls, and its lifetime belongs to the caller.
 */
namespace Media
{
	class AudioPlayer
	{
		/// <summary>
		/// Progress report with a stage code plus current and total counts as 64-bit values; the
		/// StdCall attribute lets native code invoke the delegate through a plain function pointer.
		/// </summary>
		[System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
		public delegate void ProgressCallback(int stage, long curr, long total);

		/// <summary>
		/// Receives an integer result code from the native side when it reports completion.
		/// </summary>
		[System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
		public delegate void CompleteCallback(int result);

		/// <summary>
		/// Playback position report, with current and total passed as 64-bit values.
		/// </summary>
		[System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
		public delegate void PlayCallback(long curr, long total);

        [System.Runtime.InteropServices.DllImport("GTAudioPlayerDll_x64.dll", EntryPoint = "RegisterGT", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int __RegisterGT(string pValue, int length, string pValue2, int length2);

        [System.Runtime.InteropServices.DllImport("GTAudioPlayerDll_x64.dll", EntryPoint = "NewConverterInstance", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern System.IntPtr __NewConverterInstance();

        [System.Runtime.InteropServices.DllImport("GTAudioPlayerDll_x64.dll", EntryPoint = "FreeConverterInstance", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int __FreeConverterInstance(System.IntPtr handle);

        [System.Runtime.InteropServices.DllImport("GTAudioPlayerDll_x64.dll", EntryPoint = "SetCallbackOnProgress", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int __SetCallbackOnProgress(System.IntPtr handle, ProgressCallback callback);

        [System.Runtime.InteropServices.DllImport("GTAudioPlayerDll_x64.dll", EntryPoint = "SetCallbackOnComplete", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int __SetCallbackOnComplete(System.IntPtr handle, CompleteCallback callback);

        [System.Runtime.InteropServices.DllImport("GTAudioPlayerDll_x64.dll", EntryPoint = "SetCallbackOnPlay", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int __SetCallbackOnPlay(System.IntPtr handle, PlayCallback callback);

        [System.Runtime.InteropServices.DllImport("GTAudioPlayerDll_x64.dll", EntryPoint = "Open", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int __Open(System.IntPtr handle, string pathFile, int size);

        [System.Runtime.InteropServices.DllImport("GTAudioPlayerDll_x64.dll", EntryPoint = "Close", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int __Close(System.IntPtr handle);

        [System.Runtime.InteropServices.DllImport("GTAudioPlayerDll_x64.dll", EntryPoint = "Start", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int __Start(System.IntPtr handle, double start, double end);

        [System.Runtime.InteropServices.DllImport("GTAudioPlayerDll_x64.dll", EntryPoint = "Stop", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int __Stop(System.IntPtr handle);

        /// <summary>
        /// Registers with GetString0 and GetString3, not the GetString2 pair the information
        /// wrappers use, just before creating the instance; the returned handle is passed back
        /// without any check.
        /// </summary>
        public static System.IntPtr CreateInstance()
        {
            string str1 = App.Strings.StringTable.GetString0();
            string str2 = App.Strings.StringTable.GetString3();

            __RegisterGT(str1, str1.Length, str2, str2.Length);

            return __NewConverterInstance();
        }

        /// <summary>
        /// Frees the native instance; the handle must not be passed to any other wrapper
        /// afterwards.
        /// </summary>
        public static int ReleaseInstance(System.IntPtr handle)
        {
            return __FreeConverterInstance(handle);
        }

        /// <summary>
        /// The delegate reaches native code as a function pointer, so the caller must keep a
        /// reference to it for as long as the instance may call back, or the garbage collector can
        /// reclaim it.
        /// </summary>
        public static int SetProgressCallback(System.IntPtr handle, ProgressCallback callback)
        {
            return __SetCallbackOnProgress(handle, callback);
        }

        public static int SetCompleteCallback(System.IntPtr handle, CompleteCallback callback)
        {
            return __SetCallbackOnComplete(handle, callback);
        }

        public static int SetPlayCallback(System.IntPtr handle, PlayCallback callback)
        {
            return __SetCallbackOnPlay(handle, callback);
        }

        /// <summary>
        /// The size argument is forwarded as given; the other wrappers pass the path's character
        /// count there, for example 12 for a 12-character path.
        /// </summary>
        public static int OpenFile(System.IntPtr handle, string pathFile, int size)
        {
            return __Open(handle, pathFile, size);
        }
        public static int CloseFile(System.IntPtr handle)
        {
            return __Close(handle);
        }
        /// <summary>
        /// Start and end are forwarded as doubles without range checks; their unit and any special
        /// values are decided by the native library.
        /// </summary>
        public static int StartPlayback(System.IntPtr handle, double start, double end)
        {
            return __Start(handle, start, end);
        }

        public static int StopPlayback(System.IntPtr handle)
        {
            return __Stop(handle);
        }
    }
}
