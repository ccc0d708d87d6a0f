/*
 * Hands out a fixed table of strings to the rest of the assembly, building each one on demand from
 * a byte range of a shared UTF-8 block and keeping it for reuse. Each public accessor pairs one
 * cache slot in km with a hard-coded offset and length into kl. It checks its slot first, and only
 * on a miss calls kn, which decodes that byte range and writes the result back into the same slot.
 * The static constructor sizes both arrays before any member can run, so callers need no setup
 * call of their own. Slots are never cleared, so after the first successful call each accessor
 * returns the stored string without reading kl again.
 */
using System.Text;
internal partial class jg
{
	/// <summary>
	/// Shared source bytes for every accessor, each reading the half-open range from offset to
	/// offset plus length. Encoding.UTF8.GetString throws ArgumentOutOfRangeException when a range
	/// runs past the end of the array, so every hard-coded span has to fit inside its length. The
	/// field is internal and not readonly, so other code in the assembly can write to it. Slots
	/// already filled in km keep whatever text was decoded first.
	/// </summary>
	internal static byte[] kl;

	/// <summary>
	/// Cache of decoded strings, one slot per accessor, with indices 0 through 942. It must be
	/// allocated with at least 943 slots before first use, or the lookup in an accessor throws. A
	/// null slot means not decoded yet. A non-null slot is returned as is and never decoded again.
	/// </summary>
	internal static string[] km;

	/// <summary>
	/// The byte block is not shipped, so it is a blank block of zero bytes as long as the known spans
	/// need (the last one ends at 16809), and the cache has a slot for every accessor, 0 through 942.
	/// </summary>
	static jg()
	{
		// The runtime runs this static constructor before the first access to any static member of
		// jg, so no accessor can see km or kl as null. The slot count is the highest slot index,
		// 942, plus one.
		km = new string[943];
		// The block is created at this fixed size, and each span below is checked against it only
		// when decoding runs. For example, the zero-length reads at offset 6911 are in range
		// because 6911 is not more than 16809.
		kl = new byte[16809];
	}

	/// <summary>
	/// Decodes length bytes of kl, starting at offset, as UTF-8 and stores the text in km at index.
	/// It does no bounds checks of its own. A bad offset or length surfaces as an exception from
	/// GetString, and a bad index surfaces as IndexOutOfRangeException from the store. When that
	/// happens nothing is cached, so the next call tries again. No lock is taken, so two threads
	/// that miss the same slot together may both decode it, and the later write is the one that
	/// stays.
	/// </summary>
	private static string kn(int index, int offset, int length)
	{
		// Length counts bytes, not characters, so a span holding multi-byte UTF-8 sequences gives
		// a string shorter than its length. Encoding.UTF8 replaces invalid sequences with U+FFFD
		// instead of throwing. A length of 0 gives an empty string, never null.
		string @string = Encoding.UTF8.GetString(kl, offset, length);
		// The assignment expression evaluates to the value just stored, so the caller receives
		// exactly the instance that later hits on this slot will return.
		return km[index] = @string;
	}

	public static string A()
	{
		// On the first call km[0] is null, so the null-coalescing operator calls kn(0, 0, 10),
		// which decodes bytes 0 through 9 and fills slot 0. On every later call km[0] is non-null
		// and is returned with no decoding.
		return km[0] ?? kn(0, 0, 10);
	}

	public static string a()
	{
		// Spans run back to back: this one starts at 10, which is the previous offset 0 plus its
		// length 10, and it covers bytes 10 to 15. The next accessor therefore starts at 16.
		return km[1] ?? kn(1, 10, 6);
	}

	public static string B()
	{
		// Slots follow the accessors in order, upper-case before lower-case for each letter: A is
		// 0, a is 1, B is 2, b is 3, and so on. Renaming an accessor changes nothing, but
		// reordering its slot or span would make it return a different cached string.
		return km[2] ?? kn(2, 16, 11);
	}

	public static string b()
	{
		// Bytes 27 to 32, since 16 plus 11 is 27. Each accessor owns its slot and writes to no
		// other, so filling one slot never affects another.
		return km[3] ?? kn(3, 27, 6);
	}

	public static string C()
	{
		return km[4] ?? kn(4, 33, 7);
	}

	public static string c()
	{
		return km[5] ?? kn(5, 40, 7);
	}

	public static string D()
	{
		return km[6] ?? kn(6, 47, 8);
	}

	public static string d()
	{
		return km[7] ?? kn(7, 55, 10);
	}

	public static string E()
	{
		return km[8] ?? kn(8, 65, 9);
	}

	public static string e()
	{
		return km[9] ?? kn(9, 74, 17);
	}

	public static string F()
	{
		return km[10] ?? kn(10, 91, 14);
	}

	public static string f()
	{
		return km[11] ?? kn(11, 105, 15);
	}

	public static string G()
	{
		return km[12] ?? kn(12, 120, 18);
	}

	public static string g()
	{
		return km[13] ?? kn(13, 138, 13);
	}

	public static string H()
	{
		return km[14] ?? kn(14, 151, 14);
	}

	public static string h()
	{
		return km[15] ?? kn(15, 165, 14);
	}

	public static string I()
	{
		// Spans differ in length, so offsets cannot be worked out from slot numbers. They only
		// chain: 179 is the previous 165 plus 14, and 179 plus 17 gives the next offset, 196.
		return km[16] ?? kn(16, 179, 17);
	}

	public static string i()
	{
		return km[17] ?? kn(17, 196, 18);
	}

	public static string J()
	{
		return km[18] ?? kn(18, 214, 17);
	}

	public static string j()
	{
		return km[19] ?? kn(19, 231, 27);
	}

	public static string K()
	{
		return km[20] ?? kn(20, 258, 10);
	}

	public static string k()
	{
		return km[21] ?? kn(21, 268, 17);
	}

	public static string L()
	{
		return km[22] ?? kn(22, 285, 23);
	}

	public static string l()
	{
		return km[23] ?? kn(23, 308, 14);
	}

	public static string M()
	{
		return km[24] ?? kn(24, 322, 24);
	}

	public static string m()
	{
		return km[25] ?? kn(25, 346, 14);
	}

	public static string N()
	{
		return km[26] ?? kn(26, 360, 14);
	}

	public static string n()
	{
		return km[27] ?? kn(27, 374, 26);
	}

	public static string O()
	{
		return km[28] ?? kn(28, 400, 17);
	}

	public static string o()
	{
		return km[29] ?? kn(29, 417, 28);
	}

	public static string P()
	{
		return km[30] ?? kn(30, 445, 12);
	}

	public static string p()
	{
		return km[31] ?? kn(31, 457, 23);
	}

	public static string Q()
	{
		return km[32] ?? kn(32, 480, 11);
	}

	public static string q()
	{
		return km[33] ?? kn(33, 491, 16);
	}

	public static string R()
	{
		return km[34] ?? kn(34, 507, 27);
	}

	public static string r()
	{
		return km[35] ?? kn(35, 534, 8);
	}

	public static string S()
	{
		return km[36] ?? kn(36, 542, 6);
	}

	public static string s()
	{
		return km[37] ?? kn(37, 548, 24);
	}

	public static string T()
	{
		return km[38] ?? kn(38, 572, 16);
	}

	public static string t()
	{
		return km[39] ?? kn(39, 588, 16);
	}

	public static string U()
	{
		return km[40] ?? kn(40, 604, 9);
	}

	public static string u()
	{
		return km[41] ?? kn(41, 613, 21);
	}

	public static string V()
	{
		return km[42] ?? kn(42, 634, 9);
	}

	public static string v()
	{
		return km[43] ?? kn(43, 643, 9);
	}

	public static string W()
	{
		return km[44] ?? kn(44, 652, 10);
	}

	public static string w()
	{
		return km[45] ?? kn(45, 662, 19);
	}

	public static string X()
	{
		return km[46] ?? kn(46, 681, 7);
	}

	public static string x()
	{
		return km[47] ?? kn(47, 688, 4);
	}

	public static string Y()
	{
		return km[48] ?? kn(48, 692, 8);
	}

	public static string y()
	{
		return km[49] ?? kn(49, 700, 5);
	}

	public static string Z()
	{
		return km[50] ?? kn(50, 705, 9);
	}

	public static string z()
	{
		return km[51] ?? kn(51, 714, 6);
	}

	public static string aA()
	{
		// After the single letters, slot numbering goes on with two-letter names in the same
		// upper-then-lower pattern. aA takes slot 52, right after z at 51, and its bytes start at
		// 714 plus 6, which is 720.
		return km[52] ?? kn(52, 720, 6);
	}

	public static string aa()
	{
		return km[53] ?? kn(53, 726, 11);
	}

	public static string aB()
	{
		return km[54] ?? kn(54, 737, 6);
	}

	public static string ab()
	{
		// One of the longer spans, covering bytes 743 to 780. The next accessor starts at 743 plus
		// 38, which is 781.
		return km[55] ?? kn(55, 743, 38);
	}

	public static string aC()
	{
		return km[56] ?? kn(56, 781, 36);
	}

	public static string ac()
	{
		return km[57] ?? kn(57, 817, 10);
	}

	public static string aD()
	{
		return km[58] ?? kn(58, 827, 30);
	}

	public static string ad()
	{
		return km[59] ?? kn(59, 857, 30);
	}

	public static string aE()
	{
		return km[60] ?? kn(60, 887, 9);
	}

	public static string ae()
	{
		return km[61] ?? kn(61, 896, 11);
	}

	public static string aF()
	{
		// A one-byte span at 907. A single byte decodes to one character, or to U+FFFD when that
		// byte cannot stand alone in UTF-8. The next span starts at 908.
		return km[62] ?? kn(62, 907, 1);
	}

	public static string af()
	{
		return km[63] ?? kn(63, 908, 4);
	}

	public static string aG()
	{
		return km[64] ?? kn(64, 912, 5);
	}

	public static string ag()
	{
		return km[65] ?? kn(65, 917, 29);
	}

	public static string aH()
	{
		// Several one-byte spans follow one another here, at 946, 947 and, two slots on, 966. Each
		// is still cached in its own slot, so these one-character results are decoded only once
		// each.
		return km[66] ?? kn(66, 946, 1);
	}

	public static string ah()
	{
		return km[67] ?? kn(67, 947, 1);
	}

	public static string aI()
	{
		return km[68] ?? kn(68, 948, 4);
	}

	public static string ai()
	{
		return km[69] ?? kn(69, 952, 14);
	}

	public static string aJ()
	{
		return km[70] ?? kn(70, 966, 1);
	}

	public static string aj()
	{
		return km[71] ?? kn(71, 967, 9);
	}

	public static string aK()
	{
		return km[72] ?? kn(72, 976, 10);
	}

	public static string ak()
	{
		return km[73] ?? kn(73, 986, 1);
	}

	public static string aL()
	{
		return km[74] ?? kn(74, 987, 3);
	}

	public static string al()
	{
		return km[75] ?? kn(75, 990, 9);
	}

	public static string aM()
	{
		return km[76] ?? kn(76, 999, 13);
	}

	public static string am()
	{
		return km[77] ?? kn(77, 1012, 41);
	}

	public static string aN()
	{
		return km[78] ?? kn(78, 1053, 31);
	}

	public static string an()
	{
		return km[79] ?? kn(79, 1084, 29);
	}

	public static string aO()
	{
		return km[80] ?? kn(80, 1113, 23);
	}

	public static string ao()
	{
		return km[81] ?? kn(81, 1136, 27);
	}

	public static string aP()
	{
		return km[82] ?? kn(82, 1163, 50);
	}

	public static string ap()
	{
		return km[83] ?? kn(83, 1213, 54);
	}

	public static string aQ()
	{
		return km[84] ?? kn(84, 1267, 26);
	}

	public static string aq()
	{
		return km[85] ?? kn(85, 1293, 20);
	}

	public static string aR()
	{
		return km[86] ?? kn(86, 1313, 52);
	}

	public static string ar()
	{
		return km[87] ?? kn(87, 1365, 8);
	}

	public static string aS()
	{
		return km[88] ?? kn(88, 1373, 8);
	}

	public static string @as()
	{
		// The name is a C# keyword, so it is written with the verbatim prefix; callers use
		// jg.@as(). It covers bytes 1381 to 1441, since 1381 plus 61 is 1442.
		return km[89] ?? kn(89, 1381, 61);
	}

	public static string aT()
	{
		return km[90] ?? kn(90, 1442, 11);
	}

	public static string at()
	{
		return km[91] ?? kn(91, 1453, 27);
	}

	public static string aU()
	{
		return km[92] ?? kn(92, 1480, 4);
	}

	public static string au()
	{
		return km[93] ?? kn(93, 1484, 5);
	}

	public static string aV()
	{
		return km[94] ?? kn(94, 1489, 3);
	}

	public static string av()
	{
		return km[95] ?? kn(95, 1492, 5);
	}

	public static string aW()
	{
		return km[96] ?? kn(96, 1497, 4);
	}

	public static string aw()
	{
		return km[97] ?? kn(97, 1501, 6);
	}

	public static string aX()
	{
		return km[98] ?? kn(98, 1507, 4);
	}

	public static string ax()
	{
		return km[99] ?? kn(99, 1511, 7);
	}

	public static string aY()
	{
		return km[100] ?? kn(100, 1518, 19);
	}

	public static string ay()
	{
		return km[101] ?? kn(101, 1537, 39);
	}

	public static string aZ()
	{
		return km[102] ?? kn(102, 1576, 10);
	}

	public static string az()
	{
		return km[103] ?? kn(103, 1586, 36);
	}

	public static string BA()
	{
		// The first accessor with a three-letter name, taking slot 104 right after az at 103. Its
		// 48 bytes start at 1586 plus 36, which is 1622.
		return km[104] ?? kn(104, 1622, 48);
	}

	public static string Ba()
	{
		return km[105] ?? kn(105, 1670, 7);
	}

	public static string BB()
	{
		return km[106] ?? kn(106, 1677, 7);
	}

	public static string Bb()
	{
		return km[107] ?? kn(107, 1684, 7);
	}

	public static string BC()
	{
		return km[108] ?? kn(108, 1691, 13);
	}

	public static string Bc()
	{
		return km[109] ?? kn(109, 1704, 8);
	}

	public static string BD()
	{
		return km[110] ?? kn(110, 1712, 6);
	}

	public static string Bd()
	{
		return km[111] ?? kn(111, 1718, 6);
	}

	public static string BE()
	{
		return km[112] ?? kn(112, 1724, 7);
	}

	public static string Be()
	{
		return km[113] ?? kn(113, 1731, 8);
	}

	public static string BF()
	{
		return km[114] ?? kn(114, 1739, 1);
	}

	public static string Bf()
	{
		return km[115] ?? kn(115, 1740, 1);
	}

	public static string BG()
	{
		return km[116] ?? kn(116, 1741, 37);
	}

	public static string Bg()
	{
		return km[117] ?? kn(117, 1778, 14);
	}

	public static string BH()
	{
		return km[118] ?? kn(118, 1792, 12);
	}

	public static string Bh()
	{
		return km[119] ?? kn(119, 1804, 4);
	}

	public static string BI()
	{
		return km[120] ?? kn(120, 1808, 5);
	}

	public static string Bi()
	{
		// Bytes 1813 to 1888. The next span starts at 1813 plus 76, which is 1889, where BJ reads
		// 73 bytes up to 1961.
		return km[121] ?? kn(121, 1813, 76);
	}

	public static string BJ()
	{
		return km[122] ?? kn(122, 1889, 73);
	}

	public static string Bj()
	{
		return km[123] ?? kn(123, 1962, 13);
	}

	public static string BK()
	{
		return km[124] ?? kn(124, 1975, 8);
	}

	public static string Bk()
	{
		return km[125] ?? kn(125, 1983, 10);
	}

	public static string BL()
	{
		return km[126] ?? kn(126, 1993, 11);
	}

	public static string Bl()
	{
		return km[127] ?? kn(127, 2004, 5);
	}

	public static string BM()
	{
		return km[128] ?? kn(128, 2009, 1);
	}

	public static string Bm()
	{
		return km[129] ?? kn(129, 2010, 1);
	}

	public static string BN()
	{
		return km[130] ?? kn(130, 2011, 2);
	}

	public static string Bn()
	{
		return km[131] ?? kn(131, 2013, 2);
	}

	public static string BO()
	{
		return km[132] ?? kn(132, 2015, 1);
	}

	public static string Bo()
	{
		return km[133] ?? kn(133, 2016, 2);
	}

	public static string BP()
	{
		return km[134] ?? kn(134, 2018, 12);
	}

	public static string Bp()
	{
		return km[135] ?? kn(135, 2030, 10);
	}

	public static string BQ()
	{
		return km[136] ?? kn(136, 2040, 10);
	}

	public static string Bq()
	{
		return km[137] ?? kn(137, 2050, 11);
	}

	public static string BR()
	{
		return km[138] ?? kn(138, 2061, 12);
	}

	public static string Br()
	{
		return km[139] ?? kn(139, 2073, 11);
	}

	public static string BS()
	{
		return km[140] ?? kn(140, 2084, 18);
	}

	public static string Bs()
	{
		return km[141] ?? kn(141, 2102, 32);
	}

	public static string BT()
	{
		return km[142] ?? kn(142, 2134, 63);
	}

	public static string Bt()
	{
		return km[143] ?? kn(143, 2197, 14);
	}

	public static string BU()
	{
		// The span runs from 2211 through 2376, since 2211 plus 166 is 2377, which is where Bu
		// begins. Long spans cost more to decode only on the first call; after that the cache
		// makes them as cheap as the rest.
		return km[144] ?? kn(144, 2211, 166);
	}

	public static string Bu()
	{
		return km[145] ?? kn(145, 2377, 14);
	}

	public static string BV()
	{
		return km[146] ?? kn(146, 2391, 45);
	}

	public static string Bv()
	{
		return km[147] ?? kn(147, 2436, 69);
	}

	public static string BW()
	{
		return km[148] ?? kn(148, 2505, 36);
	}

	public static string Bw()
	{
		return km[149] ?? kn(149, 2541, 1);
	}

	public static string BX()
	{
		return km[150] ?? kn(150, 2542, 8);
	}

	public static string Bx()
	{
		return km[151] ?? kn(151, 2550, 5);
	}

	public static string BY()
	{
		return km[152] ?? kn(152, 2555, 9);
	}

	public static string By()
	{
		return km[153] ?? kn(153, 2564, 23);
	}

	public static string BZ()
	{
		return km[154] ?? kn(154, 2587, 16);
	}

	public static string Bz()
	{
		return km[155] ?? kn(155, 2603, 42);
	}

	public static string bA()
	{
		return km[156] ?? kn(156, 2645, 14);
	}

	public static string ba()
	{
		return km[157] ?? kn(157, 2659, 1);
	}

	public static string bB()
	{
		return km[158] ?? kn(158, 2660, 41);
	}

	public static string bb()
	{
		return km[159] ?? kn(159, 2701, 75);
	}

	public static string bC()
	{
		return km[160] ?? kn(160, 2776, 13);
	}

	public static string bc()
	{
		return km[161] ?? kn(161, 2789, 23);
	}

	public static string bD()
	{
		return km[162] ?? kn(162, 2812, 6);
	}

	public static string bd()
	{
		return km[163] ?? kn(163, 2818, 87);
	}

	public static string bE()
	{
		// Covers 118 bytes, 2905 through 3022; be starts at 3023.
		return km[164] ?? kn(164, 2905, 118);
	}

	public static string be()
	{
		return km[165] ?? kn(165, 3023, 13);
	}

	public static string bF()
	{
		return km[166] ?? kn(166, 3036, 18);
	}

	public static string bf()
	{
		return km[167] ?? kn(167, 3054, 44);
	}

	public static string bG()
	{
		return km[168] ?? kn(168, 3098, 8);
	}

	public static string bg()
	{
		return km[169] ?? kn(169, 3106, 5);
	}

	public static string bH()
	{
		return km[170] ?? kn(170, 3111, 49);
	}

	public static string bh()
	{
		return km[171] ?? kn(171, 3160, 31);
	}

	public static string bI()
	{
		return km[172] ?? kn(172, 3191, 29);
	}

	public static string bi()
	{
		return km[173] ?? kn(173, 3220, 8);
	}

	public static string bJ()
	{
		return km[174] ?? kn(174, 3228, 8);
	}

	public static string bj()
	{
		return km[175] ?? kn(175, 3236, 22);
	}

	public static string bK()
	{
		return km[176] ?? kn(176, 3258, 74);
	}

	public static string bk()
	{
		return km[177] ?? kn(177, 3332, 9);
	}

	public static string bL()
	{
		return km[178] ?? kn(178, 3341, 19);
	}

	public static string bl()
	{
		return km[179] ?? kn(179, 3360, 8);
	}

	public static string bM()
	{
		return km[180] ?? kn(180, 3368, 12);
	}

	public static string bm()
	{
		return km[181] ?? kn(181, 3380, 14);
	}

	public static string bN()
	{
		return km[182] ?? kn(182, 3394, 15);
	}

	public static string bn()
	{
		return km[183] ?? kn(183, 3409, 12);
	}

	public static string bO()
	{
		return km[184] ?? kn(184, 3421, 11);
	}

	public static string bo()
	{
		return km[185] ?? kn(185, 3432, 13);
	}

	public static string bP()
	{
		return km[186] ?? kn(186, 3445, 9);
	}

	public static string bp()
	{
		return km[187] ?? kn(187, 3454, 11);
	}

	public static string bQ()
	{
		return km[188] ?? kn(188, 3465, 5);
	}

	public static string bq()
	{
		return km[189] ?? kn(189, 3470, 4);
	}

	public static string bR()
	{
		return km[190] ?? kn(190, 3474, 40);
	}

	public static string br()
	{
		return km[191] ?? kn(191, 3514, 12);
	}

	public static string bS()
	{
		return km[192] ?? kn(192, 3526, 8);
	}

	public static string bs()
	{
		return km[193] ?? kn(193, 3534, 12);
	}

	public static string bT()
	{
		return km[194] ?? kn(194, 3546, 10);
	}

	public static string bt()
	{
		return km[195] ?? kn(195, 3556, 8);
	}

	public static string bU()
	{
		return km[196] ?? kn(196, 3564, 8);
	}

	public static string bu()
	{
		return km[197] ?? kn(197, 3572, 8);
	}

	public static string bV()
	{
		return km[198] ?? kn(198, 3580, 4);
	}

	public static string bv()
	{
		return km[199] ?? kn(199, 3584, 5);
	}

	public static string bW()
	{
		return km[200] ?? kn(200, 3589, 6);
	}

	public static string bw()
	{
		// Bytes 3595 to 3709, since 3595 plus 115 is 3710, where bX reads its 4 bytes.
		return km[201] ?? kn(201, 3595, 115);
	}

	public static string bX()
	{
		return km[202] ?? kn(202, 3710, 4);
	}

	public static string bx()
	{
		return km[203] ?? kn(203, 3714, 2);
	}

	public static string bY()
	{
		// The longest span among these accessors, bytes 3716 through 3941. Its end, 3942, is where
		// by begins.
		return km[204] ?? kn(204, 3716, 226);
	}

	public static string by()
	{
		return km[205] ?? kn(205, 3942, 4);
	}

	public static string bZ()
	{
		return km[206] ?? kn(206, 3946, 5);
	}

	public static string bz()
	{
		return km[207] ?? kn(207, 3951, 6);
	}

	public static string CA()
	{
		return km[208] ?? kn(208, 3957, 7);
	}

	public static string Ca()
	{
		return km[209] ?? kn(209, 3964, 7);
	}

	public static string CB()
	{
		return km[210] ?? kn(210, 3971, 4);
	}

	public static string Cb()
	{
		return km[211] ?? kn(211, 3975, 5);
	}

	public static string CC()
	{
		return km[212] ?? kn(212, 3980, 5);
	}

	public static string Cc()
	{
		// Bytes 3985 to 4089, since 3985 plus 105 is 4090, where CD begins.
		return km[213] ?? kn(213, 3985, 105);
	}

	public static string CD()
	{
		return km[214] ?? kn(214, 4090, 5);
	}

	public static string Cd()
	{
		return km[215] ?? kn(215, 4095, 15);
	}

	public static string CE()
	{
		return km[216] ?? kn(216, 4110, 7);
	}

	public static string Ce()
	{
		// Four one-byte spans in a row, at 4117, 4118, 4119 and 4120, each cached in its own slot
		// from 217 to 220.
		return km[217] ?? kn(217, 4117, 1);
	}

	public static string CF()
	{
		return km[218] ?? kn(218, 4118, 1);
	}

	public static string Cf()
	{
		return km[219] ?? kn(219, 4119, 1);
	}

	public static string CG()
	{
		return km[220] ?? kn(220, 4120, 1);
	}

	public static string Cg()
	{
		return km[221] ?? kn(221, 4121, 6);
	}

	public static string CH()
	{
		return km[222] ?? kn(222, 4127, 5);
	}

	public static string Ch()
	{
		return km[223] ?? kn(223, 4132, 11);
	}

	public static string CI()
	{
		return km[224] ?? kn(224, 4143, 48);
	}

	public static string Ci()
	{
		return km[225] ?? kn(225, 4191, 5);
	}

	public static string CJ()
	{
		return km[226] ?? kn(226, 4196, 9);
	}

	public static string Cj()
	{
		return km[227] ?? kn(227, 4205, 4);
	}

	public static string CK()
	{
		return km[228] ?? kn(228, 4209, 10);
	}

	public static string Ck()
	{
		return km[229] ?? kn(229, 4219, 2);
	}

	public static string CL()
	{
		return km[230] ?? kn(230, 4221, 1);
	}

	public static string Cl()
	{
		return km[231] ?? kn(231, 4222, 1);
	}

	public static string CM()
	{
		return km[232] ?? kn(232, 4223, 6);
	}

	public static string Cm()
	{
		return km[233] ?? kn(233, 4229, 4);
	}

	public static string CN()
	{
		return km[234] ?? kn(234, 4233, 5);
	}

	public static string Cn()
	{
		return km[235] ?? kn(235, 4238, 4);
	}

	public static string CO()
	{
		return km[236] ?? kn(236, 4242, 7);
	}

	public static string Co()
	{
		return km[237] ?? kn(237, 4249, 4);
	}

	public static string CP()
	{
		return km[238] ?? kn(238, 4253, 3);
	}

	public static string Cp()
	{
		return km[239] ?? kn(239, 4256, 2);
	}

	public static string CQ()
	{
		return km[240] ?? kn(240, 4258, 5);
	}

	public static string Cq()
	{
		return km[241] ?? kn(241, 4263, 5);
	}

	public static string CR()
	{
		return km[242] ?? kn(242, 4268, 46);
	}

	public static string Cr()
	{
		return km[243] ?? kn(243, 4314, 51);
	}

	public static string CS()
	{
		return km[244] ?? kn(244, 4365, 92);
	}

	public static string Cs()
	{
		return km[245] ?? kn(245, 4457, 10);
	}

	public static string CT()
	{
		return km[246] ?? kn(246, 4467, 14);
	}

	public static string Ct()
	{
		return km[247] ?? kn(247, 4481, 9);
	}

	public static string CU()
	{
		return km[248] ?? kn(248, 4490, 7);
	}

	public static string Cu()
	{
		return km[249] ?? kn(249, 4497, 5);
	}

	public static string CV()
	{
		return km[250] ?? kn(250, 4502, 12);
	}

	public static string Cv()
	{
		return km[251] ?? kn(251, 4514, 50);
	}

	public static string CW()
	{
		return km[252] ?? kn(252, 4564, 55);
	}

	public static string Cw()
	{
		return km[253] ?? kn(253, 4619, 6);
	}

	public static string CX()
	{
		return km[254] ?? kn(254, 4625, 7);
	}

	public static string Cx()
	{
		return km[255] ?? kn(255, 4632, 18);
	}

	public static string CY()
	{
		return km[256] ?? kn(256, 4650, 10);
	}

	public static string Cy()
	{
		return km[257] ?? kn(257, 4660, 6);
	}

	public static string CZ()
	{
		return km[258] ?? kn(258, 4666, 10);
	}

	public static string Cz()
	{
		return km[259] ?? kn(259, 4676, 55);
	}

	public static string cA()
	{
		// This accessor and the next have the same length, 113 bytes, but different offsets, 4731
		// and 4844, with 4731 plus 113 being 4844. They can still return different text.
		return km[260] ?? kn(260, 4731, 113);
	}

	public static string ca()
	{
		// Ends at 4956; cB starts at 4957 plus nothing, reading 2 bytes.
		return km[261] ?? kn(261, 4844, 113);
	}

	public static string cB()
	{
		return km[262] ?? kn(262, 4957, 2);
	}

	public static string cb()
	{
		return km[263] ?? kn(263, 4959, 6);
	}

	public static string cC()
	{
		return km[264] ?? kn(264, 4965, 4);
	}

	public static string cc()
	{
		return km[265] ?? kn(265, 4969, 15);
	}

	public static string cD()
	{
		return km[266] ?? kn(266, 4984, 67);
	}

	public static string cd()
	{
		return km[267] ?? kn(267, 5051, 8);
	}

	public static string cE()
	{
		return km[268] ?? kn(268, 5059, 60);
	}

	public static string ce()
	{
		return km[269] ?? kn(269, 5119, 60);
	}

	public static string cF()
	{
		return km[270] ?? kn(270, 5179, 5);
	}

	public static string cf()
	{
		return km[271] ?? kn(271, 5184, 57);
	}

	public static string cG()
	{
		return km[272] ?? kn(272, 5241, 15);
	}

	public static string cg()
	{
		return km[273] ?? kn(273, 5256, 6);
	}

	public static string cH()
	{
		return km[274] ?? kn(274, 5262, 68);
	}

	public static string ch()
	{
		return km[275] ?? kn(275, 5330, 8);
	}

	public static string cI()
	{
		return km[276] ?? kn(276, 5338, 11);
	}

	public static string ci()
	{
		return km[277] ?? kn(277, 5349, 10);
	}

	public static string cJ()
	{
		return km[278] ?? kn(278, 5359, 14);
	}

	public static string cj()
	{
		return km[279] ?? kn(279, 5373, 12);
	}

	public static string cK()
	{
		return km[280] ?? kn(280, 5385, 12);
	}

	public static string ck()
	{
		return km[281] ?? kn(281, 5397, 20);
	}

	public static string cL()
	{
		return km[282] ?? kn(282, 5417, 7);
	}

	public static string cl()
	{
		return km[283] ?? kn(283, 5424, 13);
	}

	public static string cM()
	{
		return km[284] ?? kn(284, 5437, 12);
	}

	public static string cm()
	{
		return km[285] ?? kn(285, 5449, 7);
	}

	public static string cN()
	{
		return km[286] ?? kn(286, 5456, 16);
	}

	public static string cn()
	{
		return km[287] ?? kn(287, 5472, 12);
	}

	public static string cO()
	{
		return km[288] ?? kn(288, 5484, 13);
	}

	public static string co()
	{
		return km[289] ?? kn(289, 5497, 12);
	}

	public static string cP()
	{
		return km[290] ?? kn(290, 5509, 12);
	}

	public static string cp()
	{
		return km[291] ?? kn(291, 5521, 13);
	}

	public static string cQ()
	{
		return km[292] ?? kn(292, 5534, 12);
	}

	public static string cq()
	{
		return km[293] ?? kn(293, 5546, 10);
	}

	public static string cR()
	{
		return km[294] ?? kn(294, 5556, 15);
	}

	public static string cr()
	{
		return km[295] ?? kn(295, 5571, 12);
	}

	public static string cS()
	{
		return km[296] ?? kn(296, 5583, 18);
	}

	public static string cs()
	{
		return km[297] ?? kn(297, 5601, 7);
	}

	public static string cT()
	{
		return km[298] ?? kn(298, 5608, 7);
	}

	public static string ct()
	{
		return km[299] ?? kn(299, 5615, 7);
	}

	public static string cU()
	{
		return km[300] ?? kn(300, 5622, 9);
	}

	public static string cu()
	{
		return km[301] ?? kn(301, 5631, 8);
	}

	public static string cV()
	{
		return km[302] ?? kn(302, 5639, 13);
	}

	public static string cv()
	{
		return km[303] ?? kn(303, 5652, 21);
	}

	public static string cW()
	{
		// Bytes 5673 to 5687. Like every accessor, its slot index, 304, is written twice in the
		// line, in the lookup and in the kn call, and the two must match or the cache would never
		// hit.
		return km[304] ?? kn(304, 5673, 15);
	}

	public static string cw()
	{
		return km[305] ?? kn(305, 5688, 19);
	}

	public static string cX()
	{
		return km[306] ?? kn(306, 5707, 23);
	}

	public static string cx()
	{
		return km[307] ?? kn(307, 5730, 21);
	}

	public static string cY()
	{
		return km[308] ?? kn(308, 5751, 16);
	}

	public static string cy()
	{
		return km[309] ?? kn(309, 5767, 17);
	}

	public static string cZ()
	{
		return km[310] ?? kn(310, 5784, 4);
	}

	public static string cz()
	{
		return km[311] ?? kn(311, 5788, 13);
	}

	public static string DA()
	{
		return km[312] ?? kn(312, 5801, 11);
	}

	public static string Da()
	{
		return km[313] ?? kn(313, 5812, 22);
	}

	public static string DB()
	{
		return km[314] ?? kn(314, 5834, 20);
	}

	public static string Db()
	{
		return km[315] ?? kn(315, 5854, 15);
	}

	public static string DC()
	{
		return km[316] ?? kn(316, 5869, 10);
	}

	public static string Dc()
	{
		return km[317] ?? kn(317, 5879, 13);
	}

	public static string DD()
	{
		return km[318] ?? kn(318, 5892, 14);
	}

	public static string Dd()
	{
		return km[319] ?? kn(319, 5906, 28);
	}

	public static string DE()
	{
		return km[320] ?? kn(320, 5934, 8);
	}

	public static string De()
	{
		return km[321] ?? kn(321, 5942, 17);
	}

	public static string DF()
	{
		return km[322] ?? kn(322, 5959, 7);
	}

	public static string Df()
	{
		return km[323] ?? kn(323, 5966, 7);
	}

	public static string DG()
	{
		return km[324] ?? kn(324, 5973, 14);
	}

	public static string Dg()
	{
		// A one-byte span at 5987, between DG, which ends at 5986, and DH, which starts at 5988.
		return km[325] ?? kn(325, 5987, 1);
	}

	public static string DH()
	{
		return km[326] ?? kn(326, 5988, 15);
	}

	public static string Dh()
	{
		return km[327] ?? kn(327, 6003, 11);
	}

	public static string DI()
	{
		return km[328] ?? kn(328, 6014, 17);
	}

	public static string Di()
	{
		return km[329] ?? kn(329, 6031, 1);
	}

	public static string DJ()
	{
		return km[330] ?? kn(330, 6032, 18);
	}

	public static string Dj()
	{
		return km[331] ?? kn(331, 6050, 8);
	}

	public static string DK()
	{
		return km[332] ?? kn(332, 6058, 15);
	}

	public static string Dk()
	{
		return km[333] ?? kn(333, 6073, 8);
	}

	public static string DL()
	{
		return km[334] ?? kn(334, 6081, 16);
	}

	public static string Dl()
	{
		return km[335] ?? kn(335, 6097, 10);
	}

	public static string DM()
	{
		return km[336] ?? kn(336, 6107, 14);
	}

	public static string Dm()
	{
		return km[337] ?? kn(337, 6121, 21);
	}

	public static string DN()
	{
		return km[338] ?? kn(338, 6142, 5);
	}

	public static string Dn()
	{
		return km[339] ?? kn(339, 6147, 21);
	}

	public static string DO()
	{
		return km[340] ?? kn(340, 6168, 13);
	}

	public static string Do()
	{
		return km[341] ?? kn(341, 6181, 19);
	}

	public static string DP()
	{
		return km[342] ?? kn(342, 6200, 15);
	}

	public static string Dp()
	{
		return km[343] ?? kn(343, 6215, 22);
	}

	public static string DQ()
	{
		return km[344] ?? kn(344, 6237, 25);
	}

	public static string Dq()
	{
		return km[345] ?? kn(345, 6262, 20);
	}

	public static string DR()
	{
		return km[346] ?? kn(346, 6282, 17);
	}

	public static string Dr()
	{
		return km[347] ?? kn(347, 6299, 11);
	}

	public static string DS()
	{
		return km[348] ?? kn(348, 6310, 8);
	}

	public static string Ds()
	{
		return km[349] ?? kn(349, 6318, 7);
	}

	public static string DT()
	{
		return km[350] ?? kn(350, 6325, 9);
	}

	public static string Dt()
	{
		return km[351] ?? kn(351, 6334, 8);
	}

	public static string DU()
	{
		return km[352] ?? kn(352, 6342, 16);
	}

	public static string Du()
	{
		return km[353] ?? kn(353, 6358, 7);
	}

	public static string DV()
	{
		return km[354] ?? kn(354, 6365, 17);
	}

	public static string Dv()
	{
		return km[355] ?? kn(355, 6382, 8);
	}

	public static string DW()
	{
		return km[356] ?? kn(356, 6390, 10);
	}

	public static string Dw()
	{
		return km[357] ?? kn(357, 6400, 9);
	}

	public static string DX()
	{
		return km[358] ?? kn(358, 6409, 11);
	}

	public static string Dx()
	{
		return km[359] ?? kn(359, 6420, 10);
	}

	public static string DY()
	{
		return km[360] ?? kn(360, 6430, 18);
	}

	public static string Dy()
	{
		return km[361] ?? kn(361, 6448, 10);
	}

	public static string DZ()
	{
		return km[362] ?? kn(362, 6458, 4);
	}

	public static string Dz()
	{
		return km[363] ?? kn(363, 6462, 10);
	}

	public static string dA()
	{
		return km[364] ?? kn(364, 6472, 6);
	}

	public static string da()
	{
		return km[365] ?? kn(365, 6478, 12);
	}

	public static string dB()
	{
		return km[366] ?? kn(366, 6490, 3);
	}

	public static string db()
	{
		return km[367] ?? kn(367, 6493, 9);
	}

	public static string dC()
	{
		return km[368] ?? kn(368, 6502, 5);
	}

	public static string dc()
	{
		return km[369] ?? kn(369, 6507, 11);
	}

	public static string dD()
	{
		return km[370] ?? kn(370, 6518, 12);
	}

	public static string dd()
	{
		return km[371] ?? kn(371, 6530, 20);
	}

	public static string dE()
	{
		return km[372] ?? kn(372, 6550, 9);
	}

	public static string de()
	{
		return km[373] ?? kn(373, 6559, 38);
	}

	public static string dF()
	{
		return km[374] ?? kn(374, 6597, 18);
	}

	public static string df()
	{
		return km[375] ?? kn(375, 6615, 38);
	}

	public static string dG()
	{
		return km[376] ?? kn(376, 6653, 19);
	}

	public static string dg()
	{
		// Bytes 6672 through 6745, since 6672 plus 74 is 6746, where dH begins.
		return km[377] ?? kn(377, 6672, 74);
	}

	public static string dH()
	{
		return km[378] ?? kn(378, 6746, 35);
	}

	public static string dh()
	{
		return km[379] ?? kn(379, 6781, 26);
	}

	public static string dI()
	{
		return km[380] ?? kn(380, 6807, 23);
	}

	public static string di()
	{
		return km[381] ?? kn(381, 6830, 15);
	}

	public static string dJ()
	{
		return km[382] ?? kn(382, 6845, 17);
	}

	public static string dj()
	{
		return km[383] ?? kn(383, 6862, 7);
	}

	public static string dK()
	{
		return km[384] ?? kn(384, 6869, 10);
	}

	public static string dk()
	{
		return km[385] ?? kn(385, 6879, 11);
	}

	public static string dL()
	{
		return km[386] ?? kn(386, 6890, 13);
	}

	public static string dl()
	{
		// The last span with a known length: 6903 plus 8 ends at 6911. That value is the offset
		// every accessor after this one reads from.
		return km[387] ?? kn(387, 6903, 8);
	}

	// Slots 388-772 (bytes 6911 to 12433) are not in the sources. The accessors that scripts call
	// keep their slots from the naming order; their spans are unknown, so each reads length 0.
	public static string Eh()
	{
		// Reading zero bytes at 6911 gives an empty string rather than null. That empty string
		// goes into slot 431, so later calls return it from km and never touch kl. Slots 388 to
		// 430 get no accessor here and stay null.
		return km[431] ?? kn(431, 6911, 0);
	}

	public static string Ei()
	{
		// Slot 432 is skipped between this accessor and Eh, and no accessor in the class writes to
		// it. It stays null, and the lookup stays in range because the array holds 943 slots.
		return km[433] ?? kn(433, 6911, 0);
	}

	public static string Eu()
	{
		// Many accessors from here on share offset 6911 and length 0, but each keeps its own slot.
		// Slots 457 and 458 each hold their own empty result, and one being filled does not fill
		// the other.
		return km[457] ?? kn(457, 6911, 0);
	}

	public static string EV()
	{
		return km[458] ?? kn(458, 6911, 0);
	}

	public static string EZ()
	{
		return km[466] ?? kn(466, 6911, 0);
	}

	public static string eL()
	{
		return km[490] ?? kn(490, 6911, 0);
	}

	public static string em()
	{
		// Slot 493 follows 490 used by eL, so 491 and 492 stay null. Gaps in slot numbers only
		// leave unused array entries; they change no other accessor's result.
		return km[493] ?? kn(493, 6911, 0);
	}

	public static string eN()
	{
		return km[494] ?? kn(494, 6911, 0);
	}

	public static string en()
	{
		return km[495] ?? kn(495, 6911, 0);
	}

	public static string eO()
	{
		return km[496] ?? kn(496, 6911, 0);
	}

	public static string ep()
	{
		return km[499] ?? kn(499, 6911, 0);
	}

	public static string Fc()
	{
		return km[525] ?? kn(525, 6911, 0);
	}

	public static string FF()
	{
		return km[530] ?? kn(530, 6911, 0);
	}

	public static string Fm()
	{
		return km[545] ?? kn(545, 6911, 0);
	}

	public static string Fp()
	{
		return km[551] ?? kn(551, 6911, 0);
	}

	public static string FQ()
	{
		// From 551 to 576 the slots are filled without a gap, each still pointing at the same
		// zero-length read at 6911.
		return km[552] ?? kn(552, 6911, 0);
	}

	public static string Fq()
	{
		return km[553] ?? kn(553, 6911, 0);
	}

	public static string FR()
	{
		return km[554] ?? kn(554, 6911, 0);
	}

	public static string Fr()
	{
		return km[555] ?? kn(555, 6911, 0);
	}

	public static string FS()
	{
		return km[556] ?? kn(556, 6911, 0);
	}

	public static string Fs()
	{
		return km[557] ?? kn(557, 6911, 0);
	}

	public static string FT()
	{
		return km[558] ?? kn(558, 6911, 0);
	}

	public static string Ft()
	{
		return km[559] ?? kn(559, 6911, 0);
	}

	public static string FU()
	{
		return km[560] ?? kn(560, 6911, 0);
	}

	public static string Fu()
	{
		return km[561] ?? kn(561, 6911, 0);
	}

	public static string FV()
	{
		return km[562] ?? kn(562, 6911, 0);
	}

	public static string Fv()
	{
		return km[563] ?? kn(563, 6911, 0);
	}

	public static string FW()
	{
		return km[564] ?? kn(564, 6911, 0);
	}

	public static string Fw()
	{
		return km[565] ?? kn(565, 6911, 0);
	}

	public static string FX()
	{
		return km[566] ?? kn(566, 6911, 0);
	}

	public static string Fx()
	{
		return km[567] ?? kn(567, 6911, 0);
	}

	public static string FY()
	{
		return km[568] ?? kn(568, 6911, 0);
	}

	public static string Fy()
	{
		return km[569] ?? kn(569, 6911, 0);
	}

	public static string FZ()
	{
		return km[570] ?? kn(570, 6911, 0);
	}

	public static string Fz()
	{
		return km[571] ?? kn(571, 6911, 0);
	}

	public static string fA()
	{
		return km[572] ?? kn(572, 6911, 0);
	}

	public static string fa()
	{
		return km[573] ?? kn(573, 6911, 0);
	}

	public static string fB()
	{
		return km[574] ?? kn(574, 6911, 0);
	}

	public static string fb()
	{
		return km[575] ?? kn(575, 6911, 0);
	}

	public static string fC()
	{
		return km[576] ?? kn(576, 6911, 0);
	}

	public static string fL()
	{
		// The slot jumps from 576 to 594 here. Slots in between are never touched.
		return km[594] ?? kn(594, 6911, 0);
	}

	public static string fl()
	{
		return km[595] ?? kn(595, 6911, 0);
	}

	public static string fM()
	{
		return km[596] ?? kn(596, 6911, 0);
	}

	public static string fm()
	{
		return km[597] ?? kn(597, 6911, 0);
	}

	public static string fN()
	{
		return km[598] ?? kn(598, 6911, 0);
	}

	public static string fn()
	{
		return km[599] ?? kn(599, 6911, 0);
	}

	public static string fT()
	{
		// Slot 610 is followed by a long unused run up to 744. The array already covers it, so no
		// resize is needed if slots in that run are later given accessors.
		return km[610] ?? kn(610, 6911, 0);
	}

	public static string Hi()
	{
		// From 745 to 766 the slots again run without gaps, all reading zero bytes at 6911.
		return km[745] ?? kn(745, 6911, 0);
	}

	public static string HJ()
	{
		return km[746] ?? kn(746, 6911, 0);
	}

	public static string Hj()
	{
		return km[747] ?? kn(747, 6911, 0);
	}

	public static string HK()
	{
		return km[748] ?? kn(748, 6911, 0);
	}

	public static string Hk()
	{
		return km[749] ?? kn(749, 6911, 0);
	}

	public static string HL()
	{
		return km[750] ?? kn(750, 6911, 0);
	}

	public static string Hl()
	{
		return km[751] ?? kn(751, 6911, 0);
	}

	public static string HM()
	{
		return km[752] ?? kn(752, 6911, 0);
	}

	public static string Hm()
	{
		return km[753] ?? kn(753, 6911, 0);
	}

	public static string HN()
	{
		return km[754] ?? kn(754, 6911, 0);
	}

	public static string Hn()
	{
		return km[755] ?? kn(755, 6911, 0);
	}

	public static string HO()
	{
		return km[756] ?? kn(756, 6911, 0);
	}

	public static string Ho()
	{
		return km[757] ?? kn(757, 6911, 0);
	}

	public static string HP()
	{
		return km[758] ?? kn(758, 6911, 0);
	}

	public static string Hp()
	{
		return km[759] ?? kn(759, 6911, 0);
	}

	public static string HQ()
	{
		return km[760] ?? kn(760, 6911, 0);
	}

	public static string Hq()
	{
		return km[761] ?? kn(761, 6911, 0);
	}

	public static string HR()
	{
		return km[762] ?? kn(762, 6911, 0);
	}

	public static string Hr()
	{
		return km[763] ?? kn(763, 6911, 0);
	}

	public static string HS()
	{
		return km[764] ?? kn(764, 6911, 0);
	}

	public static string Hs()
	{
		return km[765] ?? kn(765, 6911, 0);
	}

	public static string HT()
	{
		return km[766] ?? kn(766, 6911, 0);
	}

	public static string HU()
	{
		// Slot 768 comes after HT at 766, so 767 is left null.
		return km[768] ?? kn(768, 6911, 0);
	}

	public static string HV()
	{
		// Slot 770 is the highest that any accessor in the class uses. Slots 771 to 942 are
		// allocated but never written, so raising any slot index above 942 would require a larger
		// km in the static constructor.
		return km[770] ?? kn(770, 6911, 0);
	}
}
