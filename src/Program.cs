/*
 * Starts the program from the command line: the first argument picks one modal window and the
 * second is its input. The licence verb needs no input, while every other verb without one prints
 * the usage and returns 1. The cut, bitrate and samplerate windows pass their results back by
 * writing to standard output after the window closes, which is what the tests capture. Unknown
 * verbs and numbers that don't parse also end at the usage line with exit code 1.
 */
using System.Globalization;
using Media;

namespace AudioConverter
{
    /// <summary>
    /// The start: opens one window of the program, chosen by the verb.
    /// </summary>
    public static class Program
    {
        private const string Usage = "usage: AudioConverter.exe cut FILE | play FILE | bitrate KBPS | samplerate HZ | result TEXT | download URL | license";

        [STAThread]
        public static int Main(string[] args)
        {
            // With no arguments the verb is empty, so it matches no case and ends at the usage.
            string verb = args.Length > 0 ? args[0] : "";
            string value = args.Length > 1 ? args[1] : null;

            if (verb == "license")
            {
                using (var form = new RendaVik.FormOnlineRefreshLicenseDialog())
                    form.ShowDialog();
                return 0;
            }
            if (value == null)
            {
                Console.WriteLine(Usage);
                return 1;
            }
            switch (verb)
            {
                case "cut":
                    var store = new CutTaskStore { CurrentFileName = value };
                    using (var form = new FormCutTaskManager { TaskStore = store })
                        form.ShowDialog();
                    // This runs after the window closes, and the invariant culture keeps the
                    // decimal point a dot, so a task from 8 to 12.5 prints as "8 12.5" on any
                    // locale.
                    foreach (var task in store.CutTasks)
                        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1}", task.StartTime, task.EndTime));
                    return 0;
                case "play":
                    using (var form = new FormAudioPlayer { FilePath = value })
                        form.ShowDialog();
                    return 0;
                case "bitrate":
                    // A value that isn't an integer leaves the switch and falls through to the
                    // usage line and exit code 1.
                    if (!int.TryParse(value, out int bitRate))
                        break;
                    using (var form = new FormCustomAudioBitRate { BitRate = bitRate })
                        if (form.ShowDialog() == DialogResult.OK)
                            Console.WriteLine(form.BitRate);
                    return 0;
                case "samplerate":
                    if (!int.TryParse(value, out int sampleRate))
                        break;
                    using (var form = new FormCustomAudioSampleRate { SelectedRate = sampleRate })
                        if (form.ShowDialog() == DialogResult.OK)
                            Console.WriteLine(form.SelectedRate);
                    return 0;
                case "result":
                    using (var form = new FormAddResultMessageBox { ResultText = value })
                        form.ShowDialog();
                    return 0;
                case "download":
                    using (var form = new RendaVik.FormDownloadDialog { DownloadUrl = value })
                        form.ShowDialog();
                    return 0;
            }
            Console.WriteLine(Usage);
            return 1;
        }
    }
}
