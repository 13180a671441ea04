public partial class OptionsPanel : System.Windows.Forms.UserControl {
    /// <summary>
    /// Finds the ToolTip component that serves a control by checking it against a fixed chain of
    /// fields, and optionally passes text on to SetToolTipText. One component can serve several
    /// controls. Example: ResolveToolTip(FrameBoxC, "x") selects HelpTip51, calls
    /// SetToolTipText(HelpTip51, FrameBoxC, "x") and returns HelpTip51.
    /// </summary>
    private System.Windows.Forms.ToolTip ResolveToolTip(System.Windows.Forms.Control control, string text = null) {
        // Stays null when no branch below matches, so a control that is not listed gives a null
        // result.
        System.Windows.Forms.ToolTip tip = null;
        // Returning early keeps a null argument out of the chain. Otherwise it would equal any
        // field that is still null and pick up that field's tip.
        if (control == null) {
            return null;
        }

        // == on Control tests reference identity, and the first matching branch wins. If two
        // fields ever point to the same control, the earlier branch decides which tip is returned.
        if (control == AnimateBox) {
            tip = HelpTip01;
        } else if (control == CheckBox47) {
            tip = HelpTip24;
        } else if (control == PictureBox13) {
            tip = HelpTip27;
        } else if (control == AutoSaveCheck) {
            tip = HelpTip04;
        } else if (control == PanelBottom) {
            tip = HelpTip39;
        } else if (control == LinkLabel15) {
            tip = HelpTip40;
        } else if (control == Label06) {
            tip = HelpTip26;
        } else if (control == BannerPicture) {
            tip = HelpTip40;
        } else if (control == PanelTop) {
            tip = HelpTip36;
        } else if (control == LinkLabel14) {
            tip = HelpTip40;
        } else if (control == FooterPicture) {
            tip = HelpTip37;
        } else if (control == FrameBoxE) {
            tip = HelpTip51;
        } else if (control == CheckBox48) {
            tip = HelpTip23;
        } else if (control == GripPicture) {
            tip = HelpTip59;
        } else if (control == CheckBox23) {
            tip = HelpTip08;
        } else if (control == Label04) {
            tip = HelpTip30;
        } else if (control == CaptionTextBox) {
            tip = HelpTip20;
        } else if (control == BorderWidthBox) {
            tip = HelpTip22;
        } else if (control == PanelRight) {
            tip = HelpTip44;
        } else if (control == AllowRoamingCheck) {
            tip = HelpTip19;
        } else if (control == PanelCenter) {
            tip = HelpTip37;
        } else if (control == DescriptionLabel) {
            tip = HelpTip54;
        } else if (control == LanguageCombo) {
            tip = HelpTip25;
        } else if (control == FrameBoxJ) {
            tip = HelpTip36;
        } else if (control == LanguageCombo2) {
            tip = HelpTip28;
        } else if (control == FrameBoxD) {
            tip = HelpTip51;
        } else if (control == FrameBoxG) {
            tip = HelpTip38;
        } else if (control == LinkLabel18) {
            tip = HelpTip48;
        } else if (control == PictureBox31) {
            tip = HelpTip17;
        } else if (control == DefaultModeRadio) {
            tip = HelpTip58;
        } else if (control == PictureBox32) {
            tip = HelpTip18;
        } else if (control == AutoUpdateCheck) {
            tip = HelpTip03;
        } else if (control == AutoStartCheck) {
            tip = HelpTip13;
        } else if (control == Label18) {
            tip = HelpTip28;
        } else if (control == ContactLink) {
            tip = HelpTip45;
        } else if (control == FrameBoxK) {
            tip = HelpTip51;
        } else if (control == FrameBoxA) {
            tip = HelpTip51;
        } else if (control == FrameBoxH) {
            tip = HelpTip39;
        } else if (control == HintLabel) {
            tip = HelpTip53;
        } else if (control == ThemeCombo) {
            tip = HelpTip48;
        } else if (control == FrameBoxC) {
            tip = HelpTip51;
        } else if (control == ActualSizeRadio) {
            tip = HelpTip56;
        } else if (control == PanelCorner) {
            tip = HelpTip38;
        } else if (control == FrameBoxF) {
            tip = HelpTip51;
        } else if (control == CheckBox25) {
            tip = HelpTip10;
        } else if (control == AutoUpdateCheck2) {
            tip = HelpTip05;
        } else if (control == CheckBox55) {
            tip = HelpTip50;
        } else if (control == PictureBox37) {
            tip = HelpTip57;
        } else if (control == PictureBox35) {
            tip = HelpTip55;
        } else if (control == DocsLink) {
            tip = HelpTip52;
        } else if (control == CheckBox28) {
            tip = HelpTip14;
        } else if (control == CheckBox22) {
            tip = HelpTip07;
        } else if (control == CheckBox33) {
            tip = HelpTip11;
        } else if (control == ArrowRightPicture) {
            tip = HelpTip34;
        } else if (control == PictureBox38) {
            tip = HelpTip58;
        } else if (control == PictureBox34) {
            tip = HelpTip56;
        } else if (control == DetailsLinkLabel) {
            tip = HelpTip42;
        } else if (control == AvatarPicture) {
            tip = HelpTip43;
        } else if (control == LinkLabel11) {
            tip = HelpTip47;
        } else if (control == CheckBox54) {
            tip = HelpTip29;
        } else if (control == LicenseLink) {
            tip = HelpTip49;
        } else if (control == CheckBox41) {
            tip = HelpTip18;
        } else if (control == BorderStyleBox) {
            tip = HelpTip21;
        } else if (control == CheckBox24) {
            tip = HelpTip09;
        } else if (control == PictureBox39) {
            tip = HelpTip57;
        } else if (control == PictureBox30) {
            tip = HelpTip12;
        } else if (control == LinkLabel10) {
            tip = HelpTip46;
        } else if (control == CheckBox42) {
            tip = HelpTip15;
        } else if (control == CheckBox49) {
            tip = HelpTip06;
        } else if (control == FrameBoxB) {
            tip = HelpTip51;
        } else if (control == DetailsLinkLabel2) {
            tip = HelpTip40;
        } else if (control == HelpLink) {
            tip = HelpTip32;
        } else if (control == ArrowLeftPicture) {
            tip = HelpTip33;
        } else if (control == CheckBox43) {
            tip = HelpTip02;
        } else if (control == CurrentOptions || control == PictureBox06 || control == LinkLabel20) {
            tip = HelpTip31;
        } else if (control == CheckBox50) {
            tip = HelpTip12;
        } else if (control == PictureBox18) {
            tip = HelpTip35;
        } else if (control == OpacityTrack) {
            tip = HelpTip30;
        } else if (control == CheckBox52) {
            tip = HelpTip16;
        } else if (control == AccentBox) {
            tip = HelpTip17;
        } else if (control == HelpLinkLabel2) {
            tip = HelpTip44;
        } else if (control == LinkLabel04) {
            tip = HelpTip30;
        } else if (control == CloseIconPicture) {
            tip = HelpTip41;
        } else if (control == DualModeRadio) {
            tip = HelpTip55;
        }

        // Both checks matter. A null text means lookup only, and the displayed text is left
        // untouched. An unmapped control has no component to set text on, so any text passed for
        // it is dropped without an error.
        if (tip != null && text != null) {
            SetToolTipText(tip, control, text);
        }
        // The component is returned whether or not text was applied, so callers can keep using it.
        // A null result means either a null control or a control with no mapping.
        return tip;
    }
}
