/*
 * Sets the visible texts, tooltips, positions, stacking order and menu item captions of the
 * settings panel's controls, and swaps the image shown in Callbacks.Picture38. Captions come from
 * ConfigInitializer fields, sometimes joined with values returned by Module1's generic calls, and
 * tooltips are set from BindingKeys values. Placement depends on FeatureFlags.LangID, on the scale
 * factors PlaybackState2.ScaleX and ScaleY, on PlaybackState2.UseBuffer and on whether Callbacks
 * is set. All of it runs inside one loop driven by an integer state: each pass turns the state
 * into a key, runs the case chosen by the key's remainder modulo 200, and computes the next state.
 */
using System.Drawing;
using System.Windows.Forms;

public partial class SettingsPanel : UserControl
{
	/// <summary>
	/// Lays out and captions the whole panel in one call. It reads shared settings from
	/// ConfigInitializer, FeatureFlags and PlaybackState2, so those must already hold their values
	/// when it runs. Any caption or position it sets replaces the one the control had before.
	/// </summary>
	public void ApplyLayout()
	{
		// Runs before the loop starts, so StepUpDown gets its tooltip on every call, whichever
		// cases the loop later visits.
		GetTooltipForControl(StepUpDown, BindingKeys.oe);
		// Starting value of the state machine. Case 111 puts this same value back, so reaching
		// that case starts the walk over from the beginning.
		int state = 299917300;
		// The loop has only one exit, the return in the default branch. Every other case ends with
		// continue, so any change here must still lead to a state whose key falls outside the
		// listed cases, or the method never returns.
		while (true)
		{
			// The key is the state XORed with one fixed constant, and the cast to uint keeps the
			// remainder below non-negative. For example, a key of 332 or 532 gives 332 % 200 =
			// 132, so both run case 132.
			uint key = (uint)(state ^ 401016095);
			switch (key % 200u)
			{
			case 111:
				state = 299917300;
				continue;
			case 117:
				// Most cases compute the next state this way. The multiplication uses the full
				// key, not just the case number, and it wraps around on overflow under C#'s
				// default unchecked arithmetic. Changing a constant in any of these formulas sends
				// the walk to a different case.
				state = (int)key * 1183575200 ^ 294330412;
				continue;
			case 29:
				// Layout differs by the value of FeatureFlags.LangID. Each branch like this one
				// sends the walk down a different chain of steps.
				state = (FeatureFlags.LangID != 3) ? 605725854 : 125545407;
				continue;
			case 20:
				// EnableCache's caption comes from ConfigInitializer.icv. Its tooltip is set
				// separately in case 123.
				SetControlText(EnableCache, ConfigInitializer.icv);
				state = (int)key * 537377850 ^ -655033202;
				continue;
			case 176:
				// Picture38 gets the image at index 2 of CellImages, passed through CloneImage and
				// cast to Image. Cases 150, 147, 166 and 100 do the same for indexes 0, 1, 3 and
				// 4. Which index is used depends on the branch that led here.
				SetPictureBoxImage(Callbacks.Picture38, (Image)CloneImage(GetImageAt(GetImageListImages(Callbacks.CellImages), 2)));
				state = 2042399389;
				continue;
			case 184:
				SetControlText(linkLabelFlicker, ConfigInitializer.idq);
				// The caption is iej followed by the string Module1.gk returns for its argument.
				// Cases 109 and 146 build captions for linkTimeFormat and linkTime from the same
				// iej prefix with other suffixes.
				SetControlText(linkMargin, ConcatStrings(ConfigInitializer.iej, Module1.gk<string>(4176963361u)));
				state = (int)key * -513471848 ^ -678795765;
				continue;
			case 191:
				SetControlText(AutoComplete, ConfigInitializer.idy);
				state = (int)key * -373592799 ^ 733757173;
				continue;
			case 72:
				// DetailsResolutionCheckBox is placed at one of four fixed lefts: 121 here, 125 in
				// case 8, 127 in case 13 and 131 in case 113. Cases 72, 13 and 113 all jump to
				// state 520273744, so they lead on to the same next case.
				SetControlLeft(DetailsResolutionCheckBox, 121);
				state = 520273744;
				continue;
			case 26:
				SetControlText(Callbacks.Link05, ConcatThreeStrings(Module1.gl<string>(2205605062u), ConfigInitializer.hxq, Module1.gn<string>(3700618238u)));
				SetControlText(Callbacks.Link04, ConfigInitializer.hxo);
				state = (int)key * -842162114 ^ 635352108;
				continue;
			case 40:
				SetControlText(Callbacks.Radio34, ConcatStrings(Module1.gm<string>(3194810332u), ConfigInitializer.ihv));
				state = (int)key * -1018936395 ^ 750833920;
				continue;
			case 110:
				SetControlText(linkResetB, ConcatThreeStrings(Module1.gn<string>(3700618238u), ConfigInitializer.ici, Module1.gm<string>(3194810332u)));
				state = (int)key * -1580144746 ^ -517692928;
				continue;
			case 149:
				// Each of quadMenu, quintMenu, quadSecondMenu and sextMenu is addressed by item
				// position. Positions 0 to 3 always take iev, iew, iex and iey, so the items in
				// these menus must keep that order for the captions to land on the right items.
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(quadMenu), 1), ConfigInitializer.iew);
				state = (int)key * -576456311 ^ 2108825345;
				continue;
			case 119:
				SetControlText(labelRows, ConfigInitializer.icn);
				// The label sits 3 pixels left of the position stored in ico. For example, ico =
				// 120 gives a left of 117. Case 194 uses the same offset for labelQuality with
				// icq.
				SetControlLeft(labelRows, ConfigInitializer.ico - 3);
				state = (int)key * 1702800610 ^ -915599295;
				continue;
			case 183:
				state = (int)key * -276199532 ^ -702698240;
				continue;
			case 132:
				GetTooltipForControl(NotifyDelayInput, BindingKeys.oh);
				GetTooltipForControl(CropCheck, BindingKeys.ou);
				GetTooltipForControl(CutEdgesCheckBox, BindingKeys.ox);
				state = (int)key * -1396164230 ^ 1200654659;
				continue;
			case 112:
				state = (int)key * -911538501 ^ 1351731041;
				continue;
			case 139:
				GetTooltipForControl(FormatCombo, BindingKeys.ov);
				state = (int)key * -261205037 ^ -1412208674;
				continue;
			case 59:
				// Float times scale, truncated by the int cast. For example, ScaleX = 1.25 gives
				// 189 × 1.25 = 236.25, which becomes 236. Case 145 uses 186 instead, giving 232 at
				// the same scale.
				SetControlLeft(labelResetB, (int)(189f * PlaybackState2.ScaleX));
				state = 603736894;
				continue;
			case 126:
				GetTooltipForControl(DefaultLink, BindingKeys.oa);
				state = (int)key * 1004142754 ^ 2122328753;
				continue;
			case 38:
				// Reads panelGroupI's left at the moment this case runs. If case 62 or case 6 has
				// already moved the panel, the link follows the new position plus 13 × ScaleX.
				SetControlLeft(linkDuration, GetControlLeft(panelGroupI) + (int)(13f * PlaybackState2.ScaleX));
				state = 988995755;
				continue;
			case 102:
				SetControlText(CutEdgesCheckBox, ConfigInitializer.iec);
				// CursorPreview's left is taken from BaseLimit. Case 83 later reads that left to
				// place linkLabelCounter 16 × ScaleX to its right.
				SetControlLeft(CursorPreview, ConfigInitializer.BaseLimit);
				state = (int)key * -967907984 ^ -793000340;
				continue;
			case 196:
				GetTooltipForControl(AutoHeightCheckBox, BindingKeys.oq);
				GetTooltipForControl(AutoFitCheck, BindingKeys.os);
				state = (int)key * 739973272 ^ -539073343;
				continue;
			case 153:
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(quintMenu), 0), ConfigInitializer.iev);
				state = (int)key * 1560253074 ^ 1998093069;
				continue;
			case 47:
				SetControlText(Callbacks.Radio35, ConcatStrings(Module1.gk<string>(3514787819u), ConfigInitializer.ihx));
				state = (int)key * 540369911 ^ 749408593;
				continue;
			case 174:
				// The LangID test picks one of two constants, which is then XORed with the scaled
				// key. This is how a language check here still produces a next state that depends
				// on the current key.
				state = ((FeatureFlags.LangID != 3) ? -260433358 : -859139063) ^ (int)key * 2105851029;
				continue;
			case 151:
				SetControlText(linkFont, ConfigInitializer.idh);
				SetControlText(linkFontSizeAlt, ConfigInitializer.iei);
				state = (int)key * -699838873 ^ 989172566;
				continue;
			case 8:
				SetControlLeft(DetailsResolutionCheckBox, 125);
				state = 693559934;
				continue;
			case 91:
				GetTooltipForControl(ColorLink, BindingKeys.pf);
				state = (int)key * 1423909443 ^ -83379667;
				continue;
			case 2:
				// The link starts 70 × ScaleX to the right of the position held in icb. Case 114
				// places linkOpenSource from icd with the same 70 offset, and linkTrayE from icf
				// with an 86 offset.
				SetControlLeft(linkOpenFilter, ConfigInitializer.icb + (int)(70f * PlaybackState2.ScaleX));
				GetTooltipForControl(linkOpenFilter, BindingKeys.oc);
				state = (int)key * 1119224133 ^ 1094891255;
				continue;
			case 133:
				// Fixed tops put StepUpDown above ColumnsInput. StepUpDown is then brought to the
				// front so it draws over any control it overlaps. Cases 9, 14, 90, 93 and 115 do
				// the same for other up-down and input controls.
				SetControlTop(StepUpDown, 30);
				SetControlTop(ColumnsInput, 52);
				BringControlToFront(StepUpDown);
				state = (int)key * 1675638702 ^ -407857523;
				continue;
			case 198:
				SetControlText(linkOpenFilter, ConfigInitializer.ica);
				state = 775315453;
				continue;
			case 150:
				// Each image branch (cases 150, 147, 176, 166, 100) ends with a fixed state or a
				// key-based one, so after setting the picture the walk moves on to a path of its
				// own.
				SetPictureBoxImage(Callbacks.Picture38, (Image)CloneImage(GetImageAt(GetImageListImages(Callbacks.CellImages), 0)));
				state = 1546772197;
				continue;
			case 157:
				BringControlToFront(CompactMode);
				SetControlLeft(ShadowContourCheckBox, 181);
				state = (int)key * 1215123347 ^ -2041962784;
				continue;
			case 57:
				// linkResetC's left is derived from the right edge of DetailsResolutionCheckBox
				// minus a small gap of 4 to 7 pixels, chosen by the case. For example, left 125
				// and width 80 give a right edge of 205, and minus 5 gives 200.
				SetControlLeft(linkResetC, GetControlLeft(DetailsResolutionCheckBox) + GetControlWidth(DetailsResolutionCheckBox) - 5);
				state = 749639514;
				continue;
			case 52:
				SetControlText(CropCheck, ConfigInitializer.iet);
				state = (int)key * 716902543 ^ 471464999;
				continue;
			case 9:
				BringControlToFront(MarginUpDown);
				SetControlTop(MaxSizeInput, 28);
				SetControlTop(NotifyDelayInput, 51);
				BringControlToFront(MaxSizeInput);
				state = (int)key * -402815885 ^ 577916942;
				continue;
			case 173:
				SetControlText(linkCompressionC, ConfigInitializer.idh);
				SetControlText(linkSmoothing, ConfigInitializer.idp);
				state = 1726165169;
				continue;
			case 95:
				// The branch depends on the value of FeatureFlags.LangID (5 here). Cases 18 and
				// 170 test the same value.
				state = (FeatureFlags.LangID != 5) ? 521947770 : 1405313717;
				continue;
			case 24:
				SetControlText(AutoHeightCheckBox, ConfigInitializer.icr);
				SetControlText(AutoFitCheck, ConfigInitializer.ics);
				state = (int)key * 20524752 ^ 111855027;
				continue;
			case 50:
				SetControlText(AnimatedPNGCheckBox, ConfigInitializer.iel);
				SetControlText(DropShadowCheckBox, ConfigInitializer.iem);
				state = (int)key * -625327387 ^ 1441033887;
				continue;
			case 74:
				state = (FeatureFlags.LangID != 2) ? 1608588320 : 1666034337;
				continue;
			case 25:
				state = ((FeatureFlags.LangID != 7) ? 1006458985 : 1156749420) ^ (int)key * 1927945793;
				continue;
			case 160:
				SetControlText(Callbacks.secondSelector, ConfigInitializer.hxm);
				SetControlText(Callbacks.Link01, ConfigInitializer.hxk);
				state = (int)key * 968706032 ^ 1590411661;
				continue;
			case 197:
				SetControlLeft(CompactMode, 42);
				state = (int)key * 1490617159 ^ 1491709181;
				continue;
			case 167:
				// PlaybackState2.UseBuffer chooses between two fixed states. Cases 125 and 144
				// test the same flag but mix the result with the key.
				state = PlaybackState2.UseBuffer ? 453814342 : 502225057;
				continue;
			case 66:
				SetControlText(linkFontAlt, ConfigInitializer.iei);
				state = (int)key * -1635465324 ^ 73279538;
				continue;
			case 136:
				GetTooltipForControl(linkTrayE, BindingKeys.ob);
				state = (int)key * -648651315 ^ -143868431;
				continue;
			case 104:
				SetControlText(linkSmoothingD, ConfigInitializer.idh);
				SetControlText(ShowGridLines, ConfigInitializer.ief);
				state = (int)key * 1495315111 ^ -1797552548;
				continue;
			case 137:
				// Links 10, 11 and 12 all get the caption ihs (see also case 77).
				SetControlText(Callbacks.Link12, ConfigInitializer.ihs);
				state = (int)key * 969187082 ^ -1137127119;
				continue;
			case 192:
				SetControlText(Callbacks.firstSelector, ConfigInitializer.hyr);
				state = (int)key * -1512145819 ^ 72112295;
				continue;
			case 61:
				SetControlText(LoadLink, ConfigInitializer.ibv);
				state = (int)key * 1797040319 ^ 618550512;
				continue;
			case 168:
				SetControlTop(ShadowContourCheckBox, 88);
				state = (int)key * -956919968 ^ -1756698337;
				continue;
			case 86:
				state = ((FeatureFlags.LangID != 1) ? 891400613 : 1566449821) ^ (int)key * 1728461146;
				continue;
			case 140:
				SetControlLeft(labelResetA, ConfigInitializer.ida);
				state = (int)key * -1628618951 ^ 701612901;
				continue;
			case 109:
				SetControlText(linkTimeFormat, ConcatStrings(ConfigInitializer.iej, Module1.gn<string>(1686459884u)));
				state = (int)key * -1731782645 ^ -1339654868;
				continue;
			case 41:
				SetControlText(DetailsFileNameCheckBox, ConfigInitializer.idr);
				state = (int)key * 425998744 ^ 1144057291;
				continue;
			case 130:
				GetTooltipForControl(GapHeightUpDown, BindingKeys.om);
				GetTooltipForControl(HeightUpDown, BindingKeys.oo);
				state = (int)key * 1284957252 ^ 236236765;
				continue;
			case 122:
				SetControlLeft(linkResetC, GetControlLeft(DetailsResolutionCheckBox) + GetControlWidth(DetailsResolutionCheckBox) - 7);
				state = 1002514188;
				continue;
			case 194:
				SetControlLeft(labelQuality, ConfigInitializer.icq - 3);
				state = (int)key * 1483452482 ^ 1417323780;
				continue;
			case 141:
				SetControlText(DetailsAudioCheckBox, ConfigInitializer.idz);
				state = (int)key * 688849676 ^ 1719581112;
				continue;
			case 23:
				// Link08 and Link09 copy Link07's current left, so they line up with whatever left
				// case 193 (25) or case 188 (14) set, if either ran before this case. All three
				// links then receive the same caption, ihr.
				SetControlLeft(Callbacks.Link08, GetControlLeft(Callbacks.Link07));
				SetControlLeft(Callbacks.Link09, GetControlLeft(Callbacks.Link07));
				SetControlText(Callbacks.Link07, ConfigInitializer.ihr);
				SetControlText(Callbacks.Link08, ConfigInitializer.ihr);
				SetControlText(Callbacks.Link09, ConfigInitializer.ihr);
				state = 289249794;
				continue;
			case 108:
				SetControlText(labelRadioB, ConfigInitializer.ieu);
				// Centers ClassicStyle horizontally within panelResetE. For example, a panel width
				// of 120 and a control width of 50 give (120 − 50) / 2 = 35. Integer division
				// drops any half pixel.
				SetControlLeft(ClassicStyle, (GetControlWidth(panelResetE) - GetControlWidth(ClassicStyle)) / 2);
				state = (int)key * 846433686 ^ -1619008932;
				continue;
			case 92:
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(quadSecondMenu), 3), ConfigInitializer.iey);
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(sextMenu), 0), ConfigInitializer.iev);
				state = (int)key * 639806311 ^ 589468107;
				continue;
			case 169:
				state = ((FeatureFlags.LangID != 4) ? 651512551 : 1477602245) ^ (int)key * 704465274;
				continue;
			case 71:
				GetTooltipForControl(ResetLink, BindingKeys.nz);
				state = (int)key * -1819538986 ^ 1722579037;
				continue;
			case 129:
				state = ((FeatureFlags.LangID == 4) ? 1147862485 : 1541305783) ^ (int)key * 1755182761;
				continue;
			case 158:
				state = ((FeatureFlags.LangID == 3) ? 1575428093 : 2087514157) ^ (int)key * 1520812419;
				continue;
			case 164:
				SetControlText(ConfirmExit, ConfigInitializer.idv);
				// ConfirmExit, DetailsResolutionCheckBox and DetailsDurationCheckBox get
				// consecutive ConfigInitializer captions idv, idw and idx. idx is reused in case
				// 156 as the prefix of labelLanguageB's caption.
				SetControlText(DetailsResolutionCheckBox, ConfigInitializer.idw);
				SetControlText(DetailsDurationCheckBox, ConfigInitializer.idx);
				state = (int)key * -191499697 ^ 982593668;
				continue;
			case 21:
				state = (FeatureFlags.LangID != 3) ? 1191821238 : 130209814;
				continue;
			case 145:
				SetControlLeft(labelResetB, (int)(186f * PlaybackState2.ScaleX));
				state = (int)key * -1206506359 ^ 1541707279;
				continue;
			case 42:
				GetTooltipForControl(GridSpacing, BindingKeys.op);
				state = (int)key * -259805338 ^ 928113207;
				continue;
			case 162:
				state = (int)key * -2093207720 ^ -1438073592;
				continue;
			case 39:
				SetControlLeft(ResetLink, (int)(236f * PlaybackState2.ScaleX));
				state = (int)key * 1316873449 ^ -1195110927;
				continue;
			case 35:
				SetControlText(CustomTextCheck, ConfigInitializer.iea);
				state = (int)key * 501699845 ^ -1453278198;
				continue;
			case 69:
				SetControlText(ClassicStyle, ConfigInitializer.ier);
				SetControlText(AutoRadio, ConfigInitializer.ies);
				state = (int)key * 872447642 ^ 707253281;
				continue;
			case 34:
				SetControlText(GrayScaleCheckBox, ConfigInitializer.iek);
				state = (int)key * 774143437 ^ 1159719727;
				continue;
			case 30:
				GetTooltipForControl(CaptureCheck, BindingKeys.oi);
				state = (int)key * -11725729 ^ 1284521073;
				continue;
			case 97:
				state = (int)key * -83574390 ^ -1126669286;
				continue;
			case 185:
				SetControlText(ApplyLink, ConfigInitializer.ibx);
				// ApplyLink gets both its caption and its tooltip here. ResetLink gets its caption
				// here, but its tooltip is set in case 71.
				GetTooltipForControl(ApplyLink, BindingKeys.ny);
				SetControlText(ResetLink, ConfigInitializer.iby);
				state = (int)key * 1704328440 ^ -152234328;
				continue;
			case 159:
				GetTooltipForControl(labelLanguageC, BindingKeys.ow);
				state = (int)key * 1324512501 ^ 1611004665;
				continue;
			case 131:
				SetControlText(labelHeight, ConfigInitializer.icj);
				SetControlLeft(labelHeight, ConfigInitializer.ick);
				SetControlText(labelWidth, ConfigInitializer.icl);
				state = (int)key * 116592977 ^ -575293950;
				continue;
			case 73:
				SetControlLeft(linkResetC, GetControlLeft(DetailsResolutionCheckBox) + GetControlWidth(DetailsResolutionCheckBox) - 6);
				state = (int)key * 1285909075 ^ 1261025041;
				continue;
			case 14:
				SetControlTop(HeightUpDown, 28);
				SetControlTop(GridSpacing, 51);
				state = (int)key * 477241402 ^ 852879950;
				continue;
			case 179:
				state = (FeatureFlags.LangID == 3) ? 696468127 : 1196076727;
				continue;
			case 147:
				SetPictureBoxImage(Callbacks.Picture38, (Image)CloneImage(GetImageAt(GetImageListImages(Callbacks.CellImages), 1)));
				state = (int)key * 1825814973 ^ -822896411;
				continue;
			case 80:
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(quintMenu), 1), ConfigInitializer.iew);
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(quintMenu), 2), ConfigInitializer.iex);
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(quintMenu), 3), ConfigInitializer.iey);
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(quintMenu), 4), ConfigInitializer.iez);
				state = (int)key * -206274801 ^ -1748387214;
				continue;
			case 143:
				// Tests whether Picture38 currently holds an image, and mixes the result with the
				// key to choose the next state. The null case and the non-null case therefore
				// continue along different paths; only the latter is where a held image exists for
				// case 165 to dispose.
				state = ((GetPictureBoxImage(Callbacks.Picture38) != null) ? -754317955 : -477845619) ^ (int)key * -1080340087;
				continue;
			case 28:
				SetControlText(linkOutline, ConfigInitializer.idp);
				SetControlText(linkAccent, ConfigInitializer.idq);
				state = (int)key * 1995585994 ^ -729363667;
				continue;
			case 18:
				state = (FeatureFlags.LangID != 5) ? 1492955410 : 1330896604;
				continue;
			case 82:
				SetControlText(ScaleLayout, ConfigInitializer.idq);
				state = (int)key * 518450274 ^ -348856522;
				continue;
			case 171:
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(quadSecondMenu), 1), ConfigInitializer.iew);
				state = (int)key * -1420357169 ^ 1384168908;
				continue;
			case 15:
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(sextMenu), 5), ConfigInitializer.ifb);
				// LinkContextMenu items 0 to 2 all start with iei and differ only in the suffix
				// each Module1 call returns.
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(LinkContextMenu), 0), ConcatStrings(ConfigInitializer.iei, Module1.gm<string>(2470870890u)));
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(LinkContextMenu), 1), ConcatStrings(ConfigInitializer.iei, Module1.gn<string>(2357846002u)));
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(LinkContextMenu), 2), ConcatStrings(ConfigInitializer.iei, Module1.gj<string>(2654938495u)));
				// A vertical scale of at most 1 and one above 1 lead to different paths. Cases
				// 105, 56 and 36 also branch on ScaleY, the last two at the 1.5 threshold.
				state = ((PlaybackState2.ScaleY <= 1d) ? 676831957 : 777953970) ^ (int)key * -187868221;
				continue;
			case 172:
				SetControlText(AsOriginalCheckBox, ConfigInitializer.ict);
				state = (int)key * 930412448 ^ 1348031091;
				continue;
			case 51:
				SetControlText(labelQuality, ConfigInitializer.icp);
				state = (int)key * -402024179 ^ -555831926;
				continue;
			case 85:
				state = (FeatureFlags.LangID != 1) ? 1852562583 : 144021777;
				continue;
			case 88:
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(sextMenu), 1), ConfigInitializer.iew);
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(sextMenu), 2), ConfigInitializer.iex);
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(sextMenu), 3), ConfigInitializer.iey);
				state = (int)key * 1598028462 ^ 883019428;
				continue;
			case 12:
				GetTooltipForControl(LoadLink, BindingKeys.nw);
				SetControlText(SaveLink, ConfigInitializer.ibw);
				state = (int)key * 464642702 ^ -1189518438;
				continue;
			case 127:
				state = ((FeatureFlags.LangID != 7) ? -1731403478 : -2072167385) ^ (int)key * 1114855572;
				continue;
			case 123:
				GetTooltipForControl(ColumnsInput, BindingKeys.of);
				GetTooltipForControl(MaxSizeInput, BindingKeys.og);
				GetTooltipForControl(MarginUpDown, BindingKeys.oj);
				GetTooltipForControl(EnableCache, BindingKeys.ok);
				GetTooltipForControl(GapWidthUpDown, BindingKeys.ol);
				state = (int)key * -888693694 ^ -491477685;
				continue;
			case 124:
				SetControlText(Callbacks.Link13, ConcatThreeStrings(Module1.gm<string>(3194810332u), ConfigInitializer.iht, Module1.gn<string>(3700618238u)));
				state = (int)key * 839275032 ^ 1715084083;
				continue;
			case 142:
				SetControlLeft(labelWidth, ConfigInitializer.icm);
				state = (int)key * -1073630540 ^ -1960907260;
				continue;
			case 155:
				GetTooltipForControl(BorderLink, BindingKeys.pg);
				GetTooltipForControl(FontLink, BindingKeys.ph);
				state = (int)key * -1668490446 ^ -831717460;
				continue;
			case 33:
				state = (FeatureFlags.LangID == 1) ? 1776704936 : 732450147;
				continue;
			case 53:
				SetControlLeft(LoadLink, (int)(13f * PlaybackState2.ScaleX));
				state = 310598868;
				continue;
			case 10:
				state = ((FeatureFlags.LangID != 7) ? -234147580 : -1506792974) ^ (int)key * 1365344979;
				continue;
			case 37:
				SetControlText(labelResetC, ConfigInitializer.ieq);
				state = (int)key * -1238918620 ^ -650347591;
				continue;
			case 170:
				state = (FeatureFlags.LangID == 5) ? 1673826694 : 1678123080;
				continue;
			case 19:
				SetControlLeft(AutoRadio, (GetControlWidth(panelResetF) - GetControlWidth(AutoRadio)) / 2);
				SetControlText(linkResetDefaults, ConfigInitializer.icg);
				// Centers linkResetDefaults in a 72-pixel slot starting at ThumbnailPanel's left,
				// then shifts it one pixel right. For example, left 100 and link width 40 give 100
				// + (72 − 40) / 2 + 1 = 117. A link wider than 72 pixels makes the middle term
				// negative, so it extends left of the panel.
				SetControlLeft(linkResetDefaults, GetControlLeft(ThumbnailPanel) + (72 - GetControlWidth(linkResetDefaults)) / 2 + 1);
				state = (int)key * 69814108 ^ -95941078;
				continue;
			case 193:
				SetControlLeft(Callbacks.Link07, 25);
				state = 1142497976;
				continue;
			case 48:
				SetControlText(DefaultLink, ConfigInitializer.ibz);
				state = (int)key * -745494512 ^ -174653199;
				continue;
			case 70:
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(quadSecondMenu), 2), ConfigInitializer.iex);
				state = (int)key * -1509638218 ^ -231016921;
				continue;
			case 79:
				// ConfirmDelete is placed at 212 here or 210 in case 177. Both cases then branch
				// on whether LangID equals 2.
				SetControlLeft(ConfirmDelete, 212);
				state = (FeatureFlags.LangID != 2) ? 1578858377 : 195448135;
				continue;
			case 44:
				SetControlTop(labelTrayB, 66);
				state = (int)key * 1156849787 ^ -1699465598;
				continue;
			case 175:
				SetControlText(Callbacks.Link02, ConfigInitializer.hxn);
				state = (int)key * 1960558894 ^ 502251458;
				continue;
			case 5:
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(quadSecondMenu), 0), ConfigInitializer.iev);
				state = (int)key * 1146804209 ^ -1504051863;
				continue;
			case 188:
				SetControlLeft(Callbacks.Link07, 14);
				// An alternative left for Link07. It leads on through a key-based state, while
				// case 193 jumps to a fixed state.
				state = (int)key * -2027861485 ^ 1250305505;
				continue;
			case 32:
				GetTooltipForControl(AnimatedTileNumUpDown, BindingKeys.pb);
				state = (int)key * -2046013460 ^ 763630614;
				continue;
			case 120:
				SetControlLeft(linkResetC, GetControlLeft(DetailsResolutionCheckBox) + GetControlWidth(DetailsResolutionCheckBox) - 4);
				state = 1002514188;
				continue;
			case 54:
				SetControlText(labelInterval, ConfigInitializer.idc);
				SetControlLeft(labelInterval, ConfigInitializer.idd);
				state = (int)key * -1201704241 ^ -1434424201;
				continue;
			case 115:
				BringControlToFront(GridSpacing);
				state = (int)key * -1466002297 ^ 850818903;
				continue;
			case 31:
				state = (FeatureFlags.LangID != 7) ? 246341341 : 265111619;
				continue;
			case 67:
				SetControlLeft(SaveLink, (int)(87f * PlaybackState2.ScaleX));
				SetControlLeft(ApplyLink, (int)(161f * PlaybackState2.ScaleX));
				state = (int)key * -1574832297 ^ -1211551555;
				continue;
			case 121:
				GetTooltipForControl(AnimatedDurationComboBox, BindingKeys.ow);
				state = (int)key * -2071497269 ^ -764508160;
				continue;
			case 45:
				state = (int)key * 1751611777 ^ 1113073257;
				continue;
			case 163:
				SetControlText(linkSmoothingC, ConfigInitializer.idh);
				SetControlText(linkFilename, ConcatThreeStrings(Module1.gk<string>(3514787819u), ConfigInitializer.ieg, Module1.gn<string>(3700618238u)));
				state = (int)key * -25902270 ^ -1761545217;
				continue;
			case 125:
				state = ((!PlaybackState2.UseBuffer) ? 1215523659 : 1511163681) ^ (int)key * -2078931251;
				continue;
			case 135:
				SetControlText(labelResetA, ConfigInitializer.icz);
				state = (int)key * 925060720 ^ -441851749;
				continue;
			case 96:
				SetControlLeft(linkResetC, GetControlLeft(DetailsResolutionCheckBox) + GetControlWidth(DetailsResolutionCheckBox) - 6);
				state = (int)key * -504912287 ^ -1793249140;
				continue;
			case 62:
				// panelGroupI's left is idf plus 87 × ScaleX here, or plus 83 × ScaleX in case 6.
				// For example, idf = 200 and ScaleX = 1 give 287 here and 283 in case 6.
				SetControlLeft(panelGroupI, ConfigInitializer.idf + (int)(87f * PlaybackState2.ScaleX));
				state = (int)key * 1166320482 ^ -1803003859;
				continue;
			case 27:
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(quadMenu), 2), ConfigInitializer.iex);
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(quadMenu), 3), ConfigInitializer.iey);
				state = (int)key * 974420613 ^ 1968338457;
				continue;
			case 63:
				SetControlLeft(linkResetC, GetControlLeft(DetailsResolutionCheckBox) + GetControlWidth(DetailsResolutionCheckBox) - 5);
				state = 1002514188;
				continue;
			case 178:
				SetControlText(labelColumns, ConfigInitializer.icu);
				state = (int)key * 956826968 ^ -2058054856;
				continue;
			case 195:
				state = (FeatureFlags.LangID == 7) ? 1742121990 : 973101164;
				continue;
			case 106:
				SetControlText(AllowResize, ConfigInitializer.iee);
				state = (int)key * -1106641843 ^ 1539808317;
				continue;
			case 190:
				SetControlText(AutoStart, ConcatStrings(Module1.gj<string>(505163491u), ConfigInitializer.ieh));
				state = (int)key * -1247411102 ^ 311148624;
				continue;
			case 180:
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(quadMenu), 0), ConfigInitializer.iev);
				state = (int)key * -1813316443 ^ -861088674;
				continue;
			case 49:
				state = ((FeatureFlags.LangID != 7) ? 1652679122 : 1557575347) ^ (int)key * 33378703;
				continue;
			case 105:
				state = (PlaybackState2.ScaleY <= 1d) ? 585740831 : 1276732443;
				continue;
			case 83:
				// Depends on case 102 having set CursorPreview's left, if that case ran earlier in
				// the walk.
				SetControlLeft(linkLabelCounter, GetControlLeft(CursorPreview) + (int)(16f * PlaybackState2.ScaleX));
				state = (int)key * -1281584753 ^ -1780215428;
				continue;
			case 84:
				GetTooltipForControl(GrayScaleCheckBox, BindingKeys.oy);
				GetTooltipForControl(AnimatedPNGCheckBox, BindingKeys.pa);
				GetTooltipForControl(ImportImage, BindingKeys.pa);
				state = (int)key * 1379794285 ^ 650823953;
				continue;
			case 81:
				// With ScaleX = 1 this case and cases 53, 67 and 39 place the bottom links at 13,
				// 87, 161, 236 and 311, each 5 pixels to the right of the positions case 11 uses.
				SetControlLeft(DefaultLink, (int)(311f * PlaybackState2.ScaleX));
				state = (int)key * 1830349097 ^ -1272386536;
				continue;
			case 87:
				SetControlText(Callbacks.Link03, ConfigInitializer.hxp);
				SetControlText(Callbacks.Link06, ConcatThreeStrings(Module1.gk<string>(3514787819u), ConfigInitializer.ihq, Module1.gl<string>(2205605062u)));
				state = (int)key * -319283142 ^ -1223189842;
				continue;
			case 187:
				SetControlText(labelCompression, ConfigInitializer.ido);
				state = (int)key * -1902891104 ^ 1891984344;
				continue;
			case 182:
				SetControlText(linkOutput, ConcatThreeStrings(Module1.gn<string>(3700618238u), ConfigInitializer.idm, Module1.gk<string>(3514787819u)));
				SetControlText(EnableSounds, ConfigInitializer.idn);
				SetControlText(linkCompressionB, ConfigInitializer.ido);
				state = (int)key * 78328967 ^ 1587503539;
				continue;
			case 77:
				SetControlText(Callbacks.Link10, ConfigInitializer.ihs);
				SetControlText(Callbacks.Link11, ConfigInitializer.ihs);
				state = (int)key * -1267914854 ^ -718569508;
				continue;
			case 134:
				SetControlText(linkLabelCounter, ConfigInitializer.idq);
				state = (int)key * -112877177 ^ 1577157407;
				continue;
			case 3:
				SetControlText(CustomBGCheckBox, ConfigInitializer.idi);
				SetControlText(linkHeight, ConfigInitializer.idk);
				state = (int)key * -1608513676 ^ -106172915;
				continue;
			case 118:
				GetTooltipForControl(CustomTextCheck, BindingKeys.pc);
				GetTooltipForControl(PrevLink, BindingKeys.pd);
				GetTooltipForControl(NextLink, BindingKeys.pe);
				state = (int)key * 843971424 ^ 217983172;
				continue;
			case 98:
				SetControlText(linkSpacing, ConfigInitializer.idh);
				state = (int)key * -278770919 ^ 2068615367;
				continue;
			case 65:
				SetControlTop(CompactMode, 65);
				state = (int)key * 1549057741 ^ 1693733823;
				continue;
			case 56:
				// Mixes the outcome of the 1.5 scale test with the key. Case 36 tests the same
				// threshold with different constants.
				state = ((PlaybackState2.ScaleY < 1.5) ? -687584450 : -533870824) ^ (int)key * 274279159;
				continue;
			case 101:
				// Keeps all but the last two characters of ido and appends a Module1 suffix. For
				// example, a 10-character ido keeps 8 characters. An ido shorter than two
				// characters gives a negative length. Case 7 sets the same text, and case 182 sets
				// the plain ido caption.
				SetControlText(linkCompressionB, ConcatStrings(GetSubstring(ConfigInitializer.ido, 0, GetStringLength(ConfigInitializer.ido) - 2), Module1.gm<string>(3253823649u)));
				state = (int)key * -2092050115 ^ 186012897;
				continue;
			case 154:
				GetTooltipForControl(ShowGridLines, BindingKeys.oz);
				state = (int)key * 1028412636 ^ -809130340;
				continue;
			case 36:
				state = ((PlaybackState2.ScaleY < 1.5) ? -1002944902 : -905986049) ^ (int)key * 2126833016;
				continue;
			case 93:
				BringControlToFront(HeightUpDown);
				state = (int)key * 1578732822 ^ -1869226294;
				continue;
			case 166:
				SetPictureBoxImage(Callbacks.Picture38, (Image)CloneImage(GetImageAt(GetImageListImages(Callbacks.CellImages), 3)));
				state = (int)key * 2023355956 ^ -1879352648;
				continue;
			case 6:
				SetControlLeft(panelGroupI, ConfigInitializer.idf + (int)(83f * PlaybackState2.ScaleX));
				state = 857358929;
				continue;
			case 100:
				SetPictureBoxImage(Callbacks.Picture38, (Image)CloneImage(GetImageAt(GetImageListImages(Callbacks.CellImages), 4)));
				state = (int)key * -765286787 ^ 1588048689;
				continue;
			case 177:
				SetControlLeft(ConfirmDelete, 210);
				state = ((FeatureFlags.LangID != 2) ? -2018935530 : -2103598880) ^ (int)key * 1781979087;
				continue;
			case 165:
				// Disposes whatever image Picture38 holds at this point, and does not clear the
				// box's reference to it.
				DisposeImage(GetPictureBoxImage(Callbacks.Picture38));
				state = (int)key * -2049860059 ^ -1045591165;
				continue;
			case 144:
				state = ((!PlaybackState2.UseBuffer) ? 1995724856 : 1719659850) ^ (int)key * -290411818;
				continue;
			case 76:
				GetTooltipForControl(labelLanguageB, BindingKeys.ow);
				state = (int)key * 904934038 ^ 1238953200;
				continue;
			case 113:
				SetControlLeft(DetailsResolutionCheckBox, 131);
				state = 520273744;
				continue;
			case 7:
				SetControlText(linkCompressionB, ConcatStrings(GetSubstring(ConfigInitializer.ido, 0, GetStringLength(ConfigInitializer.ido) - 2), Module1.gm<string>(3253823649u)));
				state = (int)key * -415959533 ^ 1421782735;
				continue;
			case 46:
				state = (FeatureFlags.LangID == 4) ? 1469958197 : 387209478;
				continue;
			case 146:
				SetControlText(linkTime, ConcatStrings(ConfigInitializer.iej, Module1.gl<string>(4180555432u)));
				SetControlText(linkQuality, ConfigInitializer.idp);
				SetControlText(linkLabelAlpha, ConfigInitializer.idq);
				state = (int)key * 2125358128 ^ -374906503;
				continue;
			case 0:
				// Branches on whether Callbacks is null. Many cases reach controls through
				// Callbacks (Link01 to Link13, Radio33 to Radio35, Picture38, the selectors), so
				// which of them can run follows from this test.
				state = (Callbacks == null) ? 246341341 : 633921175;
				continue;
			case 16:
				state = (int)key * -799392133 ^ 1724133484;
				continue;
			case 189:
				state = ((FeatureFlags.LangID == 2) ? 780646255 : 653685208) ^ (int)key * -1577578030;
				continue;
			case 11:
				// One layout of the five bottom links, spaced about 74 to 75 units apart before
				// scaling. For example, ScaleX = 1.5 turns 8 into 12 and 82 into 123.
				SetControlLeft(LoadLink, (int)(8f * PlaybackState2.ScaleX));
				SetControlLeft(SaveLink, (int)(82f * PlaybackState2.ScaleX));
				SetControlLeft(ApplyLink, (int)(156f * PlaybackState2.ScaleX));
				SetControlLeft(ResetLink, (int)(231f * PlaybackState2.ScaleX));
				SetControlLeft(DefaultLink, (int)(306f * PlaybackState2.ScaleX));
				state = (int)key * 530532867 ^ 921609958;
				continue;
			case 75:
				state = ((FeatureFlags.LangID == 4) ? 1257854578 : 1051390267) ^ (int)key * 104374151;
				// Most LangID tests compare against a single value (1 to 7) and pick one of two
				// constants. The next state therefore depends on both the language and the key
				// that reached the test.
				continue;
			case 116:
				SetControlText(labelTitle, ConfigInitializer.ide);
				SetControlText(linkDuration, ConfigInitializer.idh);
				state = (int)key * 147537602 ^ -1771956780;
				continue;
			case 128:
				state = ((FeatureFlags.LangID == 4) ? 1472573183 : 1034399610) ^ (int)key * 1570732694;
				continue;
			case 138:
				SetControlLeft(linkResetC, GetControlLeft(DetailsResolutionCheckBox) + GetControlWidth(DetailsResolutionCheckBox) - 7);
				state = 966871384;
				continue;
			case 107:
				SetControlText(linkLabelPadding, ConfigInitializer.idk);
				state = (int)key * 1668724602 ^ 844580901;
				continue;
			case 60:
				state = ((FeatureFlags.LangID == 6) ? -1797148024 : -960051156) ^ (int)key * -547005640;
				continue;
			case 22:
				state = ((FeatureFlags.LangID == 5) ? -1335285674 : -1432612372) ^ (int)key * -1247296486;
				continue;
			case 99:
				SetToolStripItemText(GetToolStripItemAt(GetToolStripItems(sextMenu), 4), ConfigInitializer.ifa);
				state = (int)key * 1359592277 ^ 1962372247;
				continue;
			case 94:
				SetControlText(linkCompression, ConfigInitializer.idq);
				state = (int)key * 1620636128 ^ -2130759962;
				continue;
			case 148:
				SetControlText(linkLabelTitle, ConfigInitializer.iep);
				state = (int)key * 1289570755 ^ 1677143993;
				continue;
			case 181:
				GetTooltipForControl(SaveLink, BindingKeys.nx);
				state = (int)key * -1619706815 ^ 918320995;
				continue;
			case 58:
				SetControlText(linkFormat, ConcatThreeStrings(Module1.gn<string>(3700618238u), ConfigInitializer.ieb, Module1.gj<string>(3725243285u)));
				state = (int)key * -163299563 ^ 1398586499;
				continue;
			case 68:
				SetControlText(Callbacks.Radio33, ConcatStrings(Module1.gj<string>(3725243285u), ConfigInitializer.ihu));
				state = (int)key * 1239113619 ^ 1485005435;
				continue;
			case 90:
				BringControlToFront(NotifyDelayInput);
				state = (int)key * 1731225719 ^ 18945071;
				continue;
			case 55:
				SetControlLeft(labelColumns, ConfigInitializer.idb);
				state = (int)key * 2061572761 ^ 344651060;
				continue;
			case 156:
				SetControlText(labelFontSize, ConfigInitializer.ien);
				// labelLanguageB reuses the idx caption followed by a Module1 suffix. Its tooltip
				// in case 76 uses BindingKeys.ow, the key also used for labelLanguageC and
				// AnimatedDurationComboBox.
				SetControlText(labelLanguageB, ConcatStrings(ConfigInitializer.idx, Module1.gn<string>(1015073766u)));
				SetControlText(labelLanguageC, ConfigInitializer.icx);
				SetControlText(ShowBorder, ConfigInitializer.ieo);
				state = (int)key * 1088071215 ^ -2092141704;
				continue;
			case 4:
				SetControlText(checkBoxReset, ConfigInitializer.ids);
				SetControlText(DetailsFileSizeCheckBox, ConfigInitializer.idt);
				state = (int)key * 730434238 ^ -1345581141;
				continue;
			case 13:
				SetControlLeft(DetailsResolutionCheckBox, 127);
				state = 520273744;
				continue;
			case 161:
				SetControlText(linkReset, ConcatThreeStrings(Module1.gk<string>(3514787819u), ConfigInitializer.ich, Module1.gm<string>(3194810332u)));
				// Sets linkReset's text first, then centers it in panelReset. The order matters
				// because the centering reads the link's width, which can change with the new
				// text.
				SetControlLeft(linkReset, (GetControlWidth(panelReset) - GetControlWidth(linkReset)) / 2);
				state = (int)key * -221909407 ^ 462266968;
				continue;
			case 1:
				SetControlText(labelTrayB, ConfigInitializer.icw);
				SetControlText(labelResetB, ConfigInitializer.icy);
				state = (int)key * -1183862145 ^ -1674080545;
				continue;
			case 43:
				SetControlLeft(linkResetC, GetControlLeft(DetailsResolutionCheckBox) + GetControlWidth(DetailsResolutionCheckBox) - 7);
				state = 893279551;
				continue;
			case 114:
				SetControlText(linkOpenSource, ConfigInitializer.icc);
				// linkOpenSource's left is icd plus 70 × ScaleX, and linkTrayE's left is icf plus
				// 86 × ScaleX. Each link gets its caption before its left is set.
				SetControlLeft(linkOpenSource, ConfigInitializer.icd + (int)(70f * PlaybackState2.ScaleX));
				GetTooltipForControl(linkOpenSource, BindingKeys.od);
				SetControlText(linkTrayE, ConfigInitializer.ice);
				SetControlLeft(linkTrayE, ConfigInitializer.icf + (int)(86f * PlaybackState2.ScaleX));
				state = (int)key * 1894959362 ^ 1492119107;
				continue;
			case 152:
				state = (FeatureFlags.LangID != 1) ? 462971702 : 1208694031;
				continue;
			case 89:
				state = (int)key * 1702528734 ^ 316210880;
				continue;
			case 17:
				state = ((FeatureFlags.LangID == 6) ? 1728231793 : 348695410) ^ (int)key * 1489669198;
				continue;
			case 64:
				state = ((FeatureFlags.LangID == 6) ? -1221881887 : -477116395) ^ (int)key * -164512450;
				continue;
			case 199:
				state = ((FeatureFlags.LangID != 2) ? -364947749 : -1567981511) ^ (int)key * 1106251225;
				continue;
			case 78:
				GetTooltipForControl(AsOriginalCheckBox, BindingKeys.ot);
				state = (int)key * 1710875278 ^ 1255584837;
				continue;
			case 103:
				state = (FeatureFlags.LangID != 7) ? 493074842 : 868299815;
				continue;
			// The only exit from the loop. It is reached when the key's remainder matches none of
			// the listed case values.
			default:
				return;
			}
		}
	}
}
