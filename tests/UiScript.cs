using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AudioConverter.Tests
{
    /// <summary>
    /// Drives the program's modal windows as a person would: each step waits until the topmost visible window
    /// matches, then acts on it. Unfinished steps after the deadline close every window so the test ends.
    /// </summary>
    internal sealed class UiScript
    {
        private readonly Queue<(Func<Form, bool> Match, Action<Form> Act)> steps = new Queue<(Func<Form, bool>, Action<Form>)>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, and it keeps ticking inside modal loops.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };
        private DateTime deadline;

        public UiScript()
        {
            timer.Tick += OnTick;
        }

        public bool Finished => steps.Count == 0;

        public UiScript On<T>(Action<T> act, Func<T, bool> when = null) where T : Form
        {
            steps.Enqueue((f => f is T t && (when == null || when(t)), f => act((T)f)));
            return this;
        }

        /// <summary>A message box: the action gets its text and answers with the result it returns.</summary>
        public UiScript OnMessage(Func<string, DialogResult> answer)
        {
            steps.Enqueue((f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = answer(MessageText(f))));
            return this;
        }

        private static UiScript current;

        /// <summary>Starts this script; the one before it, finished or not, stops.</summary>
        public UiScript Start(int seconds = 30)
        {
            current?.timer.Stop();
            current = this;
            deadline = DateTime.Now.AddSeconds(seconds);
            timer.Start();
            return this;
        }

        private void OnTick(object sender, EventArgs e)
        {
            // The last visible form in OpenForms is taken as the topmost, since modal dialogs open
            // after their owners.
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !f.IsDisposed);
            if (DateTime.Now > deadline)
            {
                timer.Stop();
                // Closes the newest window first. ToList is needed because closing changes
                // OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).Reverse().ToList())
                    form.DialogResult = DialogResult.Abort;
                return;
            }
            if (top != null && steps.Peek().Match(top))
            {
                var step = steps.Dequeue();
                // Stopping before Act keeps Peek from ever seeing an empty queue, and no tick
                // fires while the last step's dialog is open. Start therefore needs at least one
                // queued step.
                if (steps.Count == 0)
                    timer.Stop();
                step.Act(top);
            }
        }

        /// <summary>
        /// The text is taken to be the first non-empty private string field that differs from the
        /// caption.
        /// </summary>
        private static string MessageText(Form box) =>
            box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box))
                .FirstOrDefault(s => !string.IsNullOrEmpty(s) && s != box.Text);

        public static T Get<T>(object owner, string field) =>
            (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>Clicks a button after the current event returns, so a dialog that it opens doesn't block the script.</summary>
        public static void Click(Form form, string button) => form.BeginInvoke((Action)Get<Button>(form, button).PerformClick);

        /// <summary>Runs the program's start and returns what it printed.</summary>
        public static string Run(params string[] args)
        {
            TextWriter saved = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Program.Main(args);
            }
            finally
            {
                Console.SetOut(saved);
            }
            return output.ToString();
        }

        /// <summary>Writes a 16-bit mono WAV of a sine tone.</summary>
        public static string Wav(double seconds, int rate = 8000)
        {
            string path = Path.Combine(Path.GetTempPath(), $"ac-test-{seconds}s-{rate}.wav");
            int frames = (int)(seconds * rate);
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                // The RIFF size is 36 + data bytes. For example, 0.5 s at 8000 Hz gives 4000
                // frames, 8000 bytes and 8036.
                writer.Write(0x46464952); writer.Write(36 + frames * 2); writer.Write(0x45564157);
                writer.Write(0x20746D66); writer.Write(16); writer.Write((short)1); writer.Write((short)1);
                // There are 2 bytes per mono 16-bit frame.
                writer.Write(rate); writer.Write(rate * 2); writer.Write((short)2); writer.Write((short)16);
                writer.Write(0x61746164); writer.Write(frames * 2);
                for (int i = 0; i < frames; i++)
                    writer.Write((short)(8000 * Math.Sin(i * 0.1)));
            }
            return path;
        }
    }
}
