// Stand-in for MonoTorrent's client engine (MonoTorrent.Client), which no registry serves in this
// API: written from how the downloader page uses it. The BitTorrent engine is not rebuilt: nothing
// is transferred and no peer or tracker is contacted, so speeds and peer counts stay 0. A manager
// moves through its states on Start, Pause and Stop, raising TorrentStateChanged; its first Start
// hashes what already lies on disk against the torrent's pieces, so data that is all there seeds.
// Resume data keeps which pieces are good, and a manager given it skips the hashing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using MonoTorrent.BEncoding;
using MonoTorrent.Client.Encryption;
using MonoTorrent.Common;
using MonoTorrent.Dht;

namespace MonoTorrent.Client.Encryption
{
    public enum EncryptionTypes
    {
        All
    }
}

namespace MonoTorrent.Client
{
    public class EngineSettings
    {
        private readonly string savePath;
        internal readonly int ListenPort;

        public EngineSettings(string savePath, int listenPort)
        {
            this.savePath = savePath;
            ListenPort = listenPort;
        }

        public string SavePath { get { return savePath; } }
        public int GlobalMaxConnections { get; set; }
        public int GlobalMaxDownloadSpeed { get; set; }
        public int GlobalMaxUploadSpeed { get; set; }
        public bool PreferEncryption { get; set; }
        public EncryptionTypes AllowedEncryption { get; set; }
    }

    public class TorrentSettings
    {
        internal readonly int UploadSlots;
        internal readonly int MaxConnections;
        internal readonly int MaxDownloadSpeed;
        internal readonly int MaxUploadSpeed;

        public TorrentSettings(int uploadSlots, int maxConnections, int maxDownloadSpeed, int maxUploadSpeed)
        {
            UploadSlots = uploadSlots;
            MaxConnections = maxConnections;
            MaxDownloadSpeed = maxDownloadSpeed;
            MaxUploadSpeed = maxUploadSpeed;
        }
    }

    public class CriticalExceptionEventArgs : EventArgs
    {
        private readonly Exception exception;

        internal CriticalExceptionEventArgs(Exception exception)
        {
            this.exception = exception;
        }

        public Exception Exception { get { return exception; } }
    }

    public class ClientEngine
    {
        private readonly EngineSettings settings;
        private readonly List<TorrentManager> managers = new List<TorrentManager>();
        private IPEndPoint listenEndpoint;
        private IDhtEngine dhtEngine;

        public ClientEngine(EngineSettings settings)
        {
            this.settings = settings;
            listenEndpoint = new IPEndPoint(IPAddress.Any, settings.ListenPort);
            dhtEngine = new DhtEngine(new Dht.Listeners.DhtListener(listenEndpoint));
        }

        public event EventHandler<CriticalExceptionEventArgs> CriticalException;

        public EngineSettings Settings { get { return settings; } }
        public IDhtEngine DhtEngine { get { return dhtEngine; } }
        public double TotalDownloadSpeed { get { return 0; } }
        public double TotalUploadSpeed { get { return 0; } }

        public void ChangeListenEndpoint(IPEndPoint endpoint)
        {
            listenEndpoint = endpoint;
        }

        public void RegisterDht(IDhtEngine engine)
        {
            dhtEngine = engine;
        }

        public void Register(TorrentManager manager)
        {
            if (!managers.Contains(manager))
                managers.Add(manager);
        }

        public void Unregister(TorrentManager manager)
        {
            managers.Remove(manager);
        }

        public bool Contains(TorrentManager manager)
        {
            return managers.Contains(manager);
        }

        public void StartAll()
        {
            foreach (TorrentManager manager in managers.ToArray())
                manager.Start();
        }

        public void PauseAll()
        {
            foreach (TorrentManager manager in managers.ToArray())
                manager.Pause();
        }

        public void Dispose()
        {
            foreach (TorrentManager manager in managers.ToArray())
                manager.Stop();
            managers.Clear();
        }
    }

    public class ConnectionMonitor
    {
        public int DownloadSpeed { get { return 0; } }
        public int UploadSpeed { get { return 0; } }
    }

    public class PeerManager
    {
        public int Seeds { get { return 0; } }
        public int Leechs { get { return 0; } }
        public int Available { get { return 0; } }
    }

    public class TorrentStateChangedEventArgs : EventArgs
    {
        private readonly TorrentState oldState;
        private readonly TorrentState newState;

        internal TorrentStateChangedEventArgs(TorrentState oldState, TorrentState newState)
        {
            this.oldState = oldState;
            this.newState = newState;
        }

        public TorrentState OldState { get { return oldState; } }
        public TorrentState NewState { get { return newState; } }
    }

    public class PieceHashedEventArgs : EventArgs
    {
        private readonly int pieceIndex;
        private readonly bool hashPassed;

        internal PieceHashedEventArgs(int pieceIndex, bool hashPassed)
        {
            this.pieceIndex = pieceIndex;
            this.hashPassed = hashPassed;
        }

        public int PieceIndex { get { return pieceIndex; } }
        public bool HashPassed { get { return hashPassed; } }
    }

    public class PeerConnectionEventArgs : EventArgs
    {
        private readonly TorrentManager manager;

        internal PeerConnectionEventArgs(TorrentManager manager)
        {
            this.manager = manager;
        }

        public TorrentManager TorrentManager { get { return manager; } }
    }

    public class PeersAddedEventArgs : EventArgs
    {
        private readonly TorrentManager manager;

        internal PeersAddedEventArgs(TorrentManager manager)
        {
            this.manager = manager;
        }

        public TorrentManager TorrentManager { get { return manager; } }
    }

    /// <summary>
    /// A torrent's resume data: its info hash and which of its pieces are good.
    /// </summary>
    public class FastResume
    {
        private readonly byte[] infoHash;
        private readonly byte[] bitField;

        public FastResume(BEncodedDictionary data)
        {
            infoHash = ((BEncodedString)data["infohash"]).Bytes;
            bitField = ((BEncodedString)data["bitfield"]).Bytes;
        }

        internal FastResume(InfoHash infoHash, BitField bitField)
        {
            this.infoHash = infoHash.Hash;
            this.bitField = bitField.ToBytes();
        }

        internal byte[] InfoHash { get { return infoHash; } }
        internal byte[] BitField { get { return bitField; } }

        public BEncodedDictionary Encode()
        {
            BEncodedDictionary data = new BEncodedDictionary();
            data.Add("infohash", new BEncodedString(infoHash));
            data.Add("bitfield", new BEncodedString(bitField));
            return data;
        }
    }

    public class TorrentManager
    {
        private readonly Torrent torrent;
        private readonly string savePath;
        private readonly TorrentSettings settings;
        private readonly ConnectionMonitor monitor = new ConnectionMonitor();
        private readonly PeerManager peers = new PeerManager();
        private readonly Tracker.TrackerManager trackerManager;
        private TorrentState state = TorrentState.Stopped;
        private bool hashChecked;

        public TorrentManager(Torrent torrent, string savePath, TorrentSettings settings)
        {
            this.torrent = torrent;
            this.savePath = savePath;
            this.settings = settings;
            trackerManager = new Tracker.TrackerManager(torrent);
        }

        public event EventHandler<PeersAddedEventArgs> PeersFound;
        public event EventHandler<PeerConnectionEventArgs> PeerConnected;
        public event EventHandler<PeerConnectionEventArgs> PeerDisconnected;
        public event EventHandler<PieceHashedEventArgs> PieceHashed;
        public event EventHandler<TorrentStateChangedEventArgs> TorrentStateChanged;

        public Torrent Torrent { get { return torrent; } }
        public string SavePath { get { return savePath; } }
        public TorrentState State { get { return state; } }
        public ConnectionMonitor Monitor { get { return monitor; } }
        public PeerManager Peers { get { return peers; } }
        public Tracker.TrackerManager TrackerManager { get { return trackerManager; } }

        /// <summary>
        /// The share of pieces that are good, as a percentage.
        /// </summary>
        public double Progress { get { return torrent.Bits.PercentComplete; } }
        public bool Complete { get { return torrent.Bits.AllTrue; } }

        public void Start()
        {
            if (state != TorrentState.Stopped && state != TorrentState.Paused)
                return;
            if (!hashChecked)
            {
                SetState(TorrentState.Hashing);
                HashPieces();
                hashChecked = true;
            }
            SetState(Complete ? TorrentState.Seeding : TorrentState.Downloading);
        }

        public void Pause()
        {
            if (state != TorrentState.Stopped)
                SetState(TorrentState.Paused);
        }

        public void Stop()
        {
            SetState(TorrentState.Stopped);
        }

        public void Dispose()
        {
        }

        public FastResume SaveFastResume()
        {
            return new FastResume(torrent.InfoHash, torrent.Bits);
        }

        public void LoadFastResume(FastResume data)
        {
            if (new InfoHash(data.InfoHash).Equals(torrent.InfoHash))
            {
                torrent.Bits.FromBytes(data.BitField);
                hashChecked = true;
            }
        }

        /// <summary>
        /// Managers of the same torrent are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            TorrentManager other = obj as TorrentManager;
            return other != null && other.torrent.InfoHash.Equals(torrent.InfoHash);
        }

        public override int GetHashCode()
        {
            return torrent.InfoHash.GetHashCode();
        }

        private void SetState(TorrentState newState)
        {
            TorrentState oldState = state;
            if (oldState == newState)
                return;
            state = newState;
            if (TorrentStateChanged != null)
                TorrentStateChanged(this, new TorrentStateChangedEventArgs(oldState, newState));
        }

        /// <summary>
        /// Reads the files in torrent order, a piece at a time, and marks each piece whose bytes are
        /// all on disk and match its hash. A multi-file torrent lies in a folder named after it.
        /// </summary>
        private void HashPieces()
        {
            string folder = torrent.MultiFile ? Path.Combine(savePath, torrent.Name) : savePath;
            byte[] buffer = new byte[torrent.PieceLength];
            int filled = 0;
            int piece = 0;
            bool present = true;
            using (SHA1 sha1 = SHA1.Create())
            {
                foreach (TorrentFile file in torrent.Files)
                {
                    string path = Path.Combine(folder, file.Path);
                    FileStream stream = File.Exists(path) && new FileInfo(path).Length == file.Length ? File.OpenRead(path) : null;
                    try
                    {
                        for (long left = file.Length; left > 0; )
                        {
                            int count = (int)Math.Min(left, buffer.Length - filled);
                            if (stream == null || ReadFully(stream, buffer, filled, count) < count)
                                present = false;
                            filled += count;
                            left -= count;
                            if (filled == buffer.Length)
                            {
                                CheckPiece(sha1, piece++, buffer, filled, present);
                                filled = 0;
                                present = true;
                            }
                        }
                    }
                    finally
                    {
                        if (stream != null)
                            stream.Close();
                    }
                }
                if (filled > 0)
                    CheckPiece(sha1, piece, buffer, filled, present);
            }
        }

        private void CheckPiece(SHA1 sha1, int piece, byte[] buffer, int count, bool present)
        {
            bool passed = present && piece < torrent.Pieces.Count && torrent.Pieces.IsValid(piece, sha1.ComputeHash(buffer, 0, count));
            if (piece < torrent.Bits.Bits.Length)
                torrent.Bits.Bits[piece] = passed;
            if (PieceHashed != null)
                PieceHashed(this, new PieceHashedEventArgs(piece, passed));
        }

        private static int ReadFully(Stream stream, byte[] buffer, int offset, int count)
        {
            int total = 0;
            int read;
            while (total < count && (read = stream.Read(buffer, offset + total, count - total)) > 0)
                total += read;
            return total;
        }
    }
}
