// Stand-in for MonoTorrent's torrent model (MonoTorrent.Common), which no registry serves in this
// API: written from how the downloader page uses it. Torrent.Load reads a .torrent file for real:
// name, files with sizes and paths, piece length and hashes, info hash, announce tiers, comment and
// creation date.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using MonoTorrent.BEncoding;

namespace MonoTorrent.Common
{
    public enum Priority
    {
        DoNotDownload,
        Low,
        Normal,
        High,
        Immediate
    }

    public enum TorrentState
    {
        Stopped,
        Paused,
        Downloading,
        Seeding,
        Hashing
    }

    public class TorrentException : Exception
    {
        public TorrentException(string message)
            : base(message)
        {
        }
    }

    public class Torrent
    {
        private string name;
        private TorrentFile[] files;
        private InfoHash infoHash;
        private int pieceLength;
        private Hashes pieces;
        private long size;
        private string torrentPath;
        private string comment = "";
        private DateTime creationDate;
        internal readonly List<List<string>> AnnounceTiers = new List<List<string>>();
        /// <summary>
        /// Which pieces are on disk and hashed good; the manager that runs this torrent fills it.
        /// </summary>
        internal BitField Bits;
        internal bool MultiFile;

        public string Name { get { return name; } }
        public TorrentFile[] Files { get { return files; } }
        public InfoHash InfoHash { get { return infoHash; } }
        public int PieceLength { get { return pieceLength; } }
        public Hashes Pieces { get { return pieces; } }
        public long Size { get { return size; } }
        public string TorrentPath { get { return torrentPath; } }
        public string Comment { get { return comment; } }
        public DateTime CreationDate { get { return creationDate; } }

        public static Torrent Load(string path)
        {
            byte[] data = File.ReadAllBytes(path);
            if (data.Length == 0 || data[0] != 'd')
                throw new TorrentException("Not a torrent file: " + path);

            Torrent torrent = new Torrent();
            torrent.torrentPath = path;
            BEncodedDictionary metadata = new BEncodedDictionary();
            int position = 1;
            while (position < data.Length && data[position] != 'e')
            {
                BEncodedString key = (BEncodedString)BEncodedValue.Decode(data, ref position);
                int start = position;
                metadata.Add(key, BEncodedValue.Decode(data, ref position));
                // The info hash is taken over the info dictionary's bytes as they stand in the file.
                if (key.Text == "info")
                    using (SHA1 sha1 = SHA1.Create())
                        torrent.infoHash = new InfoHash(sha1.ComputeHash(data, start, position - start));
            }

            BEncodedDictionary info = metadata.Get("info") as BEncodedDictionary;
            if (info == null)
                throw new TorrentException("The torrent has no info dictionary: " + path);
            torrent.LoadInfo(info);

            BEncodedList announceList = metadata.Get("announce-list") as BEncodedList;
            if (announceList != null)
            {
                foreach (BEncodedValue tier in announceList.Items)
                {
                    List<string> urls = new List<string>();
                    foreach (BEncodedValue url in ((BEncodedList)tier).Items)
                        urls.Add(((BEncodedString)url).Text);
                    torrent.AnnounceTiers.Add(urls);
                }
            }
            else if (metadata.Get("announce") is BEncodedString)
            {
                torrent.AnnounceTiers.Add(new List<string> { metadata.Get("announce").ToString() });
            }
            if (metadata.Get("comment") is BEncodedString)
                torrent.comment = metadata.Get("comment").ToString();
            if (metadata.Get("creation date") is BEncodedNumber)
                torrent.creationDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)
                    .AddSeconds(((BEncodedNumber)metadata.Get("creation date")).Number).ToLocalTime();
            return torrent;
        }

        private void LoadInfo(BEncodedDictionary info)
        {
            name = info.Get("name").ToString();
            pieceLength = (int)((BEncodedNumber)info.Get("piece length")).Number;
            pieces = new Hashes(((BEncodedString)info.Get("pieces")).Bytes);

            // A single-file torrent has a length; a multi-file one a list of files, each with its
            // length and path components.
            List<TorrentFile> list = new List<TorrentFile>();
            long offset = 0;
            BEncodedList fileList = info.Get("files") as BEncodedList;
            if (fileList == null)
            {
                list.Add(new TorrentFile(this, name, ((BEncodedNumber)info.Get("length")).Number, 0));
            }
            else
            {
                MultiFile = true;
                foreach (BEncodedValue item in fileList.Items)
                {
                    BEncodedDictionary file = (BEncodedDictionary)item;
                    string filePath = "";
                    foreach (BEncodedValue part in ((BEncodedList)file.Get("path")).Items)
                        filePath = Path.Combine(filePath, part.ToString());
                    list.Add(new TorrentFile(this, filePath, ((BEncodedNumber)file.Get("length")).Number, offset));
                    offset += list[list.Count - 1].Length;
                }
            }
            files = list.ToArray();
            foreach (TorrentFile file in files)
                size += file.Length;
            Bits = new BitField(pieces.Count);
        }
    }

    public class TorrentFile
    {
        private readonly Torrent torrent;
        private readonly string path;
        private readonly long length;
        private readonly int startPieceIndex;
        private readonly int endPieceIndex;

        internal TorrentFile(Torrent torrent, string path, long length, long offset)
        {
            this.torrent = torrent;
            this.path = path;
            this.length = length;
            startPieceIndex = (int)(offset / torrent.PieceLength);
            endPieceIndex = (int)(Math.Max(offset, offset + length - 1) / torrent.PieceLength);
            Priority = Priority.Normal;
        }

        public string Path { get { return path; } }
        public long Length { get { return length; } }
        public int StartPieceIndex { get { return startPieceIndex; } }
        public int EndPieceIndex { get { return endPieceIndex; } }
        public Priority Priority { get; set; }

        /// <summary>
        /// The pieces this file lies in, from StartPieceIndex to EndPieceIndex.
        /// </summary>
        public BitField BitField
        {
            get { return torrent.Bits.Range(startPieceIndex, endPieceIndex - startPieceIndex + 1); }
        }
    }

    public class BitField
    {
        internal readonly bool[] Bits;

        internal BitField(int length)
        {
            Bits = new bool[length];
        }

        public double PercentComplete
        {
            get
            {
                int set = 0;
                foreach (bool bit in Bits)
                    if (bit)
                        set++;
                return Bits.Length == 0 ? 100 : set * 100.0 / Bits.Length;
            }
        }

        internal bool AllTrue
        {
            get { return Array.IndexOf(Bits, false) == -1; }
        }

        internal BitField Range(int start, int count)
        {
            BitField range = new BitField(Math.Max(0, Math.Min(count, Bits.Length - start)));
            Array.Copy(Bits, start, range.Bits, 0, range.Bits.Length);
            return range;
        }

        internal byte[] ToBytes()
        {
            byte[] bytes = new byte[(Bits.Length + 7) / 8];
            for (int i = 0; i < Bits.Length; i++)
                if (Bits[i])
                    bytes[i / 8] |= (byte)(0x80 >> (i % 8));
            return bytes;
        }

        internal void FromBytes(byte[] bytes)
        {
            for (int i = 0; i < Bits.Length && i / 8 < bytes.Length; i++)
                Bits[i] = (bytes[i / 8] & (0x80 >> (i % 8))) != 0;
        }
    }

    /// <summary>
    /// The SHA1 hashes of the pieces, 20 bytes each.
    /// </summary>
    public class Hashes
    {
        private readonly byte[] hashes;

        internal Hashes(byte[] hashes)
        {
            this.hashes = hashes;
        }

        public int Count
        {
            get { return hashes.Length / 20; }
        }

        internal bool IsValid(int index, byte[] hash)
        {
            for (int i = 0; i < 20; i++)
                if (hashes[index * 20 + i] != hash[i])
                    return false;
            return true;
        }
    }

    public class InfoHash
    {
        internal readonly byte[] Hash;

        internal InfoHash(byte[] hash)
        {
            Hash = hash;
        }

        public string ToHex()
        {
            return BitConverter.ToString(Hash).Replace("-", "");
        }

        public override bool Equals(object obj)
        {
            InfoHash other = obj as InfoHash;
            return other != null && other.ToHex() == ToHex();
        }

        public override int GetHashCode()
        {
            return ToHex().GetHashCode();
        }
    }
}
