// Stand-in for the Windows Phone 7.1 runtime: sound, vibration and ads, with no device or ad
// service here. Each prints what the phone would do.
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Advertising;

namespace Microsoft.Xna.Framework
{
    public static class FrameworkDispatcher
    {
        /// <summary>
        /// Does nothing here, whereas XNA's dispatcher processes its pending framework messages.
        /// </summary>
        public static void Update()
        {
        }
    }
}

namespace Microsoft.Xna.Framework.Audio
{
    public class SoundEffect
    {
        int sampleRate;
        int bytesPerSecond;
        byte[] data;

        // Reads a PCM WAV file: its format chunk and its samples.
        public static SoundEffect FromStream(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            if (new string(reader.ReadChars(4)) != "RIFF" || reader.ReadInt32() < 0 || new string(reader.ReadChars(4)) != "WAVE")
            {
                throw new ArgumentException("Not a WAV stream");
            }
            SoundEffect sound = new SoundEffect();
            while (sound.data == null)
            {
                string chunk = new string(reader.ReadChars(4));
                int size = reader.ReadInt32();
                byte[] body = reader.ReadBytes(size);
                if (chunk == "fmt ")
                {
                    sound.sampleRate = BitConverter.ToInt32(body, 4);
                    sound.bytesPerSecond = BitConverter.ToInt32(body, 8);
                }
                else if (chunk == "data")
                {
                    sound.data = body;
                }
            }
            return sound;
        }

        public bool Play()
        {
            Console.WriteLine("[sound] plays {0:0.00} s at {1} Hz", (double)data.Length / bytesPerSecond, sampleRate);
            // Always gives true, where XNA gives false when too many sounds are already playing.
            return true;
        }
    }
}

namespace Microsoft.Devices
{
    public class VibrateController
    {
        static readonly VibrateController vibrateController = new VibrateController();

        public static VibrateController Default { get { return vibrateController; } }

        public void Start(TimeSpan duration)
        {
            // Only prints; the phone's controller also rejects a duration above five seconds with
            // an exception.
            Console.WriteLine("[vibrate] {0:0.0} s", duration.TotalSeconds);
        }
    }
}

namespace Microsoft.Advertising
{
    public class AdErrorEventArgs : EventArgs
    {
        public AdErrorEventArgs(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; private set; }
    }
}

namespace Microsoft.Advertising.Mobile.UI
{
    // There is no ad service: once shown, the control reports an error.
    public class AdControl : Control
    {
        bool shown;

        public AdControl()
        {
            Loaded += delegate
            {
                if (shown) return;
                shown = true;
                if (ErrorOccurred != null) ErrorOccurred(this, new AdErrorEventArgs(new Exception("No ad service")));
            };
        }

        public string ApplicationId { get; set; }
        public string AdUnitId { get; set; }
        public event EventHandler<AdErrorEventArgs> ErrorOccurred;
        public event EventHandler AdRefreshed;
    }
}
