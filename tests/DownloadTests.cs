/*
 * Serves a file over local HTTP so the download dialog can be tested without a network. xUnit
 * creates a new instance for each test, so each test gets its own listener on a free port, which
 * Dispose closes. The file is 300,000 seeded random bytes sent in ten slowed chunks, and any other
 * path answers 404.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace AudioConverter.Tests
{
    public class DownloadTests : IDisposable
    {
        private readonly HttpListener server = new HttpListener();
        private readonly byte[] content = new byte[300000];
        private readonly string root;

        public DownloadTests()
        {
            new Random(7).NextBytes(content);
            // Binding to port 0 lets the system pick a free port, which is released at once so
            // HttpListener can take it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            root = $"http://127.0.0.1:{port}/";
            server.Prefixes.Add(root);
            server.Start();
            server.BeginGetContext(Serve, null);
        }

        private void Serve(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = server.EndGetContext(result);
                // The listener starts accepting the next request before serving this one. After
                // Dispose closes it, EndGetContext throws and the loop ends.
                server.BeginGetContext(Serve, null);
            }
            catch (Exception)
            {
                return;
            }
            if (context.Request.Url.AbsolutePath == "/ac-test-file.bin")
            {
                context.Response.ContentLength64 = content.Length;
                // Ten chunks of 30,000 bytes with a 30 ms pause each take about 0.3 seconds, so
                // the dialog sees the transfer in progress.
                for (int offset = 0; offset < content.Length; offset += content.Length / 10)
                {
                    context.Response.OutputStream.Write(content, offset, Math.Min(content.Length / 10, content.Length - offset));
                    System.Threading.Thread.Sleep(30);
                }
            }
            else
            {
                context.Response.StatusCode = 404;
            }
            context.Response.Close();
        }

        public void Dispose() => server.Close();

        [Fact]
        public void DownloadSavesTheFileWholeAndCloses()
        {
            string saved = Path.Combine(Path.GetTempPath(), "ac-test-file.bin");
            // Deleting first stops a leftover copy from passing the byte comparison.
            File.Delete(saved);
            RendaVik.FormDownloadDialog dialog = null;
            // This step only records the dialog, which must close itself with OK when the download
            // ends.
            var script = new UiScript().On<RendaVik.FormDownloadDialog>(f => dialog = f).Start();
            UiScript.Run("download", root + "ac-test-file.bin");
            Assert.True(script.Finished);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(content, File.ReadAllBytes(saved));
        }

        [Fact]
        public void MissingFileShowsTheReasonAndStaysOpenUntilCancel()
        {
            string status = null;
            var script = new UiScript().On<RendaVik.FormDownloadDialog>(f =>
            {
                status = UiScript.Get<Label>(f, "labelStatus").Text;
                UiScript.Click(f, "butCancel");
            }, f => UiScript.Get<Label>(f, "labelStatus").Text != "").Start();
            UiScript.Run("download", root + "missing.bin");
            Assert.True(script.Finished);
            Assert.Contains("404", status);
        }
    }
}
