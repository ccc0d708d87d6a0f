/*
 * Each accessor returns the entry of km at a fixed index, from 773 up to 942 in declaration order.
 * Only when that entry is null does it return the result of kn, called with the same index and two
 * more integers. In every call, the second integer equals the previous call's second plus its
 * third, so the pairs run without gap or overlap from 12433 to 16809. No accessor keeps state of
 * its own or calls another, so they may be used in any order.
 */
using UnityEngine;
internal partial class jg
{
public static string Hw()
{
// The slot is read once into text, so the null test and the returned value come from the same
// read.
string text = km[773];
// The ?? operator evaluates its right side only for a null left side, so kn is not called when
// km[773] holds a value.
return text ?? kn(773, 12433, 10);
}
/// <summary>
/// Hw's second argument 12433 plus its third 10 gives 12443, the second argument used here.
/// </summary>
public static string HX()
{
string text = km[774];
return text ?? kn(774, 12443, 10);
}
/// <summary>
/// Hx and HX differ only in case; C# names are case-sensitive, so they are separate methods reading
/// 775 and 774.
/// </summary>
public static string Hx()
{
string text = km[775];
return text ?? kn(775, 12453, 6);
}
public static string HY()
{
string text = km[776];
return text ?? kn(776, 12459, 10);
}
public static string Hy()
{
string text = km[777];
return text ?? kn(777, 12469, 11);
}
/// <summary>
/// HZ passes 19 as its third argument, and Hz starts at 12480 plus 19, that is 12499.
/// </summary>
public static string HZ()
{
string text = km[778];
return text ?? kn(778, 12480, 19);
}
public static string Hz()
{
string text = km[779];
return text ?? kn(779, 12499, 16);
}
public static string hA()
{
string text = km[780];
return text ?? kn(780, 12515, 7);
}
public static string ha()
{
string text = km[781];
return text ?? kn(781, 12522, 14);
}
public static string hB()
{
string text = km[782];
return text ?? kn(782, 12536, 8);
}
public static string hb()
{
string text = km[783];
return text ?? kn(783, 12544, 16);
}
public static string hC()
{
string text = km[784];
return text ?? kn(784, 12560, 6);
}
public static string hc()
{
string text = km[785];
return text ?? kn(785, 12566, 10);
}
public static string hD()
{
string text = km[786];
return text ?? kn(786, 12576, 11);
}
public static string hd()
{
string text = km[787];
return text ?? kn(787, 12587, 16);
}
public static string hE()
{
string text = km[788];
return text ?? kn(788, 12603, 15);
}
public static string he()
{
string text = km[789];
return text ?? kn(789, 12618, 13);
}
public static string hF()
{
string text = km[790];
return text ?? kn(790, 12631, 9);
}
public static string hf()
{
string text = km[791];
return text ?? kn(791, 12640, 9);
}
public static string hG()
{
string text = km[792];
return text ?? kn(792, 12649, 8);
}
public static string hg()
{
string text = km[793];
return text ?? kn(793, 12657, 14);
}
public static string hH()
{
string text = km[794];
return text ?? kn(794, 12671, 21);
}
public static string hh()
{
string text = km[795];
return text ?? kn(795, 12692, 7);
}
public static string hI()
{
string text = km[796];
return text ?? kn(796, 12699, 8);
}
/// <summary>
/// hi passes 63, well above its neighbours; hJ therefore starts at 12707 plus 63, which is 12770.
/// </summary>
public static string hi()
{
string text = km[797];
return text ?? kn(797, 12707, 63);
}
public static string hJ()
{
string text = km[798];
return text ?? kn(798, 12770, 16);
}
public static string hj()
{
string text = km[799];
return text ?? kn(799, 12786, 16);
}
public static string hK()
{
string text = km[800];
return text ?? kn(800, 12802, 13);
}
public static string hk()
{
string text = km[801];
return text ?? kn(801, 12815, 16);
}
/// <summary>
/// hL's 12831 plus 38 gives 12869, the second argument of hl.
/// </summary>
public static string hL()
{
string text = km[802];
return text ?? kn(802, 12831, 38);
}
public static string hl()
{
string text = km[803];
return text ?? kn(803, 12869, 24);
}
public static string hM()
{
string text = km[804];
return text ?? kn(804, 12893, 41);
}
public static string hm()
{
string text = km[805];
return text ?? kn(805, 12934, 12);
}
/// <summary>
/// hN passes 80, so hn's second argument is 12946 plus 80, or 13026.
/// </summary>
public static string hN()
{
string text = km[806];
return text ?? kn(806, 12946, 80);
}
public static string hn()
{
string text = km[807];
return text ?? kn(807, 13026, 15);
}
public static string hO()
{
string text = km[808];
return text ?? kn(808, 13041, 12);
}
public static string ho()
{
string text = km[809];
return text ?? kn(809, 13053, 14);
}
public static string hP()
{
string text = km[810];
return text ?? kn(810, 13067, 29);
}
/// <summary>
/// hp passes the smallest third argument in this range, 1, so hQ starts at 13096 plus 1, which is
/// 13097.
/// </summary>
public static string hp()
{
string text = km[811];
return text ?? kn(811, 13096, 1);
}
public static string hQ()
{
string text = km[812];
return text ?? kn(812, 13097, 12);
}
public static string hq()
{
string text = km[813];
return text ?? kn(813, 13109, 6);
}
public static string hR()
{
string text = km[814];
return text ?? kn(814, 13115, 8);
}
public static string hr()
{
string text = km[815];
return text ?? kn(815, 13123, 43);
}
public static string hS()
{
string text = km[816];
return text ?? kn(816, 13166, 26);
}
public static string hs()
{
string text = km[817];
return text ?? kn(817, 13192, 30);
}
public static string hT()
{
string text = km[818];
return text ?? kn(818, 13222, 27);
}
public static string ht()
{
string text = km[819];
return text ?? kn(819, 13249, 11);
}
public static string hU()
{
string text = km[820];
return text ?? kn(820, 13260, 12);
}
public static string hu()
{
string text = km[821];
return text ?? kn(821, 13272, 11);
}
public static string hV()
{
string text = km[822];
return text ?? kn(822, 13283, 11);
}
public static string hv()
{
string text = km[823];
return text ?? kn(823, 13294, 20);
}
public static string hW()
{
string text = km[824];
return text ?? kn(824, 13314, 27);
}
public static string hw()
{
string text = km[825];
return text ?? kn(825, 13341, 6);
}
/// <summary>
/// hX's 13347 plus 4 gives 13351 for hx; small third arguments shift the next call by only that
/// much.
/// </summary>
public static string hX()
{
string text = km[826];
return text ?? kn(826, 13347, 4);
}
public static string hx()
{
string text = km[827];
return text ?? kn(827, 13351, 8);
}
public static string hY()
{
string text = km[828];
return text ?? kn(828, 13359, 13);
}
public static string hy()
{
string text = km[829];
return text ?? kn(829, 13372, 15);
}
public static string hZ()
{
string text = km[830];
return text ?? kn(830, 13387, 4);
}
public static string hz()
{
string text = km[831];
return text ?? kn(831, 13391, 11);
}
public static string IA()
{
string text = km[832];
return text ?? kn(832, 13402, 11);
}
public static string Ia()
{
string text = km[833];
return text ?? kn(833, 13413, 11);
}
public static string IB()
{
string text = km[834];
return text ?? kn(834, 13424, 19);
}
public static string Ib()
{
string text = km[835];
return text ?? kn(835, 13443, 8);
}
public static string IC()
{
string text = km[836];
return text ?? kn(836, 13451, 9);
}
public static string Ic()
{
string text = km[837];
return text ?? kn(837, 13460, 5);
}
/// <summary>
/// ID needs no escaping, because only the lowercase keywords if, in and is take the @ prefix
/// further down.
/// </summary>
public static string ID()
{
string text = km[838];
return text ?? kn(838, 13465, 21);
}
public static string Id()
{
string text = km[839];
return text ?? kn(839, 13486, 3);
}
public static string IE()
{
string text = km[840];
return text ?? kn(840, 13489, 13);
}
public static string Ie()
{
string text = km[841];
return text ?? kn(841, 13502, 29);
}
public static string IF()
{
string text = km[842];
return text ?? kn(842, 13531, 25);
}
public static string If()
{
string text = km[843];
return text ?? kn(843, 13556, 26);
}
public static string IG()
{
string text = km[844];
return text ?? kn(844, 13582, 27);
}
public static string Ig()
{
string text = km[845];
return text ?? kn(845, 13609, 12);
}
public static string IH()
{
string text = km[846];
return text ?? kn(846, 13621, 16);
}
public static string Ih()
{
string text = km[847];
return text ?? kn(847, 13637, 13);
}
public static string II()
{
string text = km[848];
return text ?? kn(848, 13650, 13);
}
public static string Ii()
{
string text = km[849];
return text ?? kn(849, 13663, 7);
}
public static string IJ()
{
string text = km[850];
return text ?? kn(850, 13670, 29);
}
public static string Ij()
{
string text = km[851];
return text ?? kn(851, 13699, 9);
}
public static string IK()
{
string text = km[852];
return text ?? kn(852, 13708, 17);
}
public static string Ik()
{
string text = km[853];
return text ?? kn(853, 13725, 4);
}
/// <summary>
/// IL through IO pass third arguments between 71 and 108; IL's 13729 plus 71 gives 13800 for Il.
/// </summary>
public static string IL()
{
string text = km[854];
return text ?? kn(854, 13729, 71);
}
public static string Il()
{
string text = km[855];
return text ?? kn(855, 13800, 83);
}
public static string IM()
{
string text = km[856];
return text ?? kn(856, 13883, 87);
}
public static string Im()
{
string text = km[857];
return text ?? kn(857, 13970, 88);
}
/// <summary>
/// IN passes 101, so In starts at 14058 plus 101, which is 14159.
/// </summary>
public static string IN()
{
string text = km[858];
return text ?? kn(858, 14058, 101);
}
public static string In()
{
string text = km[859];
return text ?? kn(859, 14159, 76);
}
/// <summary>
/// IO passes 108, and Io starts at 14235 plus 108, that is 14343.
/// </summary>
public static string IO()
{
string text = km[860];
return text ?? kn(860, 14235, 108);
}
public static string Io()
{
string text = km[861];
return text ?? kn(861, 14343, 103);
}
public static string IP()
{
string text = km[862];
return text ?? kn(862, 14446, 97);
}
public static string Ip()
{
string text = km[863];
return text ?? kn(863, 14543, 78);
}
public static string IQ()
{
string text = km[864];
return text ?? kn(864, 14621, 43);
}
public static string Iq()
{
string text = km[865];
return text ?? kn(865, 14664, 27);
}
public static string IR()
{
string text = km[866];
return text ?? kn(866, 14691, 51);
}
public static string Ir()
{
string text = km[867];
return text ?? kn(867, 14742, 37);
}
public static string IS()
{
string text = km[868];
return text ?? kn(868, 14779, 22);
}
public static string Is()
{
string text = km[869];
return text ?? kn(869, 14801, 43);
}
/// <summary>
/// IT's 14844 plus 5 gives 14849, the second argument of It.
/// </summary>
public static string IT()
{
string text = km[870];
return text ?? kn(870, 14844, 5);
}
public static string It()
{
string text = km[871];
return text ?? kn(871, 14849, 12);
}
public static string IU()
{
string text = km[872];
return text ?? kn(872, 14861, 15);
}
public static string Iu()
{
string text = km[873];
return text ?? kn(873, 14876, 13);
}
public static string IV()
{
string text = km[874];
return text ?? kn(874, 14889, 16);
}
public static string Iv()
{
string text = km[875];
return text ?? kn(875, 14905, 14);
}
public static string IW()
{
string text = km[876];
return text ?? kn(876, 14919, 15);
}
public static string Iw()
{
string text = km[877];
return text ?? kn(877, 14934, 9);
}
public static string IX()
{
string text = km[878];
return text ?? kn(878, 14943, 12);
}
public static string Ix()
{
string text = km[879];
return text ?? kn(879, 14955, 15);
}
public static string IY()
{
string text = km[880];
return text ?? kn(880, 14970, 17);
}
public static string Iy()
{
string text = km[881];
return text ?? kn(881, 14987, 21);
}
public static string IZ()
{
string text = km[882];
return text ?? kn(882, 15008, 19);
}
public static string Iz()
{
string text = km[883];
return text ?? kn(883, 15027, 21);
}
/// <summary>
/// iA and ia both pass 15, so ia starts at 15063 and iB at 15078.
/// </summary>
public static string iA()
{
string text = km[884];
return text ?? kn(884, 15048, 15);
}
public static string ia()
{
string text = km[885];
return text ?? kn(885, 15063, 15);
}
public static string iB()
{
string text = km[886];
return text ?? kn(886, 15078, 23);
}
public static string ib()
{
string text = km[887];
return text ?? kn(887, 15101, 23);
}
public static string iC()
{
string text = km[888];
return text ?? kn(888, 15124, 24);
}
public static string ic()
{
string text = km[889];
return text ?? kn(889, 15148, 25);
}
public static string iD()
{
string text = km[890];
return text ?? kn(890, 15173, 26);
}
public static string id()
{
string text = km[891];
return text ?? kn(891, 15199, 12);
}
public static string iE()
{
string text = km[892];
return text ?? kn(892, 15211, 27);
}
public static string ie()
{
string text = km[893];
return text ?? kn(893, 15238, 29);
}
public static string iF()
{
string text = km[894];
return text ?? kn(894, 15267, 28);
}
public static string @if()
{
string text = km[895];
return text ?? kn(895, 15295, 30);
}
public static string iG()
{
string text = km[896];
return text ?? kn(896, 15325, 19);
}
public static string ig()
{
string text = km[897];
return text ?? kn(897, 15344, 19);
}
public static string iH()
{
string text = km[898];
return text ?? kn(898, 15363, 18);
}
public static string ih()
{
string text = km[899];
return text ?? kn(899, 15381, 18);
}
public static string iI()
{
string text = km[900];
return text ?? kn(900, 15399, 24);
}
/// <summary>
/// ii passes 70, so iJ starts at 15423 plus 70, which is 15493.
/// </summary>
public static string ii()
{
string text = km[901];
return text ?? kn(901, 15423, 70);
}
public static string iJ()
{
string text = km[902];
return text ?? kn(902, 15493, 19);
}
public static string ij()
{
string text = km[903];
return text ?? kn(903, 15512, 24);
}
public static string iK()
{
string text = km[904];
return text ?? kn(904, 15536, 25);
}
public static string ik()
{
string text = km[905];
return text ?? kn(905, 15561, 26);
}
public static string iL()
{
string text = km[906];
return text ?? kn(906, 15587, 27);
}
public static string il()
{
string text = km[907];
return text ?? kn(907, 15614, 22);
}
public static string iM()
{
string text = km[908];
return text ?? kn(908, 15636, 23);
}
public static string im()
{
string text = km[909];
return text ?? kn(909, 15659, 21);
}
public static string iN()
{
string text = km[910];
return text ?? kn(910, 15680, 22);
}
public static string @in()
{
string text = km[911];
return text ?? kn(911, 15702, 43);
}
public static string iO()
{
string text = km[912];
return text ?? kn(912, 15745, 26);
}
public static string io()
{
string text = km[913];
return text ?? kn(913, 15771, 46);
}
public static string iP()
{
string text = km[914];
return text ?? kn(914, 15817, 34);
}
public static string ip()
{
string text = km[915];
return text ?? kn(915, 15851, 17);
}
public static string iQ()
{
string text = km[916];
return text ?? kn(916, 15868, 35);
}
public static string iq()
{
string text = km[917];
return text ?? kn(917, 15903, 17);
}
public static string iR()
{
string text = km[918];
return text ?? kn(918, 15920, 16);
}
public static string ir()
{
string text = km[919];
return text ?? kn(919, 15936, 16);
}
public static string iS()
{
string text = km[920];
return text ?? kn(920, 15952, 34);
}
public static string @is()
{
string text = km[921];
return text ?? kn(921, 15986, 16);
}
public static string iT()
{
string text = km[922];
return text ?? kn(922, 16002, 36);
}
public static string it()
{
string text = km[923];
return text ?? kn(923, 16038, 36);
}
public static string iU()
{
string text = km[924];
return text ?? kn(924, 16074, 50);
}
public static string iu()
{
string text = km[925];
return text ?? kn(925, 16124, 53);
}
public static string iV()
{
string text = km[926];
return text ?? kn(926, 16177, 57);
}
public static string iv()
{
string text = km[927];
return text ?? kn(927, 16234, 67);
}
public static string iW()
{
string text = km[928];
return text ?? kn(928, 16301, 67);
}
/// <summary>
/// iw passes 102, and iX starts at 16368 plus 102, which is 16470.
/// </summary>
public static string iw()
{
string text = km[929];
return text ?? kn(929, 16368, 102);
}
public static string iX()
{
string text = km[930];
return text ?? kn(930, 16470, 11);
}
public static string ix()
{
string text = km[931];
return text ?? kn(931, 16481, 12);
}
public static string iY()
{
string text = km[932];
return text ?? kn(932, 16493, 32);
}
public static string iy()
{
string text = km[933];
return text ?? kn(933, 16525, 16);
}
public static string iZ()
{
string text = km[934];
return text ?? kn(934, 16541, 42);
}
/// <summary>
/// iz passes 163, the largest third argument among these accessors; 16583 plus 163 gives 16746,
/// where JA starts.
/// </summary>
public static string iz()
{
string text = km[935];
return text ?? kn(935, 16583, 163);
}
public static string JA()
{
string text = km[936];
return text ?? kn(936, 16746, 5);
}
public static string Ja()
{
string text = km[937];
return text ?? kn(937, 16751, 6);
}
public static string JB()
{
string text = km[938];
return text ?? kn(938, 16757, 5);
}
public static string Jb()
{
string text = km[939];
return text ?? kn(939, 16762, 6);
}
public static string JC()
{
string text = km[940];
return text ?? kn(940, 16768, 7);
}
public static string Jc()
{
string text = km[941];
return text ?? kn(941, 16775, 9);
}
/// <summary>
/// JD reads index 942, the last here; its 16784 plus 25 gives 16809, which no call in this range
/// uses as a second argument.
/// </summary>
public static string JD()
{
string text = km[942];
return text ?? kn(942, 16784, 25);
}
}
