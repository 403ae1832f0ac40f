/*
 * Holds shared static state for binary reading: a BinaryReader, byte buffers, a position counter
 * and a name table presized for 50 entries.
 */
using System.Collections.Generic;
using System.IO;

internal static class BinaryDataReader
{
    private static BinaryReader reader;
    private static byte[] buffer;
    private static short shortValue;
    private static int position;
    private static byte[] data;
    private static readonly Dictionary<int, string> names = new Dictionary<int, string>(50);
}
