/*
 * Turns slices of one shared byte array into strings on demand and keeps each result, so that
 * later requests skip decoding. Each numbered accessor first checks its own slot in Cache. If that
 * slot is null, the accessor hands Decode the slot number, a byte offset and a byte length. Decode
 * reads that UTF-8 span of Data, stores the text in the slot and returns it. Data and Cache are
 * static, so every caller in the process shares them, and both must hold arrays before any
 * accessor runs.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace a
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal partial class StringPool
    {
        /// <summary>
        /// Holds the UTF-8 bytes that the accessors slice, packed back to back with no separators
        /// or length prefixes. The only boundaries are the offset and length pairs written into the
        /// accessors. For all of them to succeed, the array must reach the end of the last span,
        /// 5803 + 12 = 5815 bytes. If Data is null, Encoding.GetString throws ArgumentNullException
        /// on the first decode.
        /// </summary>
        internal static byte[] Data;

        /// <summary>
        /// Has one slot per accessor, indexed by the accessor's number, and a null slot means that
        /// string has not been decoded yet. The array needs at least 417 entries (0 through 416)
        /// before the first call, because each accessor reads its slot directly. A null array
        /// throws NullReferenceException, and a short one throws IndexOutOfRangeException. No code
        /// here clears a slot, so a filled slot keeps its text even if Data is later swapped for
        /// another array.
        /// </summary>
        internal static string[] Cache;

        /// <summary>
        /// Runs when an accessor finds its slot still null. The index argument is the slot to fill,
        /// and offset and length mark the byte span in Data. The index must be the same number the
        /// accessor reads, or the accessor's next null check would never see the stored text.
        /// Decode returns the very object it stores, so the first call and every later cached call
        /// give the same string instance.
        /// </summary>
        private static string Decode(int index, int offset, int length)
        {
            string text;
            // Length counts bytes, not characters, so a span that holds multi-byte UTF-8 sequences
            // decodes to fewer UTF-16 chars than its length. Encoding.UTF8 puts U+FFFD in place of
            // malformed byte sequences instead of throwing. An offset or length that runs past the
            // end of Data throws ArgumentOutOfRangeException here, before anything is written to
            // Cache.
            text = Encoding.UTF8.GetString(Data, offset, length);
            // Storing before returning is what lets the accessor's ?? test succeed next time;
            // without it every call would decode the span again. If two threads find the slot null
            // together, both decode the same bytes and both store equal text, so whichever write
            // lands last leaves the same content.
            Cache[index] = text;
            return text;
        }

        /// <summary>
        /// Reads bytes 0 through 3 (offset 0, length 4). The next span starts at 0 + 4 = 4, so in
        /// these first accessors the spans sit end to end in Data, with no gap and no overlap.
        /// </summary>
        public static string String0() => Cache[0] ?? Decode(0, 0, 4);

        /// <summary>
        /// Covers bytes 4 through 16, since the last byte read is offset + length - 1 = 4 + 13 - 1
        /// = 16.
        /// </summary>
        public static string String1() => Cache[1] ?? Decode(1, 4, 13);

        /// <summary>
        /// Offset 17 equals String1's 4 + 13. This span ends at byte 33, and String3 continues at
        /// 34 = 17 + 17.
        /// </summary>
        public static string String2() => Cache[2] ?? Decode(2, 17, 17);

        public static string String3() => Cache[3] ?? Decode(3, 34, 24);

        public static string String4() => Cache[4] ?? Decode(4, 58, 9);

        public static string String5() => Cache[5] ?? Decode(5, 67, 8);

        /// <summary>
        /// Covers the 51 bytes from 75 to 125. It yields at most 51 chars, and fewer if any
        /// characters in the span take more than one byte.
        /// </summary>
        public static string String6() => Cache[6] ?? Decode(6, 75, 51);

        /// <summary>
        /// This one-byte span gives one char when the byte is below 0x80. A lone byte at 0x80 or
        /// above is not complete UTF-8, so it comes back as U+FFFD.
        /// </summary>
        public static string String7() => Cache[7] ?? Decode(7, 126, 1);

        public static string String8() => Cache[8] ?? Decode(8, 127, 58);

        public static string String9() => Cache[9] ?? Decode(9, 185, 50);

        /// <summary>
        /// Because offsets run on from their neighbours, changing this span's 67-byte length would
        /// require String11's offset (302 = 235 + 67) and every later offset to move by the same
        /// difference. Otherwise the later accessors would read shifted bytes.
        /// </summary>
        public static string String10() => Cache[10] ?? Decode(10, 235, 67);

        public static string String11() => Cache[11] ?? Decode(11, 302, 5);

        public static string String12() => Cache[12] ?? Decode(12, 307, 4);

        public static string String13() => Cache[13] ?? Decode(13, 311, 2);

        public static string String14() => Cache[14] ?? Decode(14, 313, 1);

        public static string String15() => Cache[15] ?? Decode(15, 314, 1);

        public static string String16() => Cache[16] ?? Decode(16, 315, 33);

        public static string String17() => Cache[17] ?? Decode(17, 348, 14);

        public static string String18() => Cache[18] ?? Decode(18, 362, 30);

        public static string String19() => Cache[19] ?? Decode(19, 392, 2);

        public static string String20() => Cache[20] ?? Decode(20, 394, 1);

        public static string String21() => Cache[21] ?? Decode(21, 395, 1);

        public static string String22() => Cache[22] ?? Decode(22, 396, 27);

        public static string String23() => Cache[23] ?? Decode(23, 423, 19);

        public static string String24() => Cache[24] ?? Decode(24, 442, 11);

        public static string String25() => Cache[25] ?? Decode(25, 453, 55);

        public static string String26() => Cache[26] ?? Decode(26, 508, 22);

        public static string String27() => Cache[27] ?? Decode(27, 530, 53);

        public static string String28() => Cache[28] ?? Decode(28, 583, 11);

        public static string String29() => Cache[29] ?? Decode(29, 594, 24);

        public static string String30() => Cache[30] ?? Decode(30, 618, 19);

        public static string String31() => Cache[31] ?? Decode(31, 637, 10);

        public static string String32() => Cache[32] ?? Decode(32, 647, 8);

        public static string String33() => Cache[33] ?? Decode(33, 655, 5);

        public static string String34() => Cache[34] ?? Decode(34, 660, 12);

        public static string String35() => Cache[35] ?? Decode(35, 672, 19);

        public static string String36() => Cache[36] ?? Decode(36, 691, 2);

        public static string String37() => Cache[37] ?? Decode(37, 693, 10);

        public static string String38() => Cache[38] ?? Decode(38, 703, 20);

        public static string String39() => Cache[39] ?? Decode(39, 723, 1);

        public static string String40() => Cache[40] ?? Decode(40, 724, 2);

        public static string String41() => Cache[41] ?? Decode(41, 726, 1);

        public static string String42() => Cache[42] ?? Decode(42, 727, 2);

        public static string String43() => Cache[43] ?? Decode(43, 729, 1);

        public static string String44() => Cache[44] ?? Decode(44, 730, 2);

        public static string String45() => Cache[45] ?? Decode(45, 732, 1);

        public static string String46() => Cache[46] ?? Decode(46, 733, 3);

        public static string String47() => Cache[47] ?? Decode(47, 736, 1);

        /// <summary>
        /// This span has zero length at offset 737, so GetString returns an empty string. That
        /// string is not null, so the slot is filled on the first call and the ?? check returns it
        /// afterwards. String49 also starts at 737, because a zero length moves the offset forward
        /// by nothing.
        /// </summary>
        public static string String48() => Cache[48] ?? Decode(48, 737, 0);

        public static string String49() => Cache[49] ?? Decode(49, 737, 1);

        public static string String50() => Cache[50] ?? Decode(50, 738, 2);

        public static string String51() => Cache[51] ?? Decode(51, 740, 11);

        public static string String52() => Cache[52] ?? Decode(52, 751, 19);

        public static string String53() => Cache[53] ?? Decode(53, 770, 35);

        public static string String54() => Cache[54] ?? Decode(54, 805, 8);

        public static string String55() => Cache[55] ?? Decode(55, 813, 1);

        public static string String56() => Cache[56] ?? Decode(56, 814, 6);

        public static string String57() => Cache[57] ?? Decode(57, 820, 8);

        public static string String58() => Cache[58] ?? Decode(58, 828, 10);

        public static string String59() => Cache[59] ?? Decode(59, 838, 9);

        public static string String60() => Cache[60] ?? Decode(60, 847, 13);

        /// <summary>
        /// The 38 bytes from 860 run through 897, and String62's offset 898 = 860 + 38. Checking
        /// each offset against its neighbour's offset plus length is how to confirm that an edited
        /// span still lines up.
        /// </summary>
        public static string String61() => Cache[61] ?? Decode(61, 860, 38);

        public static string String62() => Cache[62] ?? Decode(62, 898, 14);

        public static string String63() => Cache[63] ?? Decode(63, 912, 30);

        public static string String64() => Cache[64] ?? Decode(64, 942, 34);

        public static string String65() => Cache[65] ?? Decode(65, 976, 1);

        public static string String66() => Cache[66] ?? Decode(66, 977, 25);

        public static string String67() => Cache[67] ?? Decode(67, 1002, 38);

        public static string String68() => Cache[68] ?? Decode(68, 1040, 38);

        public static string String69() => Cache[69] ?? Decode(69, 1078, 31);

        public static string String70() => Cache[70] ?? Decode(70, 1109, 28);

        public static string String71() => Cache[71] ?? Decode(71, 1137, 22);

        public static string String72() => Cache[72] ?? Decode(72, 1159, 30);

        public static string String73() => Cache[73] ?? Decode(73, 1189, 8);

        public static string String74() => Cache[74] ?? Decode(74, 1197, 7);

        public static string String75() => Cache[75] ?? Decode(75, 1204, 8);

        public static string String76() => Cache[76] ?? Decode(76, 1212, 4);

        public static string String77() => Cache[77] ?? Decode(77, 1216, 5);

        public static string String78() => Cache[78] ?? Decode(78, 1221, 16);

        public static string String79() => Cache[79] ?? Decode(79, 1237, 12);

        public static string String80() => Cache[80] ?? Decode(80, 1249, 11);

        public static string String81() => Cache[81] ?? Decode(81, 1260, 4);

        /// <summary>
        /// Spans 30 bytes, 1264 through 1293. String83 starts at 1294 = 1264 + 30.
        /// </summary>
        public static string String82() => Cache[82] ?? Decode(82, 1264, 30);

        public static string String83() => Cache[83] ?? Decode(83, 1294, 11);

        public static string String84() => Cache[84] ?? Decode(84, 1305, 15);

        public static string String85() => Cache[85] ?? Decode(85, 1320, 8);

        public static string String86() => Cache[86] ?? Decode(86, 1328, 17);

        public static string String87() => Cache[87] ?? Decode(87, 1345, 7);

        public static string String88() => Cache[88] ?? Decode(88, 1352, 20);

        public static string String89() => Cache[89] ?? Decode(89, 1372, 9);

        public static string String90() => Cache[90] ?? Decode(90, 1381, 9);

        public static string String91() => Cache[91] ?? Decode(91, 1390, 11);

        public static string String92() => Cache[92] ?? Decode(92, 1401, 10);

        public static string String93() => Cache[93] ?? Decode(93, 1411, 10);

        public static string String94() => Cache[94] ?? Decode(94, 1421, 11);

        public static string String95() => Cache[95] ?? Decode(95, 1432, 10);

        public static string String96() => Cache[96] ?? Decode(96, 1442, 11);

        public static string String97() => Cache[97] ?? Decode(97, 1453, 4);

        public static string String98() => Cache[98] ?? Decode(98, 1457, 4);

        public static string String99() => Cache[99] ?? Decode(99, 1461, 6);

        public static string String100() => Cache[100] ?? Decode(100, 1467, 6);

        public static string String101() => Cache[101] ?? Decode(101, 1473, 5);

        public static string String102() => Cache[102] ?? Decode(102, 1478, 1);

        public static string String103() => Cache[103] ?? Decode(103, 1479, 6);

        public static string String104() => Cache[104] ?? Decode(104, 1485, 25);

        public static string String105() => Cache[105] ?? Decode(105, 1510, 3);

        public static string String106() => Cache[106] ?? Decode(106, 1513, 24);

        public static string String107() => Cache[107] ?? Decode(107, 1537, 25);

        public static string String108() => Cache[108] ?? Decode(108, 1562, 27);

        public static string String109() => Cache[109] ?? Decode(109, 1589, 10);

        public static string String110() => Cache[110] ?? Decode(110, 1599, 10);

        public static string String111() => Cache[111] ?? Decode(111, 1609, 8);

        public static string String112() => Cache[112] ?? Decode(112, 1617, 6);

        public static string String113() => Cache[113] ?? Decode(113, 1623, 4);

        public static string String114() => Cache[114] ?? Decode(114, 1627, 4);

        public static string String115() => Cache[115] ?? Decode(115, 1631, 7);

        public static string String116() => Cache[116] ?? Decode(116, 1638, 14);

        public static string String117() => Cache[117] ?? Decode(117, 1652, 24);

        public static string String118() => Cache[118] ?? Decode(118, 1676, 3);

        public static string String119() => Cache[119] ?? Decode(119, 1679, 2);

        public static string String120() => Cache[120] ?? Decode(120, 1681, 2);

        public static string String121() => Cache[121] ?? Decode(121, 1683, 9);

        public static string String122() => Cache[122] ?? Decode(122, 1692, 3);

        public static string String123() => Cache[123] ?? Decode(123, 1695, 1);

        public static string String124() => Cache[124] ?? Decode(124, 1696, 5);

        public static string String125() => Cache[125] ?? Decode(125, 1701, 1);

        public static string String126() => Cache[126] ?? Decode(126, 1702, 6);

        public static string String127() => Cache[127] ?? Decode(127, 1708, 6);

        public static string String128() => Cache[128] ?? Decode(128, 1714, 1);

        public static string String129() => Cache[129] ?? Decode(129, 1715, 4);

        public static string String130() => Cache[130] ?? Decode(130, 1719, 1);

        public static string String131() => Cache[131] ?? Decode(131, 1720, 4);

        public static string String132() => Cache[132] ?? Decode(132, 1724, 39);

        public static string String133() => Cache[133] ?? Decode(133, 1763, 10);

        public static string String134() => Cache[134] ?? Decode(134, 1773, 11);

        public static string String135() => Cache[135] ?? Decode(135, 1784, 6);

        public static string String136() => Cache[136] ?? Decode(136, 1790, 5);

        public static string String137() => Cache[137] ?? Decode(137, 1795, 17);

        public static string String138() => Cache[138] ?? Decode(138, 1812, 5);

        public static string String139() => Cache[139] ?? Decode(139, 1817, 8);

        public static string String140() => Cache[140] ?? Decode(140, 1825, 19);

        /// <summary>
        /// String141 through String148 each take 20 bytes, so their offsets step by 20: 1844, 1864,
        /// and so on up to 1984. String149 then begins at 1984 + 20 = 2004. Equal lengths say
        /// nothing about whether the bytes are equal; each slot decodes its own span.
        /// </summary>
        public static string String141() => Cache[141] ?? Decode(141, 1844, 20);

        public static string String142() => Cache[142] ?? Decode(142, 1864, 20);

        public static string String143() => Cache[143] ?? Decode(143, 1884, 20);

        public static string String144() => Cache[144] ?? Decode(144, 1904, 20);

        public static string String145() => Cache[145] ?? Decode(145, 1924, 20);

        public static string String146() => Cache[146] ?? Decode(146, 1944, 20);

        public static string String147() => Cache[147] ?? Decode(147, 1964, 20);

        public static string String148() => Cache[148] ?? Decode(148, 1984, 20);

        public static string String149() => Cache[149] ?? Decode(149, 2004, 4);

        public static string String150() => Cache[150] ?? Decode(150, 2008, 7);

        public static string String151() => Cache[151] ?? Decode(151, 2015, 11);

        public static string String152() => Cache[152] ?? Decode(152, 2026, 5);

        public static string String153() => Cache[153] ?? Decode(153, 2031, 25);

        /// <summary>
        /// The 44 bytes from 2056 run through 2099, and String155 starts at 2100 = 2056 + 44.
        /// </summary>
        public static string String154() => Cache[154] ?? Decode(154, 2056, 44);

        public static string String155() => Cache[155] ?? Decode(155, 2100, 42);

        public static string String156() => Cache[156] ?? Decode(156, 2142, 8);

        public static string String157() => Cache[157] ?? Decode(157, 2150, 5);

        public static string String158() => Cache[158] ?? Decode(158, 2155, 4);

        public static string String159() => Cache[159] ?? Decode(159, 2159, 2);

        public static string String160() => Cache[160] ?? Decode(160, 2161, 15);

        public static string String161() => Cache[161] ?? Decode(161, 2176, 7);

        public static string String162() => Cache[162] ?? Decode(162, 2183, 2);

        public static string String163() => Cache[163] ?? Decode(163, 2185, 2);

        public static string String164() => Cache[164] ?? Decode(164, 2187, 2);

        public static string String165() => Cache[165] ?? Decode(165, 2189, 2);

        public static string String166() => Cache[166] ?? Decode(166, 2191, 12);

        public static string String167() => Cache[167] ?? Decode(167, 2203, 20);

        public static string String168() => Cache[168] ?? Decode(168, 2223, 18);

        public static string String169() => Cache[169] ?? Decode(169, 2241, 13);

        public static string String170() => Cache[170] ?? Decode(170, 2254, 8);

        public static string String171() => Cache[171] ?? Decode(171, 2262, 22);

        public static string String172() => Cache[172] ?? Decode(172, 2284, 28);

        public static string String173() => Cache[173] ?? Decode(173, 2312, 26);

        public static string String174() => Cache[174] ?? Decode(174, 2338, 23);

        public static string String175() => Cache[175] ?? Decode(175, 2361, 21);

        public static string String176() => Cache[176] ?? Decode(176, 2382, 25);

        public static string String177() => Cache[177] ?? Decode(177, 2407, 20);

        public static string String178() => Cache[178] ?? Decode(178, 2427, 9);

        public static string String179() => Cache[179] ?? Decode(179, 2436, 10);

        public static string String180() => Cache[180] ?? Decode(180, 2446, 36);

        public static string String181() => Cache[181] ?? Decode(181, 2482, 30);

        public static string String182() => Cache[182] ?? Decode(182, 2512, 45);

        public static string String183() => Cache[183] ?? Decode(183, 2557, 3);

        public static string String184() => Cache[184] ?? Decode(184, 2560, 12);

        public static string String185() => Cache[185] ?? Decode(185, 2572, 48);

        /// <summary>
        /// The 81 bytes from 2620 run through 2700. This is the same single GetString call as for
        /// short spans, so its cost is paid once, on the first call.
        /// </summary>
        public static string String186() => Cache[186] ?? Decode(186, 2620, 81);

        public static string String187() => Cache[187] ?? Decode(187, 2701, 13);

        public static string String188() => Cache[188] ?? Decode(188, 2714, 9);

        public static string String189() => Cache[189] ?? Decode(189, 2723, 11);

        public static string String190() => Cache[190] ?? Decode(190, 2734, 13);

        public static string String191() => Cache[191] ?? Decode(191, 2747, 11);

        public static string String192() => Cache[192] ?? Decode(192, 2758, 11);

        public static string String193() => Cache[193] ?? Decode(193, 2769, 11);

        public static string String194() => Cache[194] ?? Decode(194, 2780, 13);

        public static string String195() => Cache[195] ?? Decode(195, 2793, 10);

        public static string String196() => Cache[196] ?? Decode(196, 2803, 14);

        public static string String197() => Cache[197] ?? Decode(197, 2817, 18);

        public static string String198() => Cache[198] ?? Decode(198, 2835, 10);

        public static string String199() => Cache[199] ?? Decode(199, 2845, 18);

        public static string String200() => Cache[200] ?? Decode(200, 2863, 10);

        /// <summary>
        /// String201 through String208 are each 3 bytes, so their offsets run 2873, 2876, and so on
        /// up to 2894. String209 then starts at 2894 + 3 = 2897.
        /// </summary>
        public static string String201() => Cache[201] ?? Decode(201, 2873, 3);

        public static string String202() => Cache[202] ?? Decode(202, 2876, 3);

        public static string String203() => Cache[203] ?? Decode(203, 2879, 3);

        public static string String204() => Cache[204] ?? Decode(204, 2882, 3);

        public static string String205() => Cache[205] ?? Decode(205, 2885, 3);

        public static string String206() => Cache[206] ?? Decode(206, 2888, 3);

        public static string String207() => Cache[207] ?? Decode(207, 2891, 3);

        public static string String208() => Cache[208] ?? Decode(208, 2894, 3);

        public static string String209() => Cache[209] ?? Decode(209, 2897, 27);

        /// <summary>
        /// This span is as long as String209's (27 bytes), so its offset 2924 is 2897 + 27.
        /// </summary>
        public static string String210() => Cache[210] ?? Decode(210, 2924, 27);

        public static string String211() => Cache[211] ?? Decode(211, 2951, 3);

        public static string String212() => Cache[212] ?? Decode(212, 2954, 3);

        public static string String213() => Cache[213] ?? Decode(213, 2957, 3);

        public static string String214() => Cache[214] ?? Decode(214, 2960, 6);

        public static string String215() => Cache[215] ?? Decode(215, 2966, 4);

        public static string String216() => Cache[216] ?? Decode(216, 2970, 4);

        public static string String217() => Cache[217] ?? Decode(217, 2974, 4);

        public static string String218() => Cache[218] ?? Decode(218, 2978, 6);

        public static string String219() => Cache[219] ?? Decode(219, 2984, 4);

        public static string String220() => Cache[220] ?? Decode(220, 2988, 4);

        public static string String221() => Cache[221] ?? Decode(221, 2992, 3);

        public static string String222() => Cache[222] ?? Decode(222, 2995, 5);

        public static string String223() => Cache[223] ?? Decode(223, 3000, 4);

        public static string String224() => Cache[224] ?? Decode(224, 3004, 4);

        public static string String225() => Cache[225] ?? Decode(225, 3008, 9);

        public static string String226() => Cache[226] ?? Decode(226, 3017, 11);

        public static string String227() => Cache[227] ?? Decode(227, 3028, 3);

        public static string String228() => Cache[228] ?? Decode(228, 3031, 7);

        public static string String229() => Cache[229] ?? Decode(229, 3038, 4);

        public static string String230() => Cache[230] ?? Decode(230, 3042, 3);

        public static string String231() => Cache[231] ?? Decode(231, 3045, 7);

        public static string String232() => Cache[232] ?? Decode(232, 3052, 4);

        public static string String233() => Cache[233] ?? Decode(233, 3056, 4);

        public static string String234() => Cache[234] ?? Decode(234, 3060, 6);

        public static string String235() => Cache[235] ?? Decode(235, 3066, 4);

        public static string String236() => Cache[236] ?? Decode(236, 3070, 7);

        public static string String237() => Cache[237] ?? Decode(237, 3077, 4);

        public static string String238() => Cache[238] ?? Decode(238, 3081, 5);

        public static string String239() => Cache[239] ?? Decode(239, 3086, 18);

        public static string String240() => Cache[240] ?? Decode(240, 3104, 13);

        public static string String241() => Cache[241] ?? Decode(241, 3117, 13);

        public static string String242() => Cache[242] ?? Decode(242, 3130, 13);

        public static string String243() => Cache[243] ?? Decode(243, 3143, 13);

        public static string String244() => Cache[244] ?? Decode(244, 3156, 13);

        public static string String245() => Cache[245] ?? Decode(245, 3169, 13);

        /// <summary>
        /// This span is 12 bytes, while its neighbours from String240 to String250 are 13. So
        /// String247 starts at 3182 + 12 = 3194, not 3195.
        /// </summary>
        public static string String246() => Cache[246] ?? Decode(246, 3182, 12);

        public static string String247() => Cache[247] ?? Decode(247, 3194, 13);

        public static string String248() => Cache[248] ?? Decode(248, 3207, 13);

        public static string String249() => Cache[249] ?? Decode(249, 3220, 13);

        public static string String250() => Cache[250] ?? Decode(250, 3233, 13);

        public static string String251() => Cache[251] ?? Decode(251, 3246, 3);

        public static string String252() => Cache[252] ?? Decode(252, 3249, 15);

        public static string String253() => Cache[253] ?? Decode(253, 3264, 4);

        public static string String254() => Cache[254] ?? Decode(254, 3268, 4);

        public static string String255() => Cache[255] ?? Decode(255, 3272, 6);

        public static string String256() => Cache[256] ?? Decode(256, 3278, 4);

        public static string String257() => Cache[257] ?? Decode(257, 3282, 6);

        public static string String258() => Cache[258] ?? Decode(258, 3288, 24);

        public static string String259() => Cache[259] ?? Decode(259, 3312, 28);

        public static string String260() => Cache[260] ?? Decode(260, 3340, 5);

        public static string String261() => Cache[261] ?? Decode(261, 3345, 3);

        public static string String262() => Cache[262] ?? Decode(262, 3348, 8);

        public static string String263() => Cache[263] ?? Decode(263, 3356, 35);

        public static string String264() => Cache[264] ?? Decode(264, 3391, 36);

        /// <summary>
        /// The 67 bytes from 3427 run through 3493, and String266 begins at 3494.
        /// </summary>
        public static string String265() => Cache[265] ?? Decode(265, 3427, 67);

        public static string String266() => Cache[266] ?? Decode(266, 3494, 6);

        public static string String267() => Cache[267] ?? Decode(267, 3500, 31);

        public static string String268() => Cache[268] ?? Decode(268, 3531, 17);

        public static string String269() => Cache[269] ?? Decode(269, 3548, 24);

        public static string String270() => Cache[270] ?? Decode(270, 3572, 8);

        public static string String271() => Cache[271] ?? Decode(271, 3580, 8);

        public static string String272() => Cache[272] ?? Decode(272, 3588, 15);

        /// <summary>
        /// String273, String274 and String275 each take 35 bytes, at offsets 3603, 3638 = 3603 + 35
        /// and 3673 = 3638 + 35.
        /// </summary>
        public static string String273() => Cache[273] ?? Decode(273, 3603, 35);

        public static string String274() => Cache[274] ?? Decode(274, 3638, 35);

        public static string String275() => Cache[275] ?? Decode(275, 3673, 35);

        public static string String276() => Cache[276] ?? Decode(276, 3708, 40);

        public static string String277() => Cache[277] ?? Decode(277, 3748, 40);

        public static string String278() => Cache[278] ?? Decode(278, 3788, 36);

        public static string String279() => Cache[279] ?? Decode(279, 3824, 36);

        public static string String280() => Cache[280] ?? Decode(280, 3860, 34);

        public static string String281() => Cache[281] ?? Decode(281, 3894, 36);

        public static string String282() => Cache[282] ?? Decode(282, 3930, 36);

        public static string String283() => Cache[283] ?? Decode(283, 3966, 36);

        public static string String284() => Cache[284] ?? Decode(284, 4002, 37);

        public static string String285() => Cache[285] ?? Decode(285, 4039, 34);

        public static string String286() => Cache[286] ?? Decode(286, 4073, 35);

        public static string String287() => Cache[287] ?? Decode(287, 4108, 34);

        public static string String288() => Cache[288] ?? Decode(288, 4142, 34);

        public static string String289() => Cache[289] ?? Decode(289, 4176, 35);

        public static string String290() => Cache[290] ?? Decode(290, 4211, 32);

        public static string String291() => Cache[291] ?? Decode(291, 4243, 38);

        public static string String292() => Cache[292] ?? Decode(292, 4281, 36);

        public static string String293() => Cache[293] ?? Decode(293, 4317, 32);

        public static string String294() => Cache[294] ?? Decode(294, 4349, 33);

        public static string String295() => Cache[295] ?? Decode(295, 4382, 35);

        public static string String296() => Cache[296] ?? Decode(296, 4417, 37);

        public static string String297() => Cache[297] ?? Decode(297, 4454, 12);

        public static string String298() => Cache[298] ?? Decode(298, 4466, 11);

        public static string String299() => Cache[299] ?? Decode(299, 4477, 3);

        public static string String300() => Cache[300] ?? Decode(300, 4480, 6);

        public static string String301() => Cache[301] ?? Decode(301, 4486, 11);

        public static string String302() => Cache[302] ?? Decode(302, 4497, 32);

        public static string String303() => Cache[303] ?? Decode(303, 4529, 8);

        public static string String304() => Cache[304] ?? Decode(304, 4537, 4);

        public static string String305() => Cache[305] ?? Decode(305, 4541, 11);

        /// <summary>
        /// From String306 to String323 the lengths alternate between 8 and 6 bytes, so each 8-and-6
        /// pair moves the offset on by 14: 4552, 4566, 4580, and so on up to 4664 for String322.
        /// String323 then ends at 4672 + 6 = 4678, where String324 begins.
        /// </summary>
        public static string String306() => Cache[306] ?? Decode(306, 4552, 8);

        public static string String307() => Cache[307] ?? Decode(307, 4560, 6);

        public static string String308() => Cache[308] ?? Decode(308, 4566, 8);

        public static string String309() => Cache[309] ?? Decode(309, 4574, 6);

        public static string String310() => Cache[310] ?? Decode(310, 4580, 8);

        public static string String311() => Cache[311] ?? Decode(311, 4588, 6);

        public static string String312() => Cache[312] ?? Decode(312, 4594, 8);

        public static string String313() => Cache[313] ?? Decode(313, 4602, 6);

        public static string String314() => Cache[314] ?? Decode(314, 4608, 8);

        public static string String315() => Cache[315] ?? Decode(315, 4616, 6);

        public static string String316() => Cache[316] ?? Decode(316, 4622, 8);

        public static string String317() => Cache[317] ?? Decode(317, 4630, 6);

        public static string String318() => Cache[318] ?? Decode(318, 4636, 8);

        public static string String319() => Cache[319] ?? Decode(319, 4644, 6);

        public static string String320() => Cache[320] ?? Decode(320, 4650, 8);

        public static string String321() => Cache[321] ?? Decode(321, 4658, 6);

        public static string String322() => Cache[322] ?? Decode(322, 4664, 8);

        public static string String323() => Cache[323] ?? Decode(323, 4672, 6);

        public static string String324() => Cache[324] ?? Decode(324, 4678, 11);

        public static string String325() => Cache[325] ?? Decode(325, 4689, 11);

        public static string String326() => Cache[326] ?? Decode(326, 4700, 15);

        public static string String327() => Cache[327] ?? Decode(327, 4715, 12);

        public static string String328() => Cache[328] ?? Decode(328, 4727, 11);

        /// <summary>
        /// From String329 to String358 the lengths alternate between 12 and 13, so every second
        /// offset grows by 25: 4738, 4763, 4788, and so on up to 5088 for String357. String358 then
        /// ends at 5100 + 13 = 5113, where String359 starts.
        /// </summary>
        public static string String329() => Cache[329] ?? Decode(329, 4738, 12);

        public static string String330() => Cache[330] ?? Decode(330, 4750, 13);

        public static string String331() => Cache[331] ?? Decode(331, 4763, 12);

        public static string String332() => Cache[332] ?? Decode(332, 4775, 13);

        public static string String333() => Cache[333] ?? Decode(333, 4788, 12);

        public static string String334() => Cache[334] ?? Decode(334, 4800, 13);

        public static string String335() => Cache[335] ?? Decode(335, 4813, 12);

        public static string String336() => Cache[336] ?? Decode(336, 4825, 13);

        public static string String337() => Cache[337] ?? Decode(337, 4838, 12);

        public static string String338() => Cache[338] ?? Decode(338, 4850, 13);

        public static string String339() => Cache[339] ?? Decode(339, 4863, 12);

        public static string String340() => Cache[340] ?? Decode(340, 4875, 13);

        public static string String341() => Cache[341] ?? Decode(341, 4888, 12);

        public static string String342() => Cache[342] ?? Decode(342, 4900, 13);

        public static string String343() => Cache[343] ?? Decode(343, 4913, 12);

        public static string String344() => Cache[344] ?? Decode(344, 4925, 13);

        public static string String345() => Cache[345] ?? Decode(345, 4938, 12);

        public static string String346() => Cache[346] ?? Decode(346, 4950, 13);

        public static string String347() => Cache[347] ?? Decode(347, 4963, 12);

        public static string String348() => Cache[348] ?? Decode(348, 4975, 13);

        public static string String349() => Cache[349] ?? Decode(349, 4988, 12);

        public static string String350() => Cache[350] ?? Decode(350, 5000, 13);

        public static string String351() => Cache[351] ?? Decode(351, 5013, 12);

        public static string String352() => Cache[352] ?? Decode(352, 5025, 13);

        public static string String353() => Cache[353] ?? Decode(353, 5038, 12);

        public static string String354() => Cache[354] ?? Decode(354, 5050, 13);

        public static string String355() => Cache[355] ?? Decode(355, 5063, 12);

        public static string String356() => Cache[356] ?? Decode(356, 5075, 13);

        public static string String357() => Cache[357] ?? Decode(357, 5088, 12);

        public static string String358() => Cache[358] ?? Decode(358, 5100, 13);

        public static string String359() => Cache[359] ?? Decode(359, 5113, 9);

        public static string String360() => Cache[360] ?? Decode(360, 5122, 18);

        public static string String361() => Cache[361] ?? Decode(361, 5140, 17);

        public static string String362() => Cache[362] ?? Decode(362, 5157, 17);

        public static string String363() => Cache[363] ?? Decode(363, 5174, 14);

        public static string String364() => Cache[364] ?? Decode(364, 5188, 12);

        public static string String365() => Cache[365] ?? Decode(365, 5200, 10);

        public static string String366() => Cache[366] ?? Decode(366, 5210, 28);

        public static string String367() => Cache[367] ?? Decode(367, 5238, 18);

        public static string String368() => Cache[368] ?? Decode(368, 5256, 8);

        public static string String369() => Cache[369] ?? Decode(369, 5264, 15);

        public static string String370() => Cache[370] ?? Decode(370, 5279, 8);

        public static string String371() => Cache[371] ?? Decode(371, 5287, 8);

        public static string String372() => Cache[372] ?? Decode(372, 5295, 8);

        public static string String373() => Cache[373] ?? Decode(373, 5303, 17);

        public static string String374() => Cache[374] ?? Decode(374, 5320, 7);

        public static string String375() => Cache[375] ?? Decode(375, 5327, 10);

        public static string String376() => Cache[376] ?? Decode(376, 5337, 8);

        public static string String377() => Cache[377] ?? Decode(377, 5345, 14);

        public static string String378() => Cache[378] ?? Decode(378, 5359, 7);

        public static string String379() => Cache[379] ?? Decode(379, 5366, 13);

        public static string String380() => Cache[380] ?? Decode(380, 5379, 15);

        public static string String381() => Cache[381] ?? Decode(381, 5394, 21);

        public static string String382() => Cache[382] ?? Decode(382, 5415, 8);

        public static string String383() => Cache[383] ?? Decode(383, 5423, 12);

        public static string String384() => Cache[384] ?? Decode(384, 5435, 12);

        public static string String385() => Cache[385] ?? Decode(385, 5447, 11);

        public static string String386() => Cache[386] ?? Decode(386, 5458, 16);

        public static string String387() => Cache[387] ?? Decode(387, 5474, 4);

        public static string String388() => Cache[388] ?? Decode(388, 5478, 4);

        public static string String389() => Cache[389] ?? Decode(389, 5482, 7);

        public static string String390() => Cache[390] ?? Decode(390, 5489, 7);

        public static string String391() => Cache[391] ?? Decode(391, 5496, 16);

        public static string String392() => Cache[392] ?? Decode(392, 5512, 12);

        public static string String393() => Cache[393] ?? Decode(393, 5524, 11);

        public static string String394() => Cache[394] ?? Decode(394, 5535, 20);

        public static string String395() => Cache[395] ?? Decode(395, 5555, 9);

        public static string String396() => Cache[396] ?? Decode(396, 5564, 21);

        public static string String397() => Cache[397] ?? Decode(397, 5585, 16);

        public static string String398() => Cache[398] ?? Decode(398, 5601, 5);

        public static string String399() => Cache[399] ?? Decode(399, 5606, 14);

        public static string String400() => Cache[400] ?? Decode(400, 5620, 12);

        public static string String401() => Cache[401] ?? Decode(401, 5632, 14);

        public static string String402() => Cache[402] ?? Decode(402, 5646, 18);

        public static string String403() => Cache[403] ?? Decode(403, 5664, 12);

        public static string String404() => Cache[404] ?? Decode(404, 5676, 15);

        public static string String405() => Cache[405] ?? Decode(405, 5691, 19);

        public static string String406() => Cache[406] ?? Decode(406, 5710, 13);

        public static string String407() => Cache[407] ?? Decode(407, 5723, 12);

        public static string String408() => Cache[408] ?? Decode(408, 5735, 7);

        /// <summary>
        /// String409 through String411 are 2-byte spans at 5742, 5744 and 5746. Each gives one char
        /// if its two bytes form a single two-byte UTF-8 sequence, or two chars if both bytes are
        /// below 0x80.
        /// </summary>
        public static string String409() => Cache[409] ?? Decode(409, 5742, 2);

        public static string String410() => Cache[410] ?? Decode(410, 5744, 2);

        public static string String411() => Cache[411] ?? Decode(411, 5746, 2);

        public static string String412() => Cache[412] ?? Decode(412, 5748, 12);

        public static string String413() => Cache[413] ?? Decode(413, 5760, 16);

        public static string String414() => Cache[414] ?? Decode(414, 5776, 15);

        public static string String415() => Cache[415] ?? Decode(415, 5791, 12);

        /// <summary>
        /// Ends the run of accessors with bytes 5803 through 5814. If Data is shorter than 5815
        /// bytes, GetString throws before the store, so slot 416 stays null and a later call tries
        /// the decode again rather than returning stale text.
        /// </summary>
        public static string String416() => Cache[416] ?? Decode(416, 5803, 12);
    }
}
