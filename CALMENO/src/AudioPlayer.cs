using System;
using System.IO;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using NLayer;
using PelbeRix;

namespace CALMENO
{
    /// <summary>
    /// Plays the theme song of the show the main form holds in ShowClass. The file at ThemeURL is
    /// downloaded first; an MP3 theme is decoded to a WAV one, which SoundPlayer plays.
    /// </summary>
    public partial class AudioPlayer : UserControl
    {
        private SoundPlayer player;

        public AudioPlayer()
        {
            InitializeComponent();
        }

        // "No theme" or "Can't play" also counts, so that the next page's Stop clears it.
        public bool Playing()
        {
            return player != null || playLabel.Text != "Play";
        }

        public void Stop()
        {
            if (player != null)
            {
                player.Stop();
                player = null;
            }
            playLabel.Text = "Play";
        }

        private void playLabel_Click(object sender, EventArgs e)
        {
            if (player != null)
            {
                Stop();
                return;
            }
            Show show = (Show)ReflectionEdit.GetFieldValue(this.FindForm(), "ShowClass");
            if (show == null || show.ThemeURL == null || show.ThemeURL == "-")
            {
                playLabel.Text = "No theme";
                return;
            }
            SoundPlayer loading = new SoundPlayer();
            player = loading;
            playLabel.Text = "Loading...";
            new Thread(delegate()
            {
                string file = Path.GetTempFileName();
                byte[] sound = show.DownloadFile(show.ThemeURL, file) ? File.ReadAllBytes(file) : new byte[0];
                File.Delete(file);
                bool loaded = true;
                try
                {
                    loading.Stream = new MemoryStream(IsWave(sound) ? sound : Mp3ToWave(sound));
                    loading.Load();
                }
                catch
                {
                    loaded = false;
                }
                this.BeginInvoke((MethodInvoker)delegate { Start(loading, loaded); });
            }) { IsBackground = true }.Start();
        }

        private void Start(SoundPlayer loading, bool loaded)
        {
            // A Stop, or another Play, while the theme was loading has replaced player.
            if (player != loading)
            {
                return;
            }
            if (loaded)
            {
                try
                {
                    loading.Play();
                    playLabel.Text = "Stop";
                    return;
                }
                catch
                {
                }
            }
            player = null;
            playLabel.Text = "Can't play";
        }

        private static bool IsWave(byte[] sound)
        {
            return sound.Length > 4 && sound[0] == 'R' && sound[1] == 'I' && sound[2] == 'F' && sound[3] == 'F';
        }

        private static byte[] Mp3ToWave(byte[] sound)
        {
            MemoryStream pcm = new MemoryStream();
            int channels, rate;
            using (MpegFile mp3 = new MpegFile(new MemoryStream(sound)))
            {
                channels = mp3.Channels;
                rate = mp3.SampleRate;
                float[] samples = new float[4096];
                int read;
                while ((read = mp3.ReadSamples(samples, 0, samples.Length)) > 0)
                {
                    for (int i = 0; i < read; i++)
                    {
                        short value = (short)(Math.Max(-1f, Math.Min(1f, samples[i])) * short.MaxValue);
                        pcm.WriteByte((byte)value);
                        pcm.WriteByte((byte)(value >> 8));
                    }
                }
            }
            MemoryStream wave = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(wave);
            writer.Write("RIFF".ToCharArray());
            writer.Write((int)(36 + pcm.Length));
            writer.Write("WAVEfmt ".ToCharArray());
            writer.Write(16);
            writer.Write((short)1);
            writer.Write((short)channels);
            writer.Write(rate);
            writer.Write(rate * channels * 2);
            writer.Write((short)(channels * 2));
            writer.Write((short)16);
            writer.Write("data".ToCharArray());
            writer.Write((int)pcm.Length);
            pcm.WriteTo(wave);
            return wave.ToArray();
        }
    }
}
