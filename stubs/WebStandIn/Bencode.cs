// Bencoding for the stand-in's .torrent files and tracker answers: strings, byte strings,
// integers, lists and dictionaries (keys written in sorted order).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace WebStandIn
{
    public static class Bencode
    {
        public static byte[] Encode(object value)
        {
            MemoryStream stream = new MemoryStream();
            Write(stream, value);
            return stream.ToArray();
        }

        private static void Write(MemoryStream stream, object value)
        {
            if (value is string)
                value = Encoding.UTF8.GetBytes((string)value);

            if (value is byte[])
            {
                byte[] bytes = (byte[])value;
                WriteText(stream, bytes.Length + ":");
                stream.Write(bytes, 0, bytes.Length);
            }
            else if (value is int || value is long)
            {
                WriteText(stream, "i" + value + "e");
            }
            else if (value is IDictionary<string, object>)
            {
                List<string> keys = new List<string>(((IDictionary<string, object>)value).Keys);
                keys.Sort(string.CompareOrdinal);
                WriteText(stream, "d");
                foreach (string key in keys)
                {
                    Write(stream, key);
                    Write(stream, ((IDictionary<string, object>)value)[key]);
                }
                WriteText(stream, "e");
            }
            else if (value is IList)
            {
                WriteText(stream, "l");
                foreach (object item in (IList)value)
                    Write(stream, item);
                WriteText(stream, "e");
            }
            else
            {
                throw new ArgumentException("Cannot bencode " + value);
            }
        }

        private static void WriteText(MemoryStream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
