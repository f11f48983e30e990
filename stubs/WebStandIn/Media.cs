// Binary answers of the web stand-in: blank placeholder pictures, a short theme tune as WAV and
// .torrent files describing zero-filled files of the torrent's size.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WebStandIn
{
    public static class Media
    {
        public const string Announce = "http://tracker.example/announce";
        const int PieceLength = 4 * 1024 * 1024;

        static readonly Dictionary<string, byte[]> images = new Dictionary<string, byte[]>();
        static byte[] fullPieceHash;

        // A blank picture in the format the path's extension names, sized for what it shows.
        public static byte[] Image(string path, out string contentType)
        {
            string extension = Path.GetExtension(path).ToLower();
            ImageFormat format = (extension == ".png") ? ImageFormat.Png : (extension == ".gif") ? ImageFormat.Gif : ImageFormat.Jpeg;
            contentType = (format == ImageFormat.Png) ? "image/png" : (format == ImageFormat.Gif) ? "image/gif" : "image/jpeg";

            Size size = new Size(200, 112);
            if (path.Contains("/tiny/") || path.Contains("/flags/"))
                size = new Size(40, 24);
            else if (path.Contains("/small/"))
                size = new Size(100, 56);
            else if (path.Contains("/people/"))
                size = new Size(100, 140);
            else if (path.Contains("/networks/"))
                size = new Size(120, 60);

            string key = size + extension;
            lock (images)
            {
                if (!images.ContainsKey(key))
                {
                    using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    using (MemoryStream stream = new MemoryStream())
                    {
                        graphics.Clear(Color.LightGray);
                        bitmap.Save(stream, format);
                        images[key] = stream.ToArray();
                    }
                }
                return images[key];
            }
        }

        // Half a second of a 440 Hz tone, 8 kHz 8-bit mono.
        public static byte[] Theme()
        {
            const int rate = 8000;
            byte[] samples = new byte[rate / 2];
            for (int i = 0; i < samples.Length; i++)
                samples[i] = (byte)(128 + 60 * Math.Sin(2 * Math.PI * 440 * i / rate));

            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(Encoding.ASCII.GetBytes("RIFF"));
            writer.Write(36 + samples.Length);
            writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            writer.Write(16);
            writer.Write((short)1);
            writer.Write((short)1);
            writer.Write(rate);
            writer.Write(rate);
            writer.Write((short)1);
            writer.Write((short)8);
            writer.Write(Encoding.ASCII.GetBytes("data"));
            writer.Write(samples.Length);
            writer.Write(samples);
            writer.Flush();
            return stream.ToArray();
        }

        public static byte[] TorrentFile(Torrent torrent)
        {
            Dictionary<string, object> info = new Dictionary<string, object>();
            info["name"] = torrent.ReleaseName + (torrent.Episode == null ? "" : ".avi");
            info["piece length"] = PieceLength;
            info["pieces"] = Pieces(torrent.Length);
            if (torrent.Episode != null)
            {
                info["length"] = torrent.Length;
            }
            else
            {
                List<object> files = new List<object>();
                foreach (Episode episode in torrent.Files)
                {
                    Dictionary<string, object> file = new Dictionary<string, object>();
                    file["length"] = torrent.Length / torrent.Files.Count;
                    file["path"] = new List<object> { torrent.ReleaseName.Replace("Season." + torrent.Season + ".Complete", "S" + episode.Season.ToString("00") + "E" + episode.Number.ToString("00")) + ".avi" };
                    files.Add(file);
                }
                info["files"] = files;
            }

            Dictionary<string, object> root = new Dictionary<string, object>();
            root["announce"] = Announce;
            root["creation date"] = (long)(torrent.Released - new DateTime(1970, 1, 1)).TotalSeconds;
            root["info"] = info;
            return Bencode.Encode(root);
        }

        // The SHA-1 of every piece of a zero-filled content of the given length.
        private static byte[] Pieces(long length)
        {
            using (SHA1 sha = SHA1.Create())
            {
                if (fullPieceHash == null)
                    fullPieceHash = sha.ComputeHash(new byte[PieceLength]);
                int count = (int)((length + PieceLength - 1) / PieceLength);
                byte[] pieces = new byte[count * 20];
                for (int i = 0; i < count; i++)
                    Buffer.BlockCopy(fullPieceHash, 0, pieces, i * 20, 20);
                int rest = (int)(length % PieceLength);
                if (rest > 0)
                    Buffer.BlockCopy(sha.ComputeHash(new byte[rest]), 0, pieces, (count - 1) * 20, 20);
                return pieces;
            }
        }
    }
}
