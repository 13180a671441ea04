#pragma warning disable
public partial class OptionsPanel : System.Windows.Forms.UserControl
{
	private System.Windows.Forms.Control GetControlForToolTip(System.Windows.Forms.ToolTip e)
	{
		if (e == null)
			return null;
		if (e == HelpTip01) return AnimateBox;
		if (e == HelpTip02) return CheckBox43;
		if (e == HelpTip03) return AutoUpdateCheck;
		if (e == HelpTip04) return AutoSaveCheck;
		if (e == HelpTip05) return AutoUpdateCheck2;
		if (e == HelpTip06) return CheckBox49;
		if (e == HelpTip07) return CheckBox22;
		if (e == HelpTip08) return CheckBox23;
		if (e == HelpTip09) return CheckBox24;
		if (e == HelpTip10) return CheckBox25;
		if (e == HelpTip11) return CheckBox33;
		if (e == HelpTip12) return CheckBox50;
		if (e == HelpTip13) return AutoStartCheck;
		if (e == HelpTip14) return CheckBox28;
		if (e == HelpTip15) return CheckBox42;
		if (e == HelpTip16) return CheckBox52;
		if (e == HelpTip17) return AccentBox;
		if (e == HelpTip18) return CheckBox41;
		if (e == HelpTip19) return AllowRoamingCheck;
		if (e == HelpTip20) return CaptionTextBox;
		if (e == HelpTip21) return BorderStyleBox;
		if (e == HelpTip22) return BorderWidthBox;
		if (e == HelpTip23) return CheckBox48;
		if (e == HelpTip24) return CheckBox47;
		if (e == HelpTip25) return LanguageCombo;
		if (e == HelpTip26) return Label06;
		if (e == HelpTip27) return PictureBox13;
		if (e == HelpTip28) return LanguageCombo2;
		if (e == HelpTip29) return CheckBox54;
		if (e == HelpTip30) return OpacityTrack;
		if (e == HelpTip31) return CurrentOptions;
		if (e == HelpTip32) return HelpLink;
		if (e == HelpTip33) return ArrowLeftPicture;
		if (e == HelpTip34) return ArrowRightPicture;
		if (e == HelpTip35) return PictureBox18;
		if (e == HelpTip36) return FrameBoxJ;
		if (e == HelpTip37) return FooterPicture;
		if (e == HelpTip38) return FrameBoxG;
		if (e == HelpTip39) return FrameBoxH;
		if (e == HelpTip40) return BannerPicture;
		if (e == HelpTip41) return CloseIconPicture;
		if (e == HelpTip42) return DetailsLinkLabel;
		if (e == HelpTip43) return AvatarPicture;
		if (e == HelpTip44) return HelpLinkLabel2;
		if (e == HelpTip45) return ContactLink;
		if (e == HelpTip46) return LinkLabel10;
		if (e == HelpTip47) return LinkLabel11;
		if (e == HelpTip48) return ThemeCombo;
		if (e == HelpTip49) return LicenseLink;
		if (e == HelpTip50) return CheckBox55;
		if (e == HelpTip51) return FrameBoxA;
		if (e == HelpTip52) return DocsLink;
		if (e == HelpTip53) return HintLabel;
		if (e == HelpTip54) return DescriptionLabel;
		if (e == HelpTip55) return DualModeRadio;
		if (e == HelpTip56) return ActualSizeRadio;
		if (e == HelpTip57) return PictureBox39;
		if (e == HelpTip58) return DefaultModeRadio;
		if (e == HelpTip59) return GripPicture;
		return null;
	}
}
