/*
 * Checks the media helpers against a generated WAV and a missing path. It drives the audio player
 * window through a whole play cycle and through a file that isn't audio. It also checks that RSA
 * decryption returns its known text only for the intact vector. The player test waits on the state
 * label and the track bar between steps, so each button acts only after the previous state shows.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Media;
using Xunit;

namespace AudioConverter.Tests
{
    public class MediaTests
    {
        [Fact]
        public void MediaInfoGivesTheFilesRealValues()
        {
            string wav = UiScript.Wav(1.5);
            var streams = new List<MediaStreamInfo>();
            // A return of 0 means success, and the generated tone has exactly one stream.
            Assert.Equal(0, VideoInfo.ReadStreamInfos(wav, streams));
            MediaStreamInfo stream = Assert.Single(streams);
            Assert.Equal(1.5, stream.Duration, 3);
            Assert.Equal(0.0, stream.StartTime);
            Assert.Equal(8000, stream.SampleRate);
            Assert.Equal(1, stream.Channels);
            Assert.Equal(0, stream.Width);
            // 8000 samples per second times 16 bits on one channel gives 128000 bits per second.
            Assert.Equal(128000UL, stream.BitRate);
            Assert.Equal(1.5, VideoInfo.ReadDuration(wav), 3);
            Assert.Equal(1.5, AudioInfo.GetFileLength(wav), 3);
            Assert.Equal(8000, AudioInfo.GetSampleRate(wav));
            Assert.True(VideoInfo.CheckAudioFile(wav, wav.Length));
            Assert.True(VideoInfo.CheckDecodeAudioSupport(wav, wav.Length));
            Assert.False(VideoInfo.CheckVideoFile(wav, wav.Length));
            int width = 0, height = 0;
            // An audio-only file has no video size, so a non-zero code is expected here.
            Assert.NotEqual(0, VideoInfo.ReadVideoSize(wav, wav.Length, ref width, ref height));
        }

        [Fact]
        public void MissingFileTakesTheErrorPath()
        {
            string missing = "/nonexistent/song.wav";
            // The list starts with one entry so the test can see that a failed read empties it.
            var streams = new List<MediaStreamInfo> { new MediaStreamInfo() };
            Assert.NotEqual(0, VideoInfo.ReadStreamInfos(missing, streams));
            Assert.Empty(streams);
            Assert.True(AudioInfo.GetFileLength(missing) < 0);
            Assert.False(VideoInfo.CheckAudioFile(missing, missing.Length));
            System.IntPtr player = AudioPlayer.CreateInstance();
            Assert.NotEqual(0, AudioPlayer.OpenFile(player, missing, missing.Length));
            // Releasing a player whose open failed still returns 0.
            Assert.Equal(0, AudioPlayer.ReleaseInstance(player));
        }

        [Fact]
        public void PlayerPlaysPausesStopsAndReturnsToStoppedAtTheEnd()
        {
            string wav = UiScript.Wav(2);
            string total = null;
            string state(FormAudioPlayer f) => UiScript.Get<Label>(f, "_label_Run").Text;
            int Position(FormAudioPlayer f) => UiScript.Get<TrackBar>(f, "_trackBar").Value;
            int paused = 0, stopped = -1, ended = -1;
            // The sequence is play, pause once the position has moved, and resume. It then stops
            // after the position passes the paused point and expects 0. Finally it plays again and
            // waits for the file to end on its own, when the state returns to Stopped at position
            // 0.
            var script = new UiScript()
                .On<FormAudioPlayer>(f => { total = UiScript.Get<Label>(f, "_label_Time_TotalTime").Text; UiScript.Click(f, "_button_Run"); })
                .On<FormAudioPlayer>(f => UiScript.Click(f, "_button_Pause"), f => state(f) == "Playing" && Position(f) > 0)
                .On<FormAudioPlayer>(f => { paused = Position(f); UiScript.Click(f, "_button_Run"); }, f => state(f) == "Paused")
                .On<FormAudioPlayer>(f => UiScript.Click(f, "_button_Stop"), f => state(f) == "Playing" && Position(f) > paused)
                .On<FormAudioPlayer>(f => { stopped = Position(f); UiScript.Click(f, "_button_Run"); }, f => state(f) == "Stopped")
                .On<FormAudioPlayer>(f => { }, f => state(f) == "Playing")
                .On<FormAudioPlayer>(f => { ended = Position(f); f.Close(); }, f => state(f) == "Stopped")
                .Start();
            UiScript.Run("play", wav);
            Assert.True(script.Finished);
            // The 2-second file shows its total as hours, minutes and seconds.
            Assert.Equal("00:00:02", total);
            Assert.True(paused > 0);
            Assert.Equal(0, stopped);
            Assert.Equal(0, ended);
        }

        [Fact]
        public void PlayerShowsTheFailureOfAFileThatIsNotAudio()
        {
            string message = null;
            var script = new UiScript()
                .On<FormAudioPlayer>(f => UiScript.Click(f, "_button_Run"))
                .OnMessage(text => { message = text; return DialogResult.OK; })
                .On<FormAudioPlayer>(f => f.Close())
                .Start();
            // The test assembly itself serves as a file that isn't audio.
            UiScript.Run("play", typeof(MediaTests).Assembly.Location);
            Assert.True(script.Finished);
            Assert.StartsWith("Play failed (error ", message);
        }

        [Fact]
        public void RsaDecryptsTheTestVectorAndNothingElse()
        {
            const string vector = "aqU4Awz51INhnizYNZ5k6OtOWTyKfscn32vnjuOPQ2hfSqicHhw6LvdAM+kwwt0Kulyo4c13jtzpexqjNLvQfeJBlWXWSmL9lhlgGjGLHg2baWAIjoqKDE8LatT+jsztFeI0e5KilJthtwOdghhsaxyy/obeT5do1N5Q2PcQi2JPF3vYRAQvDXUlDgr0oM4aN0rkkKRWNcgo0Oa6/WgFTQdahvm36S12fgy4zrwNbfooLdW7hOXrSCOA6VpkP9cz11gWyhAbGnkj+4h01jmsxv2vre0fATQtEfG+p/FL9ZipZl1vfF5xInLL3SXb6mzoMpukf43oSTuhi8y+n8zytw==";
            Assert.Equal("AudioConverter test vector", RsaDecryptor.DecryptBase64Rsa(vector));
            // Changing the first character, text that isn't Base64 and an empty string each give
            // an empty string rather than an exception.
            Assert.Equal("", RsaDecryptor.DecryptBase64Rsa("b" + vector.Substring(1)));
            Assert.Equal("", RsaDecryptor.DecryptBase64Rsa("not base64!"));
            Assert.Equal("", RsaDecryptor.DecryptBase64Rsa(""));
        }
    }
}
