// Stand-in for MonoTorrent's bencoding (MonoTorrent.BEncoding), which no registry serves in this
// API: written from how the downloader page uses it. Strings, numbers, lists and dictionaries are
// read from and written to the bencoded form that .torrent and resume files use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MonoTorrent.Common;

namespace MonoTorrent.BEncoding
{
    public abstract class BEncodedValue
    {
        public static BEncodedValue Decode(byte[] data)
        {
            int position = 0;
            BEncodedValue value = Decode(data, ref position);
            if (position != data.Length)
                throw new TorrentException("Data continues after the bencoded value.");
            return value;
        }

        public byte[] Encode()
        {
            MemoryStream stream = new MemoryStream();
            Encode(stream);
            return stream.ToArray();
        }

        internal abstract void Encode(Stream stream);

        internal static BEncodedValue Decode(byte[] data, ref int position)
        {
            if (position >= data.Length)
                throw new TorrentException("The bencoded data ends too early.");
            switch ((char)data[position])
            {
                case 'i':
                    return new BEncodedNumber(long.Parse(ReadUntil(data, ref position, 'e')));
                case 'l':
                    BEncodedList list = new BEncodedList();
                    position++;
                    while (Peek(data, position) != 'e')
                        list.Items.Add(Decode(data, ref position));
                    position++;
                    return list;
                case 'd':
                    BEncodedDictionary dictionary = new BEncodedDictionary();
                    position++;
                    while (Peek(data, position) != 'e')
                    {
                        BEncodedString key = Decode(data, ref position) as BEncodedString;
                        if (key == null)
                            throw new TorrentException("A dictionary key is not a string.");
                        dictionary.Add(key, Decode(data, ref position));
                    }
                    position++;
                    return dictionary;
                default:
                    position--;
                    int length = int.Parse(ReadUntil(data, ref position, ':'));
                    if (length < 0 || position + length > data.Length)
                        throw new TorrentException("A bencoded string runs past the end of the data.");
                    byte[] bytes = new byte[length];
                    Array.Copy(data, position, bytes, 0, length);
                    position += length;
                    return new BEncodedString(bytes);
            }
        }

        private static char Peek(byte[] data, int position)
        {
            if (position >= data.Length)
                throw new TorrentException("The bencoded data ends too early.");
            return (char)data[position];
        }

        private static string ReadUntil(byte[] data, ref int position, char end)
        {
            int start = ++position;
            while (Peek(data, position) != end)
                position++;
            return Encoding.ASCII.GetString(data, start, position++ - start);
        }

        internal static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }

    public class BEncodedString : BEncodedValue, IComparable<BEncodedString>
    {
        internal readonly byte[] Bytes;

        internal BEncodedString(byte[] bytes)
        {
            Bytes = bytes;
        }

        public static implicit operator BEncodedString(string text)
        {
            return new BEncodedString(Encoding.UTF8.GetBytes(text));
        }

        internal string Text
        {
            get { return Encoding.UTF8.GetString(Bytes); }
        }

        internal override void Encode(Stream stream)
        {
            Write(stream, Bytes.Length + ":");
            stream.Write(Bytes, 0, Bytes.Length);
        }

        public int CompareTo(BEncodedString other)
        {
            for (int i = 0; i < Math.Min(Bytes.Length, other.Bytes.Length); i++)
                if (Bytes[i] != other.Bytes[i])
                    return Bytes[i].CompareTo(other.Bytes[i]);
            return Bytes.Length.CompareTo(other.Bytes.Length);
        }

        public override bool Equals(object obj)
        {
            BEncodedString other = obj as BEncodedString;
            return other != null && CompareTo(other) == 0;
        }

        public override int GetHashCode()
        {
            return Text.GetHashCode();
        }

        public override string ToString()
        {
            return Text;
        }
    }

    internal class BEncodedNumber : BEncodedValue
    {
        internal readonly long Number;

        internal BEncodedNumber(long number)
        {
            Number = number;
        }

        internal override void Encode(Stream stream)
        {
            Write(stream, "i" + Number + "e");
        }
    }

    internal class BEncodedList : BEncodedValue
    {
        internal readonly List<BEncodedValue> Items = new List<BEncodedValue>();

        internal override void Encode(Stream stream)
        {
            Write(stream, "l");
            foreach (BEncodedValue item in Items)
                item.Encode(stream);
            Write(stream, "e");
        }
    }

    /// <summary>
    /// Keys are kept in byte order, the order bencoding writes them in.
    /// </summary>
    public class BEncodedDictionary : BEncodedValue
    {
        private readonly SortedDictionary<BEncodedString, BEncodedValue> items = new SortedDictionary<BEncodedString, BEncodedValue>();

        public BEncodedValue this[BEncodedString key]
        {
            get { return items[key]; }
        }

        public void Add(BEncodedString key, BEncodedValue value)
        {
            items.Add(key, value);
        }

        public bool ContainsKey(BEncodedString key)
        {
            return items.ContainsKey(key);
        }

        internal BEncodedValue Get(string key)
        {
            BEncodedValue value;
            items.TryGetValue(key, out value);
            return value;
        }

        internal override void Encode(Stream stream)
        {
            Write(stream, "d");
            foreach (KeyValuePair<BEncodedString, BEncodedValue> item in items)
            {
                item.Key.Encode(stream);
                item.Value.Encode(stream);
            }
            Write(stream, "e");
        }
    }
}
