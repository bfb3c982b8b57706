/*
 * Runs convert.Basic.Audio and convert.Pro.Video against a real ffmpeg and checks their output
 * with ffprobe. xUnit makes a new instance for each test, so each test gets a fresh temporary
 * folder from the constructor, and Dispose deletes that folder with its contents. Each output is
 * expected beside its input, with the new extension appended to the full file name, as in
 * "nagranie 1.wav.mp3".
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace tests
{
    /// <summary>
    /// Runs the conversions with Debian's ffmpeg, as a caller that holds the access code.
    /// </summary>
    public class ConvertTests : IDisposable
    {
        // A space in the folder makes the file names go through the argument quoting.
        readonly string folder = Path.Combine(Path.GetTempPath(), "konwersja " + Guid.NewGuid().ToString("N"));

        public ConvertTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Writes a half-second mono 16-bit PCM WAV of 4000 samples at 8000 Hz. The RIFF size is 36
        /// plus the data bytes (36 + 8000 = 8036), the byte rate is 8000 × 2 = 16000 and the block
        /// align is 2.
        /// </summary>
        string MakeWav()
        {
            string path = Path.Combine(folder, "nagranie 1.wav");
            const int rate = 8000, samples = 4000;
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                // The u8 literals go through Write(ReadOnlySpan<byte>), so the four ASCII bytes
                // are written raw, without the length prefix that Write(string) would add.
                writer.Write("RIFF"u8);
                writer.Write(36 + samples * 2);
                writer.Write("WAVEfmt "u8);
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(rate);
                writer.Write(rate * 2);
                writer.Write((short)2);
                writer.Write((short)16);
                writer.Write("data"u8);
                writer.Write(samples * 2);
                for (int i = 0; i < samples; i++)
                {
                    writer.Write((short)(Math.Sin(i * 0.3) * 8000));
                }
            }
            return path;
        }

        static string Run(string exe, string arguments)
        {
            // Only stdout is redirected, and it is read to the end before WaitForExit, so the
            // child never stalls on a full pipe.
            using (Process process = Process.Start(new ProcessStartInfo(exe, arguments) { RedirectStandardOutput = true }))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Trim();
            }
        }

        [Fact]
        public void Audio_ConvertToMp3_writes_mp3_beside_the_file()
        {
            string wav = MakeWav();

            new convert.Basic.Audio("WWW", "ffmpeg").ConvertToMp3(wav);

            Assert.Equal("mp3", Run("ffprobe", "-v error -show_entries format=format_name -of csv=p=0 \"" + wav + ".mp3\""));
        }

        [Fact]
        public void Wrong_access_code_converts_nothing()
        {
            string wav = MakeWav();

            new convert.Basic.Audio("not", "ffmpeg").ConvertToMp3(wav);

            Assert.False(File.Exists(wav + ".mp3"));
        }

        [Fact]
        public void Pro_video_scales_to_the_given_resolution()
        {
            string video = Path.Combine(folder, "film 1.avi");
            Run("ffmpeg", "-v error -f lavfi -i testsrc=size=160x120:rate=10 -t 1 -y \"" + video + "\"");

            new convert.Pro.Video("WWW", "ffmpeg", "64x48").ConvertToAvi(video);

            // With csv=p=0, ffprobe prints width and height joined by a comma, so "64x48" must
            // come back as "64,48".
            Assert.Equal("64,48", Run("ffprobe", "-v error -select_streams v:0 -show_entries stream=width,height -of csv=p=0 \"" + video + ".avi\""));
        }
    }
}
