/*
 * Decodes a UTF-8 slice of the shared Data array into a string and stores it in the given Cache
 * slot.
 */
using System.Text;

internal partial class StringTable
{
    internal static byte[] Data;
    internal static string[] Cache;

    private static string Decode(int index, int offset, int length)
    {
        string text = Encoding.UTF8.GetString(Data, offset, length);
        // Cache must be assigned and index within its bounds, or this assignment throws.
        Cache[index] = text;
        return text;
    }
}
