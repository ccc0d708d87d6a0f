/*
 * Decodes a byte buffer, from an array or a Unity TextAsset, as UTF-8 lines and builds a
 * dictionary from "key = value" lines. Both methods advance the shared cursor mOffset.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;

public class ByteReader
{
    byte[] mBuffer;
    int mOffset = 0;
    public ByteReader(byte[] bytes){ mBuffer = bytes; }
    public ByteReader(TextAsset asset){ mBuffer = asset.bytes; }
    public bool canRead { get { return (mBuffer != null && mOffset < mBuffer.Length); } }
    static string ReadLine(byte[] buffer, int start, int count)
    {
        return Encoding.UTF8.GetString(buffer, start, count);
    }
    /// <summary>
    /// Skips every byte below 32, so blank lines vanish, then scans past the next '\n' or '\r'. At
    /// buffer end the extra ++end keeps the count right: "ab" gives end 3, count 3-0-1 = 2. Returns
    /// null once only control bytes remain.
    /// </summary>
    public string ReadLine()
    {
        int max = mBuffer.Length;
        while (mOffset < max && mBuffer[mOffset] < 32) ++mOffset;
        int end = mOffset;
        if (end < max)
        {
            for (;;)
            {
                if (end < max)
                {
                    int c = mBuffer[end++];
                    if (c == '\n' || c == '\r') break;
                }
                else
                {
                    ++end;
                    break;
                }
            }
            string line = ReadLine(mBuffer, mOffset, end - mOffset - 1);
            mOffset = end;
            return line;
        }
        mOffset = max;
        return null;
    }
    /// <summary>
    /// Splits each line at its first '='. Lines with an empty side, such as "k=", give one part and
    /// are skipped. Keys and values are trimmed, and a repeated key keeps its last value.
    /// </summary>
    public Dictionary<string, string> ReadDictionary()
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        char[] separator = new char[] { '=' };
        while (canRead)
        {
            string line = ReadLine();
            if (line == null) break;
            string[] split = line.Split(separator, 2, System.StringSplitOptions.RemoveEmptyEntries);
            if (split.Length == 2)
            {
                string key = split[0].Trim();
                string val = split[1].Trim();
                dict[key] = val;
            }
        }
        return dict;
    }
}
