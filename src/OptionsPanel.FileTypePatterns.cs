using System.Windows.Forms;

public partial class OptionsPanel: UserControl
{
    /// <summary>
    /// Builds PlaybackState2.ErrorMessages in two passes driven by the FeatureFlags values. The
    /// first pass only counts entries in i. The second pass allocates the array and then fills it,
    /// slot by slot. Both passes must follow the same flag decisions, or the count and the fill
    /// will disagree.
    /// </summary>
    public static void InitializeStringTable()
    {
        // i is the entry count during the first pass and the write index during the second. It is
        // reset to zero between them.
        int i=0;
        // num stays a signed int so the steps can use negative constants. Each turn treats num ^
        // key as uint before taking the remainder, because the int remainder of a negative value
        // is negative and would match no case. For example, bits that read -1 as int give
        // 4294967295 as uint, and 4294967295 % 168 is 87.
        int num;
        // The starting state depends on FileExt1 and FileExt2. Case 148 repeats the FileExt2 choice, so
        // the same flags lead to the same path every time.
        if (FeatureFlags.FileExt1)
            num = 1565811632;
        else
            num = FeatureFlags.FileExt2 ? 1135225597 : 855224147;
        // Each turn XORs num with a fixed key and picks a case by the result modulo 168. Only a
        // value with no matching case reaches default, which ends the method.
        while (true)
        {
            // num2 is also the seed for the next state in most cases, so changing any constant
            // here or in a case sends the loop to a different case.
            uint num2 = (uint)(num ^ 2044315240);
            // With modulo 168, the reachable case labels run from 0 to 167. Any label outside that
            // range could never be selected.
            switch(num2 % 168U)
            {
            // Jumps to the same state that FileExt1 being set gives at the start.
            case 39U:
                // This constant must stay equal to the one chosen at the start when FileExt1 is
                // set. Changing only one of the two would make this case lead somewhere other than
                // the start.
                num = 1565811632;
                // i is left as it is. Reaching this case after some steps continues from the
                // current count instead of starting over.
                continue;
            // This counts one entry and then moves to the next state. Cases that only do i++
            // belong to the counting pass.
            case 103U:
                i++;
                // The next state is num2 times a constant, XORed with another constant. Overflow
                // wraps silently because the project does not enable checked arithmetic.
                num = (int)num2 * 1319647802 ^ 316695268;
                continue;
            // Every flag from FileExt3 to FileExt35 is tested in exactly two cases, and FileExt4
            // is read again in case 19. Both reads of a flag must see the same value. So
            // FeatureFlags must not change while this method runs, or the number of slots and the
            // number of writes can differ.
            case 115U:
                // The ! only swaps which constant goes with which flag value. Dropping it means
                // swapping the two constants as well.
                num = (!FeatureFlags.FileExt4) ? 291657082 : 814659872;
                continue;
            case 128U:
                num = FeatureFlags.FileExt17 ? 914459534 : 139327668;
                continue;
            case 162U:
                i++;
                // Multiplication binds tighter than ^, so this is (num2 * -600161962) ^ -5916670.
                // Parentheses around the two constants would change this state and every state
                // after it.
                num = (int)num2 * -600161962 ^ -5916670;
                continue;
            case 73U:
                // This writes the current slot and then advances i. It only works after case 123
                // has sized the array. Reaching it while ErrorMessages is null or too short would
                // throw.
                PlaybackState2.ErrorMessages[i] = Module1.gn<string>(1887799000u);
                // Slots the fill pass never writes keep the null that new string[i] gives them, so
                // a reader of the table can meet null entries.
                i++;
                num = (int)num2 * -756577374 ^ 182479509;
                continue;
            case 12U:
                // Here the write does not advance i, so the next state decides whether i moves on
                // or the slot is overwritten.
                PlaybackState2.ErrorMessages[i] = Module1.gn<string>(2890118529u);
                num = (int)num2 * -58337003 ^ 2098960527;
                continue;
            case 59U:
                PlaybackState2.ErrorMessages[i] = Module1.gk<string>(544003232u);
                num = (int)num2 * -246814298 ^ -713073920;
                continue;
            case 30U:
                i++;
                num = (int)num2 * 1832860391 ^ -1146905026;
                continue;
            case 161U:
                num = FeatureFlags.FileExt26 ? 1589599073 : 1883852329;
                continue;
            case 10U:
                num = FeatureFlags.FileExt34 ? 548940247 : 678909742;
                continue;
            case 151U:
                i++;
                num = (int)num2 * 916016162 ^ -211643287;
                continue;
            case 48U:
                num = FeatureFlags.FileExt33 ? 2142888328 : 637097418;
                continue;
            case 56U:
                num = FeatureFlags.FileExt29 ? 1211365916 : 1506005649;
                continue;
            case 114U:
                num = (!FeatureFlags.FileExt15) ? 1711449246 : 254617662;
                continue;
            case 19U:
                // This is the second read of FileExt4, after case 115.
                num = (!FeatureFlags.FileExt4) ? 443979677 : 1956560130;
                continue;
            case 75U:
                num = (!FeatureFlags.FileExt32) ? 1779931313 : 275241018;
                continue;
            case 122U:
                num = (!FeatureFlags.FileExt19) ? 341982742 : 273572766;
                continue;
            case 9U:
                i++;
                num = (int)num2 * 1108759612 ^ 55417708;
                continue;
            case 21U:
                i++;
                num = (int)num2 * 1243677089 ^ 1833080982;
                continue;
            case 105U:
                num = (!FeatureFlags.FileExt30) ? 1749459484 : 1035939310;
                continue;
            case 156U:
                num = FeatureFlags.FileExt18 ? 1576140120 : 1104486154;
                continue;
            case 42U:
                // Each write reads PlaybackState2.ErrorMessages again, so it lands in whatever
                // array the field holds at that moment. The method takes no lock. If another call
                // replaces the table between steps, the remaining writes go into that other array.
                PlaybackState2.ErrorMessages[i] = Module1.gn<string>(3561504647u);
                num = (int)num2 * 1857336454 ^ -1733516635;
                continue;
            case 64U:
                PlaybackState2.ErrorMessages[i] = Module1.gn<string>(4168607942u);
                num = (int)num2 * 1347735730 ^ -440889279;
                continue;
            case 34U:
                num = (!FeatureFlags.FileExt28) ? 1433104560 : 543899606;
                continue;
            case 167U:
                num = (!FeatureFlags.FileExt7) ? 476863652 : 823292853;
                continue;
            case 71U:
                num = FeatureFlags.FileExt12 ? 427184531 : 322333650;
                continue;
            case 16U:
                PlaybackState2.ErrorMessages[i] = Module1.gn<string>(1823516177u);
                num = (int)num2 * 614692334 ^ -183113473;
                continue;
            case 159U:
                num = (!FeatureFlags.FileExt23) ? 1975394439 : 625040137;
                continue;
            case 136U:
                // The counting pass ends here. The array gets exactly i slots, so the fill pass
                // can write at most that many entries before index i goes out of range.
                PlaybackState2.ErrorMessages[i] = Module1.gj<string>(1547610787u);
                num = (int)num2 * -653858750 ^ -567096377;
                continue;
            case 139U:
                PlaybackState2.ErrorMessages[i] = Module1.gm<string>(633247593u);
                i++;
                num = (int)num2 * -2141414971 ^ 1679727861;
                continue;
            case 93U:
                i++;
                num = (int)num2 * 1465780677 ^ -1564089094;
                continue;
            case 54U:
                num = (!FeatureFlags.FileExt20) ? 673102007 : 1359362345;
                continue;
            case 127U:
                i++;
                num = (int)num2 * 1556217423 ^ 527857092;
                continue;
            case 36U:
                num = FeatureFlags.FileExt9 ? 96010653 : 133577745;
                continue;
            case 134U:
                num = (!FeatureFlags.FileExt35) ? 1261056655 : 1454455443;
                continue;
            case 144U:
                i++;
                num = (int)num2 * -1297066200 ^ 1271298180;
                continue;
            case 109U:
                num = FeatureFlags.FileExt9 ? 684919724 : 1000492585;
                continue;
            case 49U:
                num = (!FeatureFlags.FileExt22) ? 38633836 : 2094129134;
                continue;
            case 90U:
                num = (!FeatureFlags.FileExt5) ? 342106636 : 2141788724;
                continue;
            case 126U:
                i++;
                num = (int)num2 * -1968241984 ^ 13176826;
                continue;
            case 129U:
                num = FeatureFlags.FileExt27 ? 1160457168 : 1355443161;
                continue;
            case 82U:
                num = FeatureFlags.FileExt24 ? 716980313 : 716204077;
                continue;
            case 120U:
                i++;
                num = (int)num2 * -948333674 ^ -756408022;
                continue;
            // FileExt2 is read in three places. The start and case 148 use the same pair of
            // constants, and this case uses a different pair, so it leads to states the start
            // never gives.
            case 98U:
                num = FeatureFlags.FileExt2 ? 442041967 : 2025598467;
                continue;
            case 145U:
                i++;
                num = (int)num2 * 1247153141 ^ 145810100;
                continue;
            case 153U:
                i++;
                num = (int)num2 * 975570501 ^ -1754980829;
                continue;
            case 125U:
                num = FeatureFlags.FileExt15 ? 349649640 : 1357544895;
                continue;
            case 44U:
                i++;
                num = (int)num2 * -2051267441 ^ 435035062;
                continue;
            case 152U:
                PlaybackState2.ErrorMessages[i] = Module1.gj<string>(4046516201u);
                num = (int)num2 * -1054344571 ^ 1567465913;
                continue;
            case 113U:
                num = (!FeatureFlags.FileExt29) ? 142834627 : 1458680271;
                continue;
            case 66U:
                i++;
                num = (int)num2 * -2024384719 ^ -1337212547;
                continue;
            case 163U:
                num = (!FeatureFlags.FileExt3) ? 151040915 : 2068567172;
                continue;
            case 50U:
                i++;
                num = (int)num2 * 1975348785 ^ -1595764477;
                continue;
            case 96U:
                num = (!FeatureFlags.FileExt17) ? 322503028 : 1694566720;
                continue;
            case 142U:
                i++;
                num = (int)num2 * -1023585480 ^ 517901715;
                continue;
            case 55U:
                i++;
                num = (int)num2 * 1136676651 ^ -629816710;
                continue;
            case 85U:
                num = (!FeatureFlags.FileExt25) ? 1435299741 : 1302519227;
                continue;
            case 84U:
                i++;
                num = (int)num2 * 344532694 ^ 1815505627;
                continue;
            case 29U:
                num = FeatureFlags.FileExt25 ? 1462183838 : 719041065;
                continue;
            case 25U:
                num = FeatureFlags.FileExt10 ? 299926387 : 1382650835;
                continue;
            case 138U:
                num = FeatureFlags.FileExt34 ? 2143911012 : 646292885;
                continue;
            case 43U:
                i++;
                num = (int)num2 * 782553312 ^ -167303151;
                continue;
            case 62U:
                i++;
                num = (int)num2 * -1673574860 ^ 1410812390;
                continue;
            case 155U:
                PlaybackState2.ErrorMessages[i] = Module1.gm<string>(1183197533u);
                num = (int)num2 * -1990731047 ^ -692872390;
                continue;
            case 94U:
                i++;
                num = (int)num2 * 1362475115 ^ -1724548498;
                continue;
            case 5U:
                PlaybackState2.ErrorMessages[i] = Module1.gl<string>(3358716394u);
                num = (int)num2 * 433098171 ^ -131612111;
                continue;
            case 47U:
                num = (!FeatureFlags.FileExt24) ? 1275339197 : 662249843;
                continue;
            case 130U:
                i++;
                num = (int)num2 * -808054341 ^ 1232316403;
                continue;
            case 86U:
                PlaybackState2.ErrorMessages[i] = Module1.gm<string>(1433837825u);
                num = (int)num2 * -1449532299 ^ 1080909138;
                continue;
            case 165U:
                PlaybackState2.ErrorMessages[i] = Module1.gl<string>(67132444u);
                num = (int)num2 * -1395760362 ^ 1252622054;
                continue;
            case 23U:
                num = FeatureFlags.FileExt21 ? 577723061 : 611979627;
                continue;
            case 108U:
                i++;
                num = (int)num2 * 1509438732 ^ 1496230546;
                continue;
            case 92U:
                num = FeatureFlags.FileExt6 ? 245485071 : 1226642335;
                continue;
            case 37U:
                num = (!FeatureFlags.FileExt14) ? 870889813 : 757759534;
                continue;
            case 53U:
                num = (!FeatureFlags.FileExt35) ? 1723397250 : 1233153767;
                continue;
            case 26U:
                PlaybackState2.ErrorMessages[i] = Module1.gk<string>(1737753953u);
                i++;
                num = (int)num2 * -1540794886 ^ 1164380471;
                continue;
            // If no counting step ran, i is still 0 and the table becomes an empty array. Any
            // write step after that throws IndexOutOfRangeException.
            case 123U:
                // Replaces any earlier table. Readers holding the old array keep the old contents.
                PlaybackState2.ErrorMessages = new string[i];
                // Restarts at slot zero so the fill pass writes from the front.
                i = 0;
                // FileExt1 is checked again here, choosing which chain of fill states follows. It
                // must match the choice made before counting so that both passes see the same
                // entries.
                num = ((!FeatureFlags.FileExt1) ? -1993880164 : -184981818) ^ (int)num2 * -81907054;
                continue;
            case 143U:
                i++;
                num = (int)num2 * -554693578 ^ -349239968;
                continue;
            case 8U:
                PlaybackState2.ErrorMessages[i] = Module1.gl<string>(3985216862u);
                num = (int)num2 * 329009108 ^ -1614251323;
                continue;
            case 1U:
                i++;
                num = (int)num2 * 94192954 ^ 372249566;
                continue;
            case 76U:
                i++;
                num = (int)num2 * -738421847 ^ -1633179023;
                continue;
            case 60U:
                i++;
                num = (int)num2 * 817420360 ^ -1239060215;
                continue;
            case 31U:
                num = (!FeatureFlags.FileExt11) ? 1437138414 : 880714378;
                continue;
            case 95U:
                PlaybackState2.ErrorMessages[i] = Module1.gj<string>(1724467348u);
                i++;
                num = (int)num2 * -2140604847 ^ 1207480584;
                continue;
            case 132U:
                i++;
                num = (int)num2 * -1823926275 ^ 197851985;
                continue;
            case 0U:
                i++;
                num = (int)num2 * 2012354925 ^ -75882756;
                continue;
            case 110U:
                num = (!FeatureFlags.FileExt13) ? 981682589 : 768376208;
                continue;
            case 68U:
                i++;
                num = (int)num2 * -603220263 ^ 1544857718;
                continue;
            case 107U:
                num = FeatureFlags.FileExt30 ? 1924261401 : 2121656610;
                continue;
            case 32U:
                PlaybackState2.ErrorMessages[i] = Module1.gk<string>(1728580226u);
                num = (int)num2 * -801729783 ^ -1310924980;
                continue;
            case 70U:
                PlaybackState2.ErrorMessages[i] = Module1.gl<string>(2387149370u);
                i++;
                num = (int)num2 * 1060678625 ^ -1815865010;
                continue;
            case 78U:
                num = (!FeatureFlags.FileExt16) ? 573661176 : 1437607816;
                continue;
            case 157U:
                i++;
                num = (int)num2 * -1171118223 ^ -279491350;
                continue;
            case 80U:
                i++;
                num = (int)num2 * -758376732 ^ 1511887978;
                continue;
            case 11U:
                i++;
                num = (int)num2 * 1701904365 ^ 1146327350;
                continue;
            case 45U:
                num = FeatureFlags.FileExt5 ? 118486011 : 2035776398;
                continue;
            case 18U:
                num = (!FeatureFlags.FileExt31) ? 564600867 : 1916780797;
                continue;
            case 158U:
                PlaybackState2.ErrorMessages[i] = Module1.gn<string>(1961601119u);
                num = (int)num2 * -551761457 ^ 1601528945;
                continue;
            case 2U:
                i++;
                num = (int)num2 * -1169203928 ^ -709484327;
                continue;
            case 13U:
                PlaybackState2.ErrorMessages[i] = Module1.gl<string>(3515341511u);
                num = (int)num2 * 75796670 ^ -1427335274;
                continue;
            case 154U:
                PlaybackState2.ErrorMessages[i] = Module1.gk<string>(2651956494u);
                num = (int)num2 * -364246942 ^ -1316613545;
                continue;
            case 117U:
                i++;
                num = (int)num2 * -241582129 ^ -1418918628;
                continue;
            case 89U:
                i++;
                num = (int)num2 * -1053995286 ^ 1972960360;
                continue;
            case 27U:
                num = (!FeatureFlags.FileExt3) ? 580851171 : 1157487450;
                continue;
            case 40U:
                i++;
                num = (int)num2 * -565381337 ^ -1649405424;
                continue;
            case 24U:
                i++;
                num = (int)num2 * 507348585 ^ 203668385;
                continue;
            case 140U:
                i++;
                num = (int)num2 * -456568642 ^ 305338084;
                continue;
            case 137U:
                i++;
                num = (int)num2 * 1176024144 ^ -1611189850;
                continue;
            case 149U:
                PlaybackState2.ErrorMessages[i] = Module1.gj<string>(1370754226u);
                i++;
                num = (int)num2 * 295303745 ^ -720657479;
                continue;
            case 166U:
                num = (!FeatureFlags.FileExt20) ? 966778217 : 1241818823;
                continue;
            case 22U:
                PlaybackState2.ErrorMessages[i] = Module1.gl<string>(2888841043u);
                num = (int)num2 * 1644323030 ^ 48494817;
                continue;
            case 133U:
                num = FeatureFlags.FileExt26 ? 458967358 : 1701132844;
                continue;
            case 135U:
                i++;
                num = (int)num2 * -480782792 ^ 1445440801;
                continue;
            case 150U:
                num = (!FeatureFlags.FileExt6) ? 357232007 : 151598194;
                continue;
            case 79U:
                PlaybackState2.ErrorMessages[i] = Module1.gn<string>(3828155235u);
                num = (int)num2 * 829356702 ^ 1488919184;
                continue;
            case 52U:
                i++;
                num = (int)num2 * -780181075 ^ -1589255287;
                continue;
            case 77U:
                num = FeatureFlags.FileExt14 ? 1512872702 : 159486842;
                continue;
            case 41U:
                i++;
                num = (int)num2 * 1366678157 ^ -1135504152;
                continue;
            case 160U:
                i++;
                num = (int)num2 * -782905819 ^ 1549712024;
                continue;
            case 101U:
                num = (!FeatureFlags.FileExt19) ? 1310339998 : 1652193584;
                continue;
            case 38U:
                num = (!FeatureFlags.FileExt12) ? 1409341430 : 1620840137;
                continue;
            case 4U:
                PlaybackState2.ErrorMessages[i] = Module1.gj<string>(2255037031u);
                i++;
                num = (int)num2 * -104959620 ^ 1741675909;
                continue;
            case 87U:
                PlaybackState2.ErrorMessages[i] = Module1.gn<string>(1759233354u);
                num = (int)num2 * -406146531 ^ -1432708067;
                continue;
            case 69U:
                i++;
                num = (int)num2 * -2111076239 ^ 1660611889;
                continue;
            case 51U:
                PlaybackState2.ErrorMessages[i] = Module1.gn<string>(1547346293u);
                num = (int)num2 * -1938295455 ^ 666536629;
                continue;
            case 83U:
                i++;
                num = (int)num2 * 30974932 ^ 637918249;
                continue;
            case 148U:
                num = FeatureFlags.FileExt2 ? 1135225597 : 855224147;
                continue;
            case 112U:
                i++;
                num = (int)num2 * 1390320043 ^ -1054271319;
                continue;
            case 58U:
                i++;
                num = (int)num2 * 1092098342 ^ 2071471346;
                continue;
            case 104U:
                PlaybackState2.ErrorMessages[i] = Module1.gk<string>(674603595u);
                i++;
                num = (int)num2 * -631076815 ^ 803744063;
                continue;
            case 99U:
                num = (!FeatureFlags.FileExt22) ? 59321415 : 971508800;
                continue;
            case 88U:
                i++;
                num = (int)num2 * -70618244 ^ 1205216477;
                continue;
            case 121U:
                i++;
                num = (int)num2 * -933087779 ^ -2137090720;
                continue;
            case 74U:
                i++;
                num = (int)num2 * -612561711 ^ -908626471;
                continue;
            case 35U:
                PlaybackState2.ErrorMessages[i] = Module1.gk<string>(2852443902u);
                num = (int)num2 * -1107196652 ^ -870153508;
                continue;
            case 17U:
                num = FeatureFlags.FileExt28 ? 1220144163 : 512416177;
                continue;
            case 72U:
                i++;
                num = (int)num2 * -2080555369 ^ -1293113643;
                continue;
            case 106U:
                // This clears the shared table before any counting. Until case 123 runs, other
                // code reading ErrorMessages will see null.
                PlaybackState2.ErrorMessages = null;
                // A fixed next state, not one derived from num2, so clearing always leads to the
                // same step.
                num = 1267558923;
                continue;
            case 67U:
                i++;
                num = (int)num2 * 1318751413 ^ -2106826319;
                continue;
            case 164U:
                num = (!FeatureFlags.FileExt27) ? 2102945858 : 1363984359;
                continue;
            case 131U:
                num = (!FeatureFlags.FileExt11) ? 1958318271 : 403938379;
                continue;
            case 20U:
                num = (!FeatureFlags.FileExt18) ? 68292021 : 1786495260;
                continue;
            case 100U:
                num = (!FeatureFlags.FileExt8) ? 732127900 : 1380147553;
                continue;
            case 28U:
                num = (!FeatureFlags.FileExt23) ? 2115734466 : 229457596;
                continue;
            case 14U:
                num = FeatureFlags.FileExt32 ? 836629066 : 570153808;
                continue;
            case 141U:
                num = FeatureFlags.FileExt8 ? 454940783 : 685851629;
                continue;
            case 81U:
                num = FeatureFlags.FileExt10 ? 975837893 : 509317047;
                continue;
            case 6U:
                i++;
                num = (int)num2 * 1474321869 ^ -1582629417;
                continue;
            case 7U:
                i++;
                num = (int)num2 * 1288212901 ^ 1473367648;
                continue;
            case 15U:
                num = (!FeatureFlags.FileExt7) ? 167421493 : 1112215644;
                continue;
            case 118U:
                i++;
                num = (int)num2 * -389202834 ^ -3992677;
                continue;
            case 91U:
                PlaybackState2.ErrorMessages[i] = Module1.gk<string>(2330042450u);
                num = (int)num2 * 210302422 ^ -166947897;
                continue;
            case 146U:
                num = FeatureFlags.FileExt13 ? 742653499 : 1752491581;
                continue;
            case 33U:
                num = (!FeatureFlags.FileExt21) ? 1164540489 : 1714053890;
                continue;
            case 97U:
                PlaybackState2.ErrorMessages[i] = Module1.gj<string>(1012458392u);
                num = (int)num2 * 28935436 ^ 787371748;
                continue;
            case 3U:
                i++;
                num = (int)num2 * -489109620 ^ -1551504662;
                continue;
            case 111U:
                PlaybackState2.ErrorMessages[i] = Module1.gm<string>(34628297u);
                num = (int)num2 * 722206301 ^ 56658855;
                continue;
            case 65U:
                num = (!FeatureFlags.FileExt33) ? 102680522 : 434550336;
                continue;
            case 147U:
                PlaybackState2.ErrorMessages[i] = Module1.gk<string>(1206178774u);
                num = (int)num2 * 729632921 ^ -2090285409;
                continue;
            case 61U:
                i++;
                num = (int)num2 * 942222789 ^ 890132347;
                continue;
            case 102U:
                i++;
                num = (int)num2 * -103807849 ^ 1032490161;
                continue;
            case 119U:
                num = FeatureFlags.FileExt16 ? 625451509 : 1580428416;
                continue;
            case 116U:
                num = (!FeatureFlags.FileExt31) ? 776533798 : 484606746;
                continue;
            case 46U:
                i++;
                num = (int)num2 * -1117740944 ^ -1070570058;
                continue;
            case 124U:
                PlaybackState2.ErrorMessages[i] = Module1.gj<string>(2082763182u);
                i++;
                num = (int)num2 * 1903645491 ^ -19556264;
                continue;
            case 57U:
                PlaybackState2.ErrorMessages[i] = Module1.gl<string>(913890673u);
                num = (int)num2 * 1919938589 ^ -507492382;
                continue;
            // Any state without a case stops the method. On this path the table may be null, or
            // only partly filled if it stops mid-fill.
            default:
                // This return is the only exit from the while loop, and no step limit bounds the
                // number of turns.
                return;
            }
        }
    }
}
