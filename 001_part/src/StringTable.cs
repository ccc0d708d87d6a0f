/*
 * Holds 138 strings packed back to back in one byte array that is scrambled in source. The static
 * constructor unscrambles the whole array once, and one getter per index hands the strings out.
 * Each getter passes a fixed cache slot, byte offset and byte length to DecodeString, which turns
 * that UTF-8 slice into a string and stores it. Later calls then return the stored instance
 * without touching the bytes again. Offsets chain: each string starts where the previous one ends,
 * from 0 up to 1559, the array's length. The unscrambling must finish before any slice is read,
 * and the static constructor guarantees that.
 */
using System.Text;
using System.Runtime.InteropServices;
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
internal partial class StringTable
{
    /// <summary>
    /// Holds scrambled bytes until the static constructor rewrites it in place. Afterwards it holds
    /// the plain UTF-8 text of all strings joined without separators, so the offset and length in
    /// each getter are the only boundaries. Because the field is writable, a change made to it
    /// after startup shows up only in strings whose cache slot is still empty.
    /// </summary>
    internal static byte[] EncodedBytes;
    /// <summary>
    /// One slot per getter, indexed by the getter's number, where null means the string has not
    /// been built yet. Slots fill on first use and are never cleared, so once a slot is set, later
    /// calls return whatever instance it holds instead of decoding again.
    /// </summary>
    internal static string[] DecodedCache;

    /// <summary>
    /// Runs once, before the first access to any static member of the class, so every getter sees
    /// the fully unscrambled array. Other threads touching the class meanwhile wait until it
    /// completes.
    /// </summary>
    static StringTable()
    {
        // Sized 138 to match indices 0 through 137 used by the getters; a slot index of 138 or
        // more would throw IndexOutOfRangeException.
        DecodedCache = new string[138];

        // 1559 bytes in rows of eight, with seven in the last row. The total must equal the end of
        // the last slice, 1550 + 9, or the final getter reads past the end.
        EncodedBytes = new byte[]
        {
             138,   131,   235,   197,   199,   204,   199,   141,
             228,   204,   210,   129,   232,   194,   220,   209,
             147,   233,   221,   219,   203,   214,   208,   217,
             146,   228,   209,   221,   218,   244,   213,   216,
             239,   249,   233,   169,   200,   238,   254,   206,
             227,   238,   229,   243,   231,   167,   202,   224,
             251,   233,   204,   240,   243,   250,   188,   206,
             241,   242,   252,   244,   210,   242,   224,   244,
             131,   135,   200,   165,   139,   153,   137,   129,
             194,   203,   146,   132,   203,   130,   156,   149,
             150,   148,   156,   156,   222,   158,   154,   137,
             151,   129,   208,   146,   158,   150,   154,   146,
             175,   226,   167,   185,   145,   139,   165,   187,
             171,   176,   169,   174,   168,   131,   161,   177,
             181,   181,   185,   173,   177,   173,   175,   180,
             168,   182,   180,   180,   162,   182,   189,   185,
              71,    94,    91,    64,    77,   124,    64,    68,
              70,    70,    82,    78,    72,   104,    66,    67,
             105,    87,    81,    93,    91,    77,   104,    85,
              71,    94,    82,    98,    90,    94,    80,    80,
             120,    71,   105,   107,   107,    99,   116,    79,
             119,   119,   116,   110,   104,    83,    97,   125,
             110,    93,   113,   124,   114,   123,    75,   116,
             102,   123,    72,    59,    80,   126,   113,   121,
              14,    47,     7,    29,    58,     6,     2,    20,
              66,    33,    21,    21,    18,     8,    10,    39,
              15,    15,    12,    22,    16,    43,    21,    19,
              11,    62,     9,    51,     3,     3,     0,    26,
              36,     9,    61,    61,    58,    32,    34,    15,
              43,    36,    96,     3,    51,    51,    48,    42,
              52,    25,    45,    45,    42,    48,    50,    31,
              59,    52,    19,    57,    51,    52,    63,    55,
             197,   211,   250,   200,   202,   198,   195,   141,
             224,   214,   212,   213,   201,   201,   246,   196,
             222,   210,   215,   251,   203,   203,   200,   210,
             220,   255,   209,   211,   211,   219,   224,   218,
             237,   236,   228,   236,   225,   225,   195,   235,
             228,   208,   236,   232,   226,   226,   246,   214,
             246,   242,   252,   252,   236,   242,   233,   238,
             251,   240,   195,   253,   255,   243,   241,   231,
             190,   131,   157,   132,   140,   156,   131,   152,
             140,   135,   179,   141,   143,   131,   129,   151,
             174,   147,   141,   148,   156,   189,   147,   133,
             165,   186,   190,   181,   185,   160,   167,   157,
             165,   188,   232,   158,   167,   161,   168,   162,
             181,   151,   168,   168,   181,   231,   173,   182,
             250,   186,   248,   169,   177,   175,   169,   173,
             242,   164,   185,   191,   178,   184,   163,   244,
             122,    68,    88,    92,    94,   120,    69,    67,
              70,    76,    87,   110,    86,    66,    74,     5,
             106,    84,    72,    76,    78,   120,    93,    80,
              87,   114,    67,    66,    83,    67,    71,    27,
             100,   110,   124,    97,   122,   123,   124,    55,
              45,    44,    71,    96,   107,    98,    69,   118,
             105,   126,   108,   106,    48,   113,   121,   105,
              80,   102,   105,    49,    81,    66,    93,    70,
               1,     2,     6,    89,    94,    94,     4,    25,
              22,    19,    19,    91,    73,    72,    23,    12,
              14,    30,    11,    87,    24,    30,    15,     9,
               1,     3,     2,    24,    24,    16,    90,    22,
              37,    38,   103,    43,    34,    46,    47,    38,
              43,    48,    40,    38,    39,    42,    33,    54,
             117,    50,    54,    42,    42,    62,    50,    41,
             125,    52,    37,    56,    37,    60,    61,    59,
             154,   155,   153,   249,   220,   202,   218,   227,
             199,   219,   212,   224,   134,   229,   203,   221,
             154,   204,   209,   205,   214,   214,   210,   157,
             211,   147,   227,   210,   196,   216,   216,   217,
             220,   226,   237,   254,   193,   228,   237,   244,
             221,   193,   245,   236,   246,   202,   229,   245,
             233,   239,   249,   235,   234,   222,   233,   249,
             251,   252,   246,   240,   242,   242,   221,   251,
             181,   167,   129,   142,   134,   155,   129,   140,
             146,   174,   129,   149,   148,   142,   156,   128,
             137,   152,   153,   137,   155,   143,   143,   132,
             145,   155,   153,   146,   134,   150,   134,   135,
             165,   191,   175,   168,   163,   170,   191,   227,
             161,   172,   173,   169,   178,   179,   180,   255,
             245,   244,   175,   174,   169,   241,   172,   174,
             171,   176,   184,   184,   181,   167,   181,   167,
              88,    68,    92,    78,    79,    66,    73,    94,
              12,    64,    79,    76,     9,    79,    80,    81,
              74,     1,    23,    22,    78,    76,    69,    94,
              90,    90,    83,    65,    87,    69,    70,    90,
             126,   108,   105,   100,   107,   124,    34,   110,
             109,   110,    47,    67,   103,   100,   111,    80,
             116,   114,   108,    96,    62,   111,   112,   124,
             107,   118,    98,    49,    96,   114,   102,   102,
               3,     4,     6,    73,    41,    29,    13,    29,
              10,    10,     3,    18,    92,    71,    68,    40,
              56,   113,   114,    42,    22,    30,    24,    18,
               5,     0,    74,    81,    63,    26,    21,    18,
              47,   107,    13,    47,    40,    42,    47,    57,
              49,   121,    96,    19,    35,    41,    32,    32,
              40,   123,    12,    60,    38,    43,    41,    47,
              55,    32,   106,   113,    16,    54,    39,    33,
             207,   216,   220,   239,   207,   220,   216,   254,
             203,   206,   208,   205,   195,   224,   203,   202,
             222,   249,   221,   216,   203,   203,   213,   219,
             199,   223,   246,   208,   216,   195,   213,   198,
             254,   226,   235,   205,   235,   236,   254,   232,
             227,   240,   229,   200,   232,   228,   246,   224,
             251,   232,   253,   207,   241,   243,   233,   240,
             247,   213,   192,   194,   194,   229,   253,   244,
             132,   140,   132,   140,   157,   185,   137,   159,
             150,   138,   131,   132,   149,   161,   180,   182,
             218,   188,   138,   152,   142,   151,   223,   209,
             209,   208,   192,   209,   144,   135,   135,   129,
             184,   162,   190,   189,   182,   160,   188,   146,
             145,   182,   162,   181,   180,   166,   167,   177,
             179,   180,   182,   137,   178,   190,   165,   158,
             189,   189,   164,   184,   184,   162,   177,   135,
              79,    88,    92,    72,    92,    91,   125,    88,
              75,    87,    77,    68,    72,    82,   123,    72,
              91,    82,    86,   126,    91,    75,   127,    82,
              95,    67,    95,    95,    83,    89,    64,    70,
              67,   101,    75,    97,   103,    99,   104,   127,
             103,   109,   101,   111,   103,   101,   104,    96,
             126,    93,    87,    75,    93,    90,    77,    72,
              83,    95,    89,    69,    79,    81,    91,    71,
              41,    46,    44,    73,    42,    42,    56,    44,
              43,    47,    64,    53,    41,    71,    44,    44,
              61,    51,    61,    42,    42,    57,    51,    47,
              49,    54,    52,    81,    50,    50,    32,    52,
               3,     7,   104,    29,     1,   111,     1,     8,
               6,    10,    21,    12,     0,     8,    22,     6,
              31,    31,   120,    29,    27,    11,    29,    20,
              30,   115,     4,    30,   118,    27,    27,     2,
             239,   248,   252,   249,   252,   224,   252,   254,
             235,   238,   225,   230,   227,   226,   226,   227,
             255,   248,   236,   234,   250,   246,   239,   252,
             240,   255,   245,   245,   223,   217,   192,   208,
             230,   197,   231,   253,   235,   181,   172,   249,
             247,   241,   238,   232,   232,   224,   164,   234,
             252,   253,   184,   234,   241,   249,   232,   189,
             228,   246,   247,   244,   226,   246,   224,   252,
             133,   133,   200,   193,   167,   129,   152,   136,
             142,   195,   150,   136,   130,   130,   139,   197,
             153,   154,   138,   157,   222,   155,   153,   137,
             151,   144,   132,   148,   146,   222,   186,   154,
             190,   174,   242,   233,   188,   170,   168,   184,
             161,   170,   174,   166,   230,   163,   182,   164,
             173,   251,   188,   176,   173,   171,   189,   179,
             177,   182,   240,   249,   165,   187,   187,   162,
              10,   108,    77,   111,    65,    93,    79,    72,
               2,    64,    65,    83,    66,     7,    64,    64,
              78,    94,    91,    77,    91,    91,    21,    78,
              91,    64,   126,    94,    66,    82,    14,    21,
             126,   126,   122,   103,   103,    97,   107,    45,
             109,   101,   102,    33,   117,   104,    98,   113,
              58,   109,   125,   126,   123,   107,   125,   105,
             123,   124,   126,    49,    62,    68,    93,    70,
              74,    29,     1,    13,    11,     0,    76,    14,
               3,    17,     4,    65,     2,     2,    16,     0,
              25,    15,    29,    29,    87,    24,    25,    27,
              29,     1,    19,    20,    67,    69,    68,    69,
             127,   126,   120,   121,   120,   126,   124,   125,
              12,    44,    52,    36,   124,   103,    48,    48,
              40,    53,    49,    55,    57,   127,    51,    59,
              52,   115,    35,    62,    48,    35,   116,    35,
             207,   204,   205,   221,   207,   219,   197,   194,
             204,   131,   136,   210,   202,   200,   211,   133,
             253,   222,   254,   214,   204,   220,   217,   157,
             209,   210,   194,   213,   150,   211,   209,   193,
             239,   232,   252,   236,   234,   166,   227,   253,
             221,   207,   229,   242,   245,   211,   236,   228,
             244,   165,   252,   240,   237,   254,   254,   241,
             247,   218,   253,   240,   241,   242,   209,   243,
             140,   142,   139,   157,   157,   199,   197,   211,
             135,   141,   129,   131,   138,   130,   173,   136,
             155,   156,   157,   188,   152,   153,   153,   158,
             134,   128,   216,   216,   134,   155,   149,   140,
             153,   186,   189,   168,   188,   164,   160,   162,
             163,   167,   141,   164,   168,   178,   135,   170,
             175,   181,   172,   189,   177,   168,   178,   142,
             166,   178,   162,   165,   133,   163,   187,   165,
             120,    78,    91,    76,    90,   124,    88,    66,
              82,    84,    65,    85,    69,    79,   103,    73,
              85,    88,    83,   120,   114,   126,   110,   112,
              19,    19,   113,   125,   119,   101,   121,    20,
              42,    74,    68,    72,    92,    66,    45,   108,
             110,    98,   114,   108,    66,   104,   106,    96,
              42,    33,    93,   119,   123,   114,   101,    77,
             115,   102,    99,   116,    69,   127,   123,   122,
              30,    59,     4,     8,    23,    10,    30,    56,
              18,    39,    15,    22,     8,    47,    11,    23,
              19,     1,    23,    23,    10,    30,    16,    46,
               2,    22,    21,    21,    76,    87,    36,    57,
              47,    45,    60,     8,     2,    42,    42,    57,
               3,    49,    50,    46,    49,    21,    45,    34,
              50,    47,    28,    14,    13,    21,    51,    36,
              33,    39,    57,    50,    61,    27,    49,    51,
             222,   225,   199,   208,   221,   219,   197,   206,
             201,   241,   201,   198,   206,   211,   233,   196,
             211,   213,   152,   145,   244,   236,   149
        };

        // Unscrambles in place by XORing each byte with its own index and with 170. The byte cast
        // keeps only the low 8 bits of the int result, so only i modulo 256 matters. Positions 0
        // and 256 both use mask 170 (256 ^ 170 = 426, whose low byte is 170), and position 1 uses
        // 1 ^ 170 = 171. XOR undoes itself, so a second pass would restore the scrambled bytes;
        // the loop must therefore run only here, exactly once.
        for (int i = 0; i < EncodedBytes.Length; ++i)
            EncodedBytes[i] = (byte)(EncodedBytes[i] ^
                i ^ 170);
    }

    /// <summary>
    /// Shared body of every getter: decodes length bytes starting at offset as UTF-8 and records
    /// the result in DecodedCache[index] before returning it. Correctness rests on each caller's
    /// constants matching the packed layout. A slice past the array end makes GetString throw
    /// ArgumentOutOfRangeException and leaves the slot null. length counts bytes, not characters,
    /// so a slice holding multi-byte sequences yields a shorter string. Nothing checks whether the
    /// slot was already filled, so a direct call overwrites it.
    /// </summary>
    private static string DecodeString(int index, int offset, int
        length)
    {
        // Encoding.UTF8 substitutes the replacement character for invalid sequences instead of
        // throwing, so a slice cut in the middle of a character gives altered text rather than an
        // error.
        string result = Encoding.UTF8.GetString(EncodedBytes,
            offset, length);
        // Stored before returning so the caller's null check finds the slot filled next time. With
        // no lock, two threads making the first call together can each decode and store, and the
        // later write replaces an equal string.
        DecodedCache[index] = result;
        return (result);
    }

    /// <summary>
    /// Pattern shared by all 138 getters: return the slot if it is non-null, otherwise decode and
    /// fill it. String 0 opens the array at offset 0 and spans 17 bytes, so the next slice starts
    /// at 17.
    /// </summary>
    public static string GetString0()
    {
        return (DecodedCache[0] ?? DecodeString(0, 0, 17));
    }

    /// <summary>
    /// Offset 17 is 0 + 17 from string 0. The first argument must equal the getter's own number, or
    /// this getter would fill and read another getter's slot.
    /// </summary>
    public static string GetString1()
    {
        return (DecodedCache[1] ?? DecodeString(1, 17,
            12));
    }

    public static string GetString2()
    {
        // 29 + 10 = 39, exactly where GetString3 begins, keeping the slices contiguous.
        return (DecodedCache[2] ?? DecodeString(2, 29,
            10));
    }

    public static string GetString3()
    {
        return (DecodedCache[3] ?? DecodeString(3, 39,
            11));
    }

    public static string GetString4()
    {
        return (DecodedCache[4] ?? DecodeString(4, 50,
            10));
    }

    /// <summary>
    /// A 38-byte slice from 60 to 98; GetString6 starts at 98.
    /// </summary>
    public static string GetString5()
    {
        return (DecodedCache[5] ?? DecodeString(5, 60,
            38));
    }

    public static string GetString6()
    {
        return (DecodedCache[6] ?? DecodeString(6, 98,
            11));
    }

    public static string GetString7()
    {
        return (DecodedCache[7] ?? DecodeString(7, 109,
            9));
    }

    /// <summary>
    /// Four bytes from 118, ending at 122 where GetString9 picks up.
    /// </summary>
    public static string GetString8()
    {
        return (DecodedCache[8] ?? DecodeString(8, 118,
            4));
    }

    public static string GetString9()
    {
        return (DecodedCache[9] ?? DecodeString(9, 122,
            6));
    }

    public static string GetString10()
    {
        return (DecodedCache[10] ?? DecodeString(10, 128,
            11));
    }

    /// <summary>
    /// 16 bytes from 139 to 155, the offset GetString12 uses.
    /// </summary>
    public static string GetString11()
    {
        return (DecodedCache[11] ?? DecodeString(11, 139,
            16));
    }

    public static string GetString12()
    {
        return (DecodedCache[12] ?? DecodeString(12, 155,
            11));
    }

    public static string GetString13()
    {
        return (DecodedCache[13] ?? DecodeString(13, 166,
            7));
    }

    public static string GetString14()
    {
        return (DecodedCache[14] ?? DecodeString(14, 173,
            14));
    }

    /// <summary>
    /// A single byte at 187, so GetString16 starts at 188. One byte always decodes to exactly one
    /// character, either ASCII or the replacement character.
    /// </summary>
    public static string GetString15()
    {
        return (DecodedCache[15] ?? DecodeString(15, 187,
            1));
    }

    public static string GetString16()
    {
        return (DecodedCache[16] ?? DecodeString(16, 188,
            5));
    }

    /// <summary>
    /// Three bytes, 193 to 196, where GetString18 begins.
    /// </summary>
    public static string GetString17()
    {
        return (DecodedCache[17] ?? DecodeString(17, 193,
            3));
    }

    public static string GetString18()
    {
        return (DecodedCache[18] ?? DecodeString(18, 196,
            11));
    }

    public static string GetString19()
    {
        return (DecodedCache[19] ?? DecodeString(19, 207,
            10));
    }

    /// <summary>
    /// 217 + 8 = 225, the start of GetString21.
    /// </summary>
    public static string GetString20()
    {
        return (DecodedCache[20] ?? DecodeString(20, 217,
            8));
    }

    public static string GetString21()
    {
        return (DecodedCache[21] ?? DecodeString(21, 225,
            6));
    }

    public static string GetString22()
    {
        return (DecodedCache[22] ?? DecodeString(22, 231,
            10));
    }

    public static string GetString23()
    {
        return (DecodedCache[23] ?? DecodeString(23, 241,
            9));
    }

    public static string GetString24()
    {
        return (DecodedCache[24] ?? DecodeString(24, 250,
            8));
    }

    /// <summary>
    /// Twelve bytes from 258 end at 270, GetString26's offset.
    /// </summary>
    public static string GetString25()
    {
        return (DecodedCache[25] ?? DecodeString(25, 258,
            12));
    }

    public static string GetString26()
    {
        return (DecodedCache[26] ?? DecodeString(26, 270,
            11));
    }

    public static string GetString27()
    {
        return (DecodedCache[27] ?? DecodeString(27, 281,
            5));
    }

    public static string GetString28()
    {
        return (DecodedCache[28] ?? DecodeString(28, 286,
            6));
    }

    public static string GetString29()
    {
        return (DecodedCache[29] ?? DecodeString(29, 292,
            11));
    }

    public static string GetString30()
    {
        return (DecodedCache[30] ?? DecodeString(30, 303,
            6));
    }

    /// <summary>
    /// Two equal 16-byte slices follow each other: 309 to 325 here, then 325 to 341 in GetString32.
    /// </summary>
    public static string GetString31()
    {
        return (DecodedCache[31] ?? DecodeString(31, 309,
            16));
    }

    public static string GetString32()
    {
        return (DecodedCache[32] ?? DecodeString(32, 325,
            16));
    }

    public static string GetString33()
    {
        return (DecodedCache[33] ?? DecodeString(33, 341,
            3));
    }

    public static string GetString34()
    {
        return (DecodedCache[34] ?? DecodeString(34, 344,
            6));
    }

    public static string GetString35()
    {
        return (DecodedCache[35] ?? DecodeString(35, 350,
            11));
    }

    /// <summary>
    /// 23 bytes from 361 reach 384, the offset of GetString37.
    /// </summary>
    public static string GetString36()
    {
        return (DecodedCache[36] ?? DecodeString(36, 361,
            23));
    }

    public static string GetString37()
    {
        return (DecodedCache[37] ?? DecodeString(37, 384,
            11));
    }

    public static string GetString38()
    {
        return (DecodedCache[38] ?? DecodeString(38, 395,
            10));
    }

    public static string GetString39()
    {
        return (DecodedCache[39] ?? DecodeString(39, 405,
            14));
    }

    /// <summary>
    /// 419 + 21 = 440, where GetString41 starts.
    /// </summary>
    public static string GetString40()
    {
        return (DecodedCache[40] ?? DecodeString(40, 419,
            21));
    }

    public static string GetString41()
    {
        return (DecodedCache[41] ?? DecodeString(41, 440,
            14));
    }

    /// <summary>
    /// 61 bytes from 454 to 515. Positions are absolute, so changing this length would mean
    /// shifting the array contents and the offset of every later getter.
    /// </summary>
    public static string GetString42()
    {
        return (DecodedCache[42] ?? DecodeString(42, 454,
            61));
    }

    /// <summary>
    /// GetString43 and GetString44 take four bytes each, 515 to 519 and 519 to 523.
    /// </summary>
    public static string GetString43()
    {
        return (DecodedCache[43] ?? DecodeString(43, 515,
            4));
    }

    public static string GetString44()
    {
        return (DecodedCache[44] ?? DecodeString(44, 519,
            4));
    }

    /// <summary>
    /// 25 bytes, 523 to 548, where GetString46 begins.
    /// </summary>
    public static string GetString45()
    {
        return (DecodedCache[45] ?? DecodeString(45, 523,
            25));
    }

    public static string GetString46()
    {
        return (DecodedCache[46] ?? DecodeString(46, 548,
            4));
    }

    public static string GetString47()
    {
        return (DecodedCache[47] ?? DecodeString(47, 552,
            8));
    }

    public static string GetString48()
    {
        return (DecodedCache[48] ?? DecodeString(48, 560,
            10));
    }

    public static string GetString49()
    {
        return (DecodedCache[49] ?? DecodeString(49, 570,
            6));
    }

    /// <summary>
    /// 576 + 15 = 591, the start of GetString51.
    /// </summary>
    public static string GetString50()
    {
        return (DecodedCache[50] ?? DecodeString(50, 576,
            15));
    }

    public static string GetString51()
    {
        return (DecodedCache[51] ?? DecodeString(51, 591,
            6));
    }

    public static string GetString52()
    {
        return (DecodedCache[52] ?? DecodeString(52, 597,
            22));
    }

    /// <summary>
    /// 34 bytes from 619 to 653, then GetString54 takes 30 more up to 683.
    /// </summary>
    public static string GetString53()
    {
        return (DecodedCache[53] ?? DecodeString(53, 619,
            34));
    }

    public static string GetString54()
    {
        return (DecodedCache[54] ?? DecodeString(54, 653,
            30));
    }

    public static string GetString55()
    {
        return (DecodedCache[55] ?? DecodeString(55, 683,
            4));
    }

    public static string GetString56()
    {
        return (DecodedCache[56] ?? DecodeString(56, 687,
            21));
    }

    public static string GetString57()
    {
        return (DecodedCache[57] ?? DecodeString(57, 708,
            10));
    }

    /// <summary>
    /// One byte at 718; GetString59 spans 719 to 722, and GetString60 takes the single byte at 722.
    /// </summary>
    public static string GetString58()
    {
        return (DecodedCache[58] ?? DecodeString(58, 718,
            1));
    }

    public static string GetString59()
    {
        return (DecodedCache[59] ?? DecodeString(59, 719,
            3));
    }

    public static string GetString60()
    {
        return (DecodedCache[60] ?? DecodeString(60, 722,
            1));
    }

    public static string GetString61()
    {
        return (DecodedCache[61] ?? DecodeString(61, 723,
            9));
    }

    public static string GetString62()
    {
        return (DecodedCache[62] ?? DecodeString(62, 732,
            15));
    }

    /// <summary>
    /// 17 bytes from 747 end at 764, GetString64's offset.
    /// </summary>
    public static string GetString63()
    {
        return (DecodedCache[63] ?? DecodeString(63, 747,
            17));
    }

    public static string GetString64()
    {
        return (DecodedCache[64] ?? DecodeString(64, 764,
            7));
    }

    /// <summary>
    /// 771 + 4 = 775, where GetString66 starts.
    /// </summary>
    public static string GetString65()
    {
        return (DecodedCache[65] ?? DecodeString(65, 771,
            4));
    }

    public static string GetString66()
    {
        return (DecodedCache[66] ?? DecodeString(66, 775,
            6));
    }

    public static string GetString67()
    {
        return (DecodedCache[67] ?? DecodeString(67, 781,
            4));
    }

    public static string GetString68()
    {
        return (DecodedCache[68] ?? DecodeString(68, 785,
            9));
    }

    public static string GetString69()
    {
        return (DecodedCache[69] ?? DecodeString(69, 794,
            9));
    }

    /// <summary>
    /// Two 8-byte slices in a row: 803 to 811 here and 811 to 819 in GetString71.
    /// </summary>
    public static string GetString70()
    {
        return (DecodedCache[70] ?? DecodeString(70, 803,
            8));
    }

    public static string GetString71()
    {
        return (DecodedCache[71] ?? DecodeString(71, 811,
            8));
    }

    public static string GetString72()
    {
        return (DecodedCache[72] ?? DecodeString(72, 819,
            6));
    }

    /// <summary>
    /// Three bytes, 825 to 828, where GetString74 begins.
    /// </summary>
    public static string GetString73()
    {
        return (DecodedCache[73] ?? DecodeString(73, 825,
            3));
    }

    public static string GetString74()
    {
        return (DecodedCache[74] ?? DecodeString(74, 828,
            9));
    }

    public static string GetString75()
    {
        return (DecodedCache[75] ?? DecodeString(75, 837,
            8));
    }

    public static string GetString76()
    {
        return (DecodedCache[76] ?? DecodeString(76, 845,
            9));
    }

    public static string GetString77()
    {
        return (DecodedCache[77] ?? DecodeString(77, 854,
            9));
    }

    /// <summary>
    /// GetString78 and GetString79 each take three bytes: 863 to 866 and 866 to 869.
    /// </summary>
    public static string GetString78()
    {
        return (DecodedCache[78] ?? DecodeString(78, 863,
            3));
    }

    public static string GetString79()
    {
        return (DecodedCache[79] ?? DecodeString(79, 866,
            3));
    }

    /// <summary>
    /// 14 bytes from 869 to 883, the offset GetString81 uses.
    /// </summary>
    public static string GetString80()
    {
        return (DecodedCache[80] ?? DecodeString(80, 869,
            14));
    }

    public static string GetString81()
    {
        return (DecodedCache[81] ?? DecodeString(81, 883,
            4));
    }

    public static string GetString82()
    {
        return (DecodedCache[82] ?? DecodeString(82, 887,
            8));
    }

    public static string GetString83()
    {
        return (DecodedCache[83] ?? DecodeString(83, 895,
            7));
    }

    public static string GetString84()
    {
        return (DecodedCache[84] ?? DecodeString(84, 902,
            4));
    }

    public static string GetString85()
    {
        return (DecodedCache[85] ?? DecodeString(85, 906,
            9));
    }

    /// <summary>
    /// 915 + 23 = 938, the start of GetString87.
    /// </summary>
    public static string GetString86()
    {
        return (DecodedCache[86] ?? DecodeString(86, 915,
            23));
    }

    public static string GetString87()
    {
        return (DecodedCache[87] ?? DecodeString(87, 938,
            7));
    }

    public static string GetString88()
    {
        return (DecodedCache[88] ?? DecodeString(88, 945,
            12));
    }

    /// <summary>
    /// 24 bytes from 957 to 981; GetString90 and GetString91 then take 23 bytes each, ending at
    /// 1027.
    /// </summary>
    public static string GetString89()
    {
        return (DecodedCache[89] ?? DecodeString(89, 957,
            24));
    }

    public static string GetString90()
    {
        return (DecodedCache[90] ?? DecodeString(90, 981,
            23));
    }

    public static string GetString91()
    {
        return (DecodedCache[91] ?? DecodeString(91, 1004,
            23));
    }

    public static string GetString92()
    {
        return (DecodedCache[92] ?? DecodeString(92, 1027,
            5));
    }

    public static string GetString93()
    {
        return (DecodedCache[93] ?? DecodeString(93, 1032,
            20));
    }

    public static string GetString94()
    {
        return (DecodedCache[94] ?? DecodeString(94, 1052,
            5));
    }

    /// <summary>
    /// 61 bytes, 1057 to 1118, followed by GetString96's 57 bytes up to 1175.
    /// </summary>
    public static string GetString95()
    {
        return (DecodedCache[95] ?? DecodeString(95, 1057,
            61));
    }

    public static string GetString96()
    {
        return (DecodedCache[96] ?? DecodeString(96, 1118,
            57));
    }

    public static string GetString97()
    {
        return (DecodedCache[97] ?? DecodeString(97, 1175,
            3));
    }

    /// <summary>
    /// 59 bytes from 1178 end at 1237; GetString99's 7 bytes then reach 1244.
    /// </summary>
    public static string GetString98()
    {
        return (DecodedCache[98] ?? DecodeString(98, 1178,
            59));
    }

    public static string GetString99()
    {
        return (DecodedCache[99] ?? DecodeString(99, 1237,
            7));
    }

    /// <summary>
    /// GetString100 through GetString102 take four bytes each, covering 1244 to 1256.
    /// </summary>
    public static string GetString100()
    {
        return (DecodedCache[100] ?? DecodeString(100,
            1244, 4));
    }

    public static string GetString101()
    {
        return (DecodedCache[101] ?? DecodeString(101,
            1248, 4));
    }

    public static string GetString102()
    {
        return (DecodedCache[102] ?? DecodeString(102,
            1252, 4));
    }

    /// <summary>
    /// At 62 bytes, 1256 to 1318, this is the longest slice in the table.
    /// </summary>
    public static string GetString103()
    {
        return (DecodedCache[103] ?? DecodeString(103,
            1256, 62));
    }

    public static string GetString104()
    {
        return (DecodedCache[104] ?? DecodeString(104,
            1318, 11));
    }

    /// <summary>
    /// 22 bytes from 1329 to 1351; GetString106 continues with 21 bytes up to 1372.
    /// </summary>
    public static string GetString105()
    {
        return (DecodedCache[105] ?? DecodeString(105,
            1329, 22));
    }

    public static string GetString106()
    {
        return (DecodedCache[106] ?? DecodeString(106,
            1351, 21));
    }

    public static string GetString107()
    {
        return (DecodedCache[107] ?? DecodeString(107,
            1372, 10));
    }

    public static string GetString108()
    {
        return (DecodedCache[108] ?? DecodeString(108,
            1382, 8));
    }

    public static string GetString109()
    {
        return (DecodedCache[109] ?? DecodeString(109,
            1390, 9));
    }

    /// <summary>
    /// 1399 + 5 = 1404, the start of GetString111.
    /// </summary>
    public static string GetString110()
    {
        return (DecodedCache[110] ?? DecodeString(110,
            1399, 5));
    }

    public static string GetString111()
    {
        return (DecodedCache[111] ?? DecodeString(111,
            1404, 4));
    }

    public static string GetString112()
    {
        return (DecodedCache[112] ?? DecodeString(112,
            1408, 5));
    }

    public static string GetString113()
    {
        return (DecodedCache[113] ?? DecodeString(113,
            1413, 9));
    }

    public static string GetString114()
    {
        return (DecodedCache[114] ?? DecodeString(114,
            1422, 5));
    }

    /// <summary>
    /// 20 bytes from 1427 end at 1447, where GetString116 begins.
    /// </summary>
    public static string GetString115()
    {
        return (DecodedCache[115] ?? DecodeString(115,
            1427, 20));
    }

    public static string GetString116()
    {
        return (DecodedCache[116] ?? DecodeString(116,
            1447, 9));
    }

    /// <summary>
    /// GetString117 and GetString118 each take one byte: 1456, then 1457.
    /// </summary>
    public static string GetString117()
    {
        return (DecodedCache[117] ?? DecodeString(117,
            1456, 1));
    }

    public static string GetString118()
    {
        return (DecodedCache[118] ?? DecodeString(118,
            1457, 1));
    }

    public static string GetString119()
    {
        return (DecodedCache[119] ?? DecodeString(119,
            1458, 5));
    }

    /// <summary>
    /// Five bytes, 1463 to 1468, the offset of GetString121.
    /// </summary>
    public static string GetString120()
    {
        return (DecodedCache[120] ?? DecodeString(120,
            1463, 5));
    }

    public static string GetString121()
    {
        return (DecodedCache[121] ?? DecodeString(121,
            1468, 5));
    }

    public static string GetString122()
    {
        return (DecodedCache[122] ?? DecodeString(122,
            1473, 6));
    }

    /// <summary>
    /// Two bytes from 1479 to 1481, where GetString124 starts.
    /// </summary>
    public static string GetString123()
    {
        return (DecodedCache[123] ?? DecodeString(123,
            1479, 2));
    }

    public static string GetString124()
    {
        return (DecodedCache[124] ?? DecodeString(124,
            1481, 4));
    }

    public static string GetString125()
    {
        return (DecodedCache[125] ?? DecodeString(125,
            1485, 10));
    }

    public static string GetString126()
    {
        return (DecodedCache[126] ?? DecodeString(126,
            1495, 7));
    }

    /// <summary>
    /// Single byte at 1502; GetString128 follows at 1503.
    /// </summary>
    public static string GetString127()
    {
        return (DecodedCache[127] ?? DecodeString(127,
            1502, 1));
    }

    public static string GetString128()
    {
        return (DecodedCache[128] ?? DecodeString(128,
            1503, 4));
    }

    /// <summary>
    /// Single byte at 1507, so GetString130 begins at 1508.
    /// </summary>
    public static string GetString129()
    {
        return (DecodedCache[129] ?? DecodeString(129,
            1507, 1));
    }

    public static string GetString130()
    {
        return (DecodedCache[130] ?? DecodeString(130,
            1508, 9));
    }

    public static string GetString131()
    {
        return (DecodedCache[131] ?? DecodeString(131,
            1517, 5));
    }

    /// <summary>
    /// GetString132 through GetString134 take one byte each, at 1522, 1523 and 1524.
    /// </summary>
    public static string GetString132()
    {
        return (DecodedCache[132] ?? DecodeString(132,
            1522, 1));
    }

    public static string GetString133()
    {
        return (DecodedCache[133] ?? DecodeString(133,
            1523, 1));
    }

    public static string GetString134()
    {
        return (DecodedCache[134] ?? DecodeString(134,
            1524, 1));
    }

    /// <summary>
    /// 1525 + 12 = 1537, then GetString136 adds 13 bytes to reach 1550.
    /// </summary>
    public static string GetString135()
    {
        return (DecodedCache[135] ?? DecodeString(135,
            1525, 12));
    }

    public static string GetString136()
    {
        return (DecodedCache[136] ?? DecodeString(136,
            1537, 13));
    }

    /// <summary>
    /// Last slice: 1550 + 9 = 1559, the array's full length, so no trailing bytes are left unused
    /// and none are missing.
    /// </summary>
    public static string GetString137()
    {
        return (DecodedCache[137] ?? DecodeString(137,
            1550, 9));
    }
}
