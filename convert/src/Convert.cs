/*
 * Wraps an external ffmpeg executable to convert a media file into another audio or video format,
 * with one blocking ffmpeg run per call. Each class stores a password and the ffmpeg path from its
 * constructor. Every conversion method first compares that password with a fixed literal and does
 * nothing, without raising an error, when they differ. On a match it builds a command line from a
 * format-specific option string, quotes the input path and the output path (the input path plus a
 * new extension) through QuoteArgument, starts ffmpeg without a window and waits for it to exit.
 * Pro.Video differs from Basic.Video by taking an optional frame size that it appends to every
 * option string.
 */
namespace convert
{
	namespace Basic
	{
		/// <summary>
		/// Audio-only conversions; each method drops any video stream and writes the result next to
		/// the input file.
		/// </summary>
		public class Audio
		{
			/// <summary>
			/// Checked on every conversion call; any value other than the expected literal,
			/// including null, turns each method into a no-op.
			/// </summary>
			private string password = string.Empty;

			/// <summary>
			/// Passed unquoted as the program for Process.Start, so a wrong path surfaces as an
			/// exception from Start in the calling method.
			/// </summary>
			private string ffmpegPath = string.Empty;

			public Audio(string password, string ffmpegexe)
			{
				this.password = password;
				ffmpegPath = ffmpegexe;
			}

			/// <summary>
			/// Wraps value in double quotes so the Windows argument parser hands it back as one
			/// unchanged argument, even with spaces or embedded quotes. Backslashes are counted
			/// rather than copied. Before a quote they are doubled, and one more is added to escape
			/// the quote. Before any other character they are kept as they were. At the end they
			/// are doubled so they do not escape the closing quote. For example a"b\ becomes
			/// "a\"b\\", and an empty string becomes "". A null value throws when the loop
			/// enumerates it.
			/// </summary>
			private static string QuoteArgument(string value)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder("\"");
				int backslashes = 0;
				foreach (char c in value)
				{
					if (c == '\\')
					{
						backslashes++;
						continue;
					}
					// A run of backslashes is only written once the next non-backslash character
					// shows whether the run precedes a quote.
					sb.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
					backslashes = 0;
					sb.Append(c);
				}
				// Without doubling, trailing backslashes would escape the closing quote, and the
				// argument would run into the next one.
				sb.Append('\\', backslashes * 2).Append('"');
				return sb.ToString();
			}

			/// <summary>
			/// Writes stereo MP3 at 22050 Hz to file + ".mp3", so movie.wav becomes movie.wav.mp3.
			/// It returns only after ffmpeg exits, and the exit code is not read.
			/// </summary>
			public void ConvertToMp3(string file)
			{
				if (password == "WWW")
				{
					// -y makes ffmpeg overwrite an existing output file instead of asking, so the
					// run does not stop at a prompt.
					string options = " -acodec mp3 -ac 2 -ar 22050 -y";
					string extension = ".mp3";
					System.Diagnostics.Process process = new System.Diagnostics.Process();
					// Order matters to ffmpeg: the input follows -i, -vn drops video, and the
					// options sit before the output path so they apply to that output.
					System.Diagnostics.ProcessStartInfo processStartInfo = (process.StartInfo = new System.Diagnostics.ProcessStartInfo(ffmpegPath, " -i " + QuoteArgument(file) + " -vn" + options + " " + QuoteArgument(file + extension) + " "));
					processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
					processStartInfo.ErrorDialog = false;
					// With UseShellExecute false the executable is started directly, which
					// CreateNoWindow needs in order to hide the console. No stream is redirected,
					// so ffmpeg's console output is not captured.
					processStartInfo.UseShellExecute = false;
					processStartInfo.CreateNoWindow = true;
					processStartInfo.RedirectStandardError = false;
					processStartInfo.RedirectStandardInput = false;
					processStartInfo.RedirectStandardOutput = false;
					process.Start();
					// Blocks the calling thread until ffmpeg finishes; there is no timeout, so a
					// long file holds the caller for the whole conversion.
					process.WaitForExit();
					process.Dispose();
				}
			}

			/// <summary>
			/// Follows the same flow as ConvertToMp3, but encodes with the wmav2 codec and ffmpeg's
			/// default rate and channels, writing file + ".wma".
			/// </summary>
			public void ConvertToWma(string file)
			{
				if (password == "WWW")
				{
					string options = " -acodec wmav2 -vn -y";
					string extension = ".wma";
					System.Diagnostics.Process process = new System.Diagnostics.Process();
					System.Diagnostics.ProcessStartInfo processStartInfo = (process.StartInfo = new System.Diagnostics.ProcessStartInfo(ffmpegPath, " -i " + QuoteArgument(file) + " -vn" + options + " " + QuoteArgument(file + extension) + " "));
					processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
					processStartInfo.ErrorDialog = false;
					processStartInfo.UseShellExecute = false;
					processStartInfo.CreateNoWindow = true;
					processStartInfo.RedirectStandardError = false;
					processStartInfo.RedirectStandardInput = false;
					processStartInfo.RedirectStandardOutput = false;
					process.Start();
					process.WaitForExit();
					process.Dispose();
				}
			}

			/// <summary>
			/// Writes uncompressed 16-bit little-endian PCM to file + ".wav". No rate or channel
			/// option is given, so those come from the input.
			/// </summary>
			public void ConvertToWav(string file)
			{
				if (password == "WWW")
				{
					string options = " -acodec pcm_s16le -y";
					string extension = ".wav";
					System.Diagnostics.Process process = new System.Diagnostics.Process();
					System.Diagnostics.ProcessStartInfo processStartInfo = (process.StartInfo = new System.Diagnostics.ProcessStartInfo(ffmpegPath, " -i " + QuoteArgument(file) + " -vn" + options + " " + QuoteArgument(file + extension) + " "));
					processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
					processStartInfo.ErrorDialog = false;
					processStartInfo.UseShellExecute = false;
					processStartInfo.CreateNoWindow = true;
					processStartInfo.RedirectStandardError = false;
					processStartInfo.RedirectStandardInput = false;
					processStartInfo.RedirectStandardOutput = false;
					process.Start();
					process.WaitForExit();
					process.Dispose();
				}
			}
		}

		/// <summary>
		/// Video conversions with fixed encoder settings. The flv, mov and mp4 outputs also get a
		/// fixed frame size, while avi and wmv keep the input's size.
		/// </summary>
		public class Video
		{
			/// <summary>
			/// Same rule as in Audio: only the expected literal lets a conversion run.
			/// </summary>
			private string password = string.Empty;

			private string ffmpegPath = string.Empty;

			public Video(string password, string ffmpegexe)
			{
				this.password = password;
				ffmpegPath = ffmpegexe;
			}

			/// <summary>
			/// Follows the same quoting rules as Audio.QuoteArgument; see the example there.
			/// </summary>
			private static string QuoteArgument(string value)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder("\"");
				int backslashes = 0;
				foreach (char c in value)
				{
					if (c == '\\')
					{
						backslashes++;
						continue;
					}
					sb.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
					backslashes = 0;
					sb.Append(c);
				}
				sb.Append('\\', backslashes * 2).Append('"');
				return sb.ToString();
			}

			/// <summary>
			/// Encodes MPEG-4 video at quality scale 8 with 128k stereo MP3 audio from libmp3lame
			/// into an AVI container, writing file + ".avi".
			/// </summary>
			public void ConvertToAvi(string file)
			{
				if (password == "WWW")
				{
					string options = " -acodec libmp3lame -ab 128k -ac 2 -vcodec mpeg4 -qscale 8 -f avi -y";
					string extension = ".avi";
					System.Diagnostics.Process process = new System.Diagnostics.Process();
					// 2147483647 is the largest 32-bit signed integer. Placed before -i,
					// -analyzeduration and -probesize are input options, letting ffmpeg read as
					// much of the input as those limits allow before it settles on its streams.
					System.Diagnostics.ProcessStartInfo processStartInfo = (process.StartInfo = new System.Diagnostics.ProcessStartInfo(ffmpegPath, " -analyzeduration 2147483647 -probesize 2147483647  -y -i " + QuoteArgument(file) + options + " " + QuoteArgument(file + extension) + " "));
					processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
					processStartInfo.ErrorDialog = false;
					processStartInfo.UseShellExecute = false;
					processStartInfo.CreateNoWindow = true;
					processStartInfo.RedirectStandardError = false;
					processStartInfo.RedirectStandardInput = false;
					processStartInfo.RedirectStandardOutput = false;
					process.Start();
					process.WaitForExit();
					process.Dispose();
				}
			}

			/// <summary>
			/// Produces Flash video at 25 frames per second, 800k video bitrate and 640x352 frames,
			/// with 64k MP3 audio at 22050 Hz.
			/// </summary>
			public void ConvertToFlv(string file)
			{
				if (password == "WWW")
				{
					string options = " -acodec mp3 -ab 64k -vcodec flv -f flv -r 25  -ar 22050 -b 800k -s 640x352 -y";
					string extension = ".flv";
					System.Diagnostics.Process process = new System.Diagnostics.Process();
					System.Diagnostics.ProcessStartInfo processStartInfo = (process.StartInfo = new System.Diagnostics.ProcessStartInfo(ffmpegPath, " -analyzeduration 2147483647 -probesize 2147483647  -y -i " + QuoteArgument(file) + options + " " + QuoteArgument(file + extension) + " "));
					processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
					processStartInfo.ErrorDialog = false;
					processStartInfo.UseShellExecute = false;
					processStartInfo.CreateNoWindow = true;
					processStartInfo.RedirectStandardError = false;
					processStartInfo.RedirectStandardInput = false;
					processStartInfo.RedirectStandardOutput = false;
					process.Start();
					process.WaitForExit();
					process.Dispose();
				}
			}

			/// <summary>
			/// Encodes MPEG-4 video at 1200k, scaled to 320x180, with 128k AAC audio from
			/// libvo_aacenc, in a QuickTime container. It also passes -title X to ffmpeg.
			/// </summary>
			public void ConvertToMov(string file)
			{
				if (password == "WWW")
				{
					string options = " -acodec libvo_aacenc -ab 128k -vcodec mpeg4 -b 1200k -mbd 2 -flags +4mv+trell -aic 2 -cmp 2 -subcmp 2 -s 320x180 -title X -f mov -y";
					string extension = ".mov";
					System.Diagnostics.Process process = new System.Diagnostics.Process();
					System.Diagnostics.ProcessStartInfo processStartInfo = (process.StartInfo = new System.Diagnostics.ProcessStartInfo(ffmpegPath, " -analyzeduration 2147483647 -probesize 2147483647  -y -i " + QuoteArgument(file) + options + " " + QuoteArgument(file + extension) + " "));
					processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
					processStartInfo.ErrorDialog = false;
					processStartInfo.UseShellExecute = false;
					processStartInfo.CreateNoWindow = true;
					processStartInfo.RedirectStandardError = false;
					processStartInfo.RedirectStandardInput = false;
					processStartInfo.RedirectStandardOutput = false;
					process.Start();
					process.WaitForExit();
					process.Dispose();
				}
			}

			/// <summary>
			/// Uses the same settings as ConvertToMov, except that the container is mp4 and the
			/// output gets ".mp4".
			/// </summary>
			public void ConvertToMp4(string file)
			{
				if (password == "WWW")
				{
					string options = " -acodec libvo_aacenc -ab 128k -vcodec mpeg4 -b 1200k -mbd 2 -flags +4mv+trell -aic 2 -cmp 2 -subcmp 2 -s 320x180 -title X -f mp4 -y";
					string extension = ".mp4";
					System.Diagnostics.Process process = new System.Diagnostics.Process();
					System.Diagnostics.ProcessStartInfo processStartInfo = (process.StartInfo = new System.Diagnostics.ProcessStartInfo(ffmpegPath, " -analyzeduration 2147483647 -probesize 2147483647  -y -i " + QuoteArgument(file) + options + " " + QuoteArgument(file + extension) + " "));
					processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
					processStartInfo.ErrorDialog = false;
					processStartInfo.UseShellExecute = false;
					processStartInfo.CreateNoWindow = true;
					processStartInfo.RedirectStandardError = false;
					processStartInfo.RedirectStandardInput = false;
					processStartInfo.RedirectStandardOutput = false;
					process.Start();
					process.WaitForExit();
					process.Dispose();
				}
			}

			/// <summary>
			/// Writes WMV2 video at 800k with WMA v2 audio at 128k. -f asf selects the ASF
			/// container that .wmv files use.
			/// </summary>
			public void ConvertToWmv(string file)
			{
				if (password == "WWW")
				{
					string options = " -acodec wmav2 -ab 128k -vcodec wmv2 -b 800k -f asf -y";
					string extension = ".wmv";
					System.Diagnostics.Process process = new System.Diagnostics.Process();
					System.Diagnostics.ProcessStartInfo processStartInfo = (process.StartInfo = new System.Diagnostics.ProcessStartInfo(ffmpegPath, " -analyzeduration 2147483647 -probesize 2147483647  -y -i " + QuoteArgument(file) + options + " " + QuoteArgument(file + extension) + " "));
					processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
					processStartInfo.ErrorDialog = false;
					processStartInfo.UseShellExecute = false;
					processStartInfo.CreateNoWindow = true;
					processStartInfo.RedirectStandardError = false;
					processStartInfo.RedirectStandardInput = false;
					processStartInfo.RedirectStandardOutput = false;
					process.Start();
					process.WaitForExit();
					process.Dispose();
				}
			}
		}
	}

	namespace Pro
	{
		/// <summary>
		/// Works like Basic.Video but without fixed frame sizes or the flv frame rate. Instead, a
		/// caller can give a size once in the constructor, and it is added to every conversion.
		/// </summary>
		public class Video
		{
			private string password = string.Empty;

			private string ffmpegPath = string.Empty;

			/// <summary>
			/// Holds either an empty string or a ready-made size fragment built in the constructor.
			/// It is appended after each options string, so it applies to the output.
			/// </summary>
			private string resolutionArgument = string.Empty;

			public Video(string password, string ffmpegexe, string rozdzielczosc)
			{
				this.password = password;
				ffmpegPath = ffmpegexe;
				// Only null leaves the size option out; an empty string still produces -s with an
				// empty quoted value. For example, 1280x720 yields -s "1280x720" with a space on
				// each side.
				if (rozdzielczosc != null)
				{
					resolutionArgument = " -s " + QuoteArgument(rozdzielczosc) + " ";
				}
			}

			/// <summary>
			/// Follows the same quoting rules as Audio.QuoteArgument; here it also quotes the size
			/// value.
			/// </summary>
			private static string QuoteArgument(string value)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder("\"");
				int backslashes = 0;
				foreach (char c in value)
				{
					if (c == '\\')
					{
						backslashes++;
						continue;
					}
					sb.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
					backslashes = 0;
					sb.Append(c);
				}
				sb.Append('\\', backslashes * 2).Append('"');
				return sb.ToString();
			}

			public void ConvertToAvi(string file)
			{
				if (password == "WWW")
				{
					// resolutionArgument follows -y; when it is empty, no -s is passed and ffmpeg
					// keeps the input's frame size.
					string options = " -acodec libmp3lame -ab 128k -ac 2 -vcodec mpeg4 -qscale 8 -f avi -y" + resolutionArgument;
					string extension = ".avi";
					System.Diagnostics.Process process = new System.Diagnostics.Process();
					System.Diagnostics.ProcessStartInfo processStartInfo = (process.StartInfo = new System.Diagnostics.ProcessStartInfo(ffmpegPath, " -analyzeduration 2147483647 -probesize 2147483647  -y -i " + QuoteArgument(file) + options + " " + QuoteArgument(file + extension) + " "));
					processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
					processStartInfo.ErrorDialog = false;
					processStartInfo.UseShellExecute = false;
					processStartInfo.CreateNoWindow = true;
					processStartInfo.RedirectStandardError = false;
					processStartInfo.RedirectStandardInput = false;
					processStartInfo.RedirectStandardOutput = false;
					process.Start();
					process.WaitForExit();
					process.Dispose();
				}
			}

			public void ConvertToFlv(string file)
			{
				if (password == "WWW")
				{
					// Unlike Basic.Video.ConvertToFlv, there is no -r 25 and no fixed 640x352. The
					// frame rate comes from the input, and the size comes only from
					// resolutionArgument.
					string options = " -acodec mp3 -ab 64k -vcodec flv -f flv -ar 22050 -b 800k -y" + resolutionArgument;
					string extension = ".flv";
					System.Diagnostics.Process process = new System.Diagnostics.Process();
					System.Diagnostics.ProcessStartInfo processStartInfo = (process.StartInfo = new System.Diagnostics.ProcessStartInfo(ffmpegPath, " -analyzeduration 2147483647 -probesize 2147483647  -y -i " + QuoteArgument(file) + options + " " + QuoteArgument(file + extension) + " "));
					processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
					processStartInfo.ErrorDialog = false;
					processStartInfo.UseShellExecute = false;
					processStartInfo.CreateNoWindow = true;
					processStartInfo.RedirectStandardError = false;
					processStartInfo.RedirectStandardInput = false;
					processStartInfo.RedirectStandardOutput = false;
					process.Start();
					process.WaitForExit();
					process.Dispose();
				}
			}

			public void ConvertToMov(string file)
			{
				if (password == "WWW")
				{
					// Matches the mov settings in Basic.Video, without -s 320x180 and -title, so
					// the size comes only from resolutionArgument.
					string options = " -acodec libvo_aacenc -ab 128k -vcodec mpeg4 -b 1200k -mbd 2 -flags +4mv+trell -aic 2 -cmp 2 -subcmp 2 -f mov -y" + resolutionArgument;
					string extension = ".mov";
					System.Diagnostics.Process process = new System.Diagnostics.Process();
					System.Diagnostics.ProcessStartInfo processStartInfo = (process.StartInfo = new System.Diagnostics.ProcessStartInfo(ffmpegPath, " -analyzeduration 2147483647 -probesize 2147483647  -y -i " + QuoteArgument(file) + options + " " + QuoteArgument(file + extension) + " "));
					processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
					processStartInfo.ErrorDialog = false;
					processStartInfo.UseShellExecute = false;
					processStartInfo.CreateNoWindow = true;
					processStartInfo.RedirectStandardError = false;
					processStartInfo.RedirectStandardInput = false;
					processStartInfo.RedirectStandardOutput = false;
					process.Start();
					process.WaitForExit();
					process.Dispose();
				}
			}

			public void ConvertToMp4(string file)
			{
				if (password == "WWW")
				{
					// Uses the same settings as ConvertToMov here, with the mp4 container and a
					// ".mp4" output name.
					string options = " -acodec libvo_aacenc -ab 128k -vcodec mpeg4 -b 1200k -mbd 2 -flags +4mv+trell -aic 2 -cmp 2 -subcmp 2 -f mp4 -y" + resolutionArgument;
					string extension = ".mp4";
					System.Diagnostics.Process process = new System.Diagnostics.Process();
					System.Diagnostics.ProcessStartInfo processStartInfo = (process.StartInfo = new System.Diagnostics.ProcessStartInfo(ffmpegPath, " -analyzeduration 2147483647 -probesize 2147483647  -y -i " + QuoteArgument(file) + options + " " + QuoteArgument(file + extension) + " "));
					processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
					processStartInfo.ErrorDialog = false;
					processStartInfo.UseShellExecute = false;
					processStartInfo.CreateNoWindow = true;
					processStartInfo.RedirectStandardError = false;
					processStartInfo.RedirectStandardInput = false;
					processStartInfo.RedirectStandardOutput = false;
					process.Start();
					process.WaitForExit();
					process.Dispose();
				}
			}

			public void ConvertToWmv(string file)
			{
				if (password == "WWW")
				{
					// Builds the same command as Basic.Video.ConvertToWmv, apart from the optional
					// size fragment.
					string options = " -acodec wmav2 -ab 128k -vcodec wmv2 -b 800k -f asf -y" + resolutionArgument;
					string extension = ".wmv";
					System.Diagnostics.Process process = new System.Diagnostics.Process();
					System.Diagnostics.ProcessStartInfo processStartInfo = (process.StartInfo = new System.Diagnostics.ProcessStartInfo(ffmpegPath, " -analyzeduration 2147483647 -probesize 2147483647  -y -i " + QuoteArgument(file) + options + " " + QuoteArgument(file + extension) + " "));
					processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
					processStartInfo.ErrorDialog = false;
					processStartInfo.UseShellExecute = false;
					processStartInfo.CreateNoWindow = true;
					processStartInfo.RedirectStandardError = false;
					processStartInfo.RedirectStandardInput = false;
					processStartInfo.RedirectStandardOutput = false;
					process.Start();
					process.WaitForExit();
					// Releases the process handle; this is reached only when Start and WaitForExit
					// both return without throwing.
					process.Dispose();
				}
			}
		}
	}
}
