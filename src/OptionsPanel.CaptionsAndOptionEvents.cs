/*
 * Fills the options panel's controls with captions and tooltips, lays several of them out, and
 * handles the events of its option controls. ArrangeControls takes the texts from
 * ConfigInitializer and the tooltip keys from BindingKeys. It then places some controls by the
 * widths of their neighbours, by FeatureFlags.LangID and by the screen scale in PlaybackState2.
 * OpenLinkDialog runs ArrangeControls again after it stores a new value, so that method must stay
 * safe to repeat. The other handlers enable or disable controls that depend on check boxes, and
 * write choices into SettingsStore, FeatureFlags and PlaybackState2. Some of them call
 * SettingsStore.SaveEnvironment at once, so the choice is stored as soon as it is made.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public partial class OptionsPanel : UserControl
{
    /// <summary>
    /// Only assigns texts, tooltips, positions and one existing combo item, and adds nothing.
    /// Running it several times therefore gives the same result, which OpenLinkDialog relies on.
    /// Each position below reads widths as they stand at that moment, so a position taken from a
    /// neighbour must come after that neighbour's caption is set.
    /// </summary>
    public void ArrangeControls()
    {
        SetText(LicenseLink, ConfigInitializer.hzv);
        SetText(HelpLink, ConfigInitializer.hzt);
        // Centres LicenseLink under CurrentOptions and then shifts it 3 pixels left. For example,
        // with CurrentOptions at left 100 and width 80, and LicenseLink 120 wide, the left becomes
        // 100 - (120 - 80) / 2 - 3 = 77.
        SetLeft(LicenseLink, GetLeft(CurrentOptions) - (GetWidth(LicenseLink) - GetWidth(CurrentOptions)) / 2 - 3);
        // Puts HelpLink to the left of LicenseLink with a 30-pixel gap scaled by ScaleX. At ScaleX
        // 1.5 the gap is 45 pixels, and the cast cuts off any fraction.
        SetLeft(HelpLink, GetLeft(LicenseLink) - GetWidth(HelpLink) - (int) (30f * PlaybackState2.ScaleX));
        SetText(LinkLabel20, Concatenate3(Module1.gk<string>(3514787819u), ConfigInitializer.hzw, Module1.gj<string>(3725243285u)));
        SetText(LinkLabel02, Concatenate3(Module1.gj<string>(3725243285u), ConfigInitializer.hzx, Module1.gk<string>(3514787819u)));
        SetText(LinkLabel01, Concatenate3(Module1.gk<string>(3514787819u), ConfigInitializer.iac, Module1.gk<string>(3514787819u)));
        SetText(LinkLabel11, Concatenate2(Module1.gn<string>(3700618238u), ConfigInitializer.iae));
        SetText(LinkLabel10, Concatenate2(Module1.gj<string>(3725243285u), ConfigInitializer.iad));
        SetText(LinkLabel14, ConfigInitializer.iag);
        SetText(ContactLink, ConfigInitializer.iah);
        SetText(LinkLabel15, ConfigInitializer.iai);
        // The top of LinkLabel15 depends on LangID: the values 2, 3, 4 and 5 get 150 and any
        // other value gets 155.
        if (FeatureFlags.LangID == 5 || FeatureFlags.LangID == 3 || FeatureFlags.LangID == 2 || FeatureFlags.LangID == 4)
        {
            SetTop(LinkLabel15, 150);
        }
        else
        {
            SetTop(LinkLabel15, 155);
        }

        SetText(LinkLabel18, ConfigInitializer.iar);
        SetText(AutoUpdateCheck, ConfigInitializer.iao);
        ResolveToolTip(AutoUpdateCheck, BindingKeys.kt);
        ResolveToolTip(PictureBox31, BindingKeys.li);
        SetText(CheckBox42, ConfigInitializer.ibm);
        ResolveToolTip(PanelCorner, BindingKeys.mb);
        ResolveToolTip(BorderStyleBox, BindingKeys.lm);
        ResolveToolTip(DetailsLinkLabel, BindingKeys.mg);
        ResolveToolTip(AvatarPicture, BindingKeys.mh);
        ResolveToolTip(PanelRight, BindingKeys.mi);
        SetText(DetailsLinkLabel, ConfigInitializer.ibt);
        ResolveToolTip(LanguageCombo, BindingKeys.lq);
        ResolveToolTip(PanelTop, BindingKeys.ly);
        ResolveToolTip(Label06, BindingKeys.le);
        ResolveToolTip(PictureBox13, BindingKeys.ls);
        ResolveToolTip(LanguageCombo2, BindingKeys.lr);
        ResolveToolTip(GripPicture, BindingKeys.my);
        ResolveToolTip(FrameBoxE, BindingKeys.mo);
        ResolveToolTip(CheckBox48, BindingKeys.lo);
        ResolveToolTip(CheckBox54, BindingKeys.lt);
        ResolveToolTip(OpacityTrack, BindingKeys.lu);
        ResolveToolTip(AutoStartCheck, BindingKeys.le);
        SetText(CheckBox28, ConfigInitializer.iax);
        ResolveToolTip(CheckBox28, BindingKeys.lf);
        SetText(AutoSaveCheck, ConfigInitializer.ias);
        ResolveToolTip(AutoSaveCheck, BindingKeys.kv);
        SetText(CheckBox33, ConfigInitializer.iay);
        ResolveToolTip(CheckBox33, BindingKeys.lc);
        ResolveToolTip(CheckBox47, BindingKeys.lp);
        SetText(CheckBox50, ConfigInitializer.iaz);
        ResolveToolTip(CheckBox50, BindingKeys.ld);
        ResolveToolTip(PictureBox30, BindingKeys.ld);
        SetText(AccentBox, ConfigInitializer.ibl);
        ResolveToolTip(AccentBox, BindingKeys.li);
        ResolveToolTip(AllowRoamingCheck, BindingKeys.lk);
        ResolveToolTip(CaptionTextBox, BindingKeys.ll);
        ResolveToolTip(FrameBoxJ, BindingKeys.ly);
        SetText(CheckBox43, ConfigInitializer.ibo);
        // Replaces the text of the first ThemeCombo item instead of adding a new item, so repeated
        // calls do not grow the list. The combo must already hold at least one item.
        SetComboItemAt(GetComboItems(ThemeCombo), 0, ConfigInitializer.iaq);
        SetText(Label04, Concatenate2(ConfigInitializer.iba, Module1.gn<string>(1686459884u)));
        // Places LinkLabel04 directly after Label04, overlapping it by 2 pixels. This depends on
        // Label04's caption being set on the line above.
        SetLeft(LinkLabel04, GetLeft(Label04) + GetWidth(Label04) - 2);
        SetText(LinkLabel05, Concatenate3(Module1.gl<string>(2205605062u), ConfigInitializer.ibr, Module1.gl<string>(3150859185u)));
        ResolveToolTip(Label04, BindingKeys.lu);
        ResolveToolTip(PanelCenter, BindingKeys.lz);
        ResolveToolTip(CheckBox43, BindingKeys.ks);
        SetText(AnimateBox, ConfigInitializer.ibf);
        ResolveToolTip(AnimateBox, BindingKeys.kr);
        SetText(CheckBox48, ConfigInitializer.ibp);
        ResolveToolTip(CheckBox52, BindingKeys.lh);
        ResolveToolTip(ThemeCombo, BindingKeys.ku);
        ResolveToolTip(PictureBox39, BindingKeys.mx);
        ResolveToolTip(PictureBox38, BindingKeys.mw);
        ResolveToolTip(ContactLink, BindingKeys.md);
        ResolveToolTip(LinkLabel10, BindingKeys.mj);
        ResolveToolTip(LinkLabel11, BindingKeys.mk);
        ResolveToolTip(PictureBox37, BindingKeys.mx);
        ResolveToolTip(LinkLabel14, BindingKeys.me);
        ResolveToolTip(LinkLabel15, BindingKeys.me);
        ResolveToolTip(CloseIconPicture, BindingKeys.mf);
        ResolveToolTip(LinkLabel04, BindingKeys.lu);
        ResolveToolTip(HelpLink, BindingKeys.lw);
        ResolveToolTip(CurrentOptions, BindingKeys.lv);
        ResolveToolTip(CheckBox41, BindingKeys.lj);
        ResolveToolTip(PictureBox32, BindingKeys.lj);
        SetText(CheckBox52, ConfigInitializer.ibh);
        SetText(CheckBox47, ConfigInitializer.ibq);
        SetText(CheckBox49, ConfigInitializer.ibg);
        ResolveToolTip(FrameBoxD, BindingKeys.mo);
        ResolveToolTip(FrameBoxF, BindingKeys.mo);
        ResolveToolTip(FrameBoxK, BindingKeys.mo);
        ResolveToolTip(HintLabel, BindingKeys.mp);
        ResolveToolTip(DescriptionLabel, BindingKeys.mq);
        ResolveToolTip(DualModeRadio, BindingKeys.mu);
        ResolveToolTip(ActualSizeRadio, BindingKeys.mv);
        ResolveToolTip(DefaultModeRadio, BindingKeys.mw);
        ResolveToolTip(FooterPicture, BindingKeys.lz);
        ResolveToolTip(FrameBoxG, BindingKeys.mb);
        ResolveToolTip(FrameBoxH, BindingKeys.mc);
        ResolveToolTip(AutoUpdateCheck2, BindingKeys.kw);
        SetText(CheckBox22, ConfigInitializer.iak);
        ResolveToolTip(CheckBox22, BindingKeys.ky);
        SetText(CheckBox23, ConfigInitializer.ial);
        ResolveToolTip(CheckBox23, BindingKeys.kz);
        SetText(CheckBox24, ConfigInitializer.iam);
        ResolveToolTip(CheckBox24, BindingKeys.la);
        SetText(CheckBox25, ConfigInitializer.ian);
        ResolveToolTip(CheckBox25, BindingKeys.lb);
        SetText(AutoStartCheck, ConfigInitializer.iau);
        SetText(LinkLabel09, ConfigInitializer.ihj);
        ResolveToolTip(CheckBox49, BindingKeys.kx);
        ResolveToolTip(PictureBox06, BindingKeys.lv);
        ResolveToolTip(LinkLabel20, BindingKeys.lv);
        SetLeft(HelpLinkLabel, ConfigInitializer.ibs);
        ResolveToolTip(FrameBoxA, BindingKeys.mo);
        SetText(LinkLabel13, Concatenate3(Module1.gl<string>(2205605062u), ConfigInitializer.ibu, Module1.gm<string>(3194810332u)));
        // Places LinkLabel13 9 pixels to the right of LinkLabel01, whose caption is set near the
        // top of this method.
        SetLeft(LinkLabel13, GetLeft(LinkLabel01) + GetWidth(LinkLabel01) + 9);
        ResolveToolTip(FrameBoxC, BindingKeys.mo);
        ResolveToolTip(CheckBox42, BindingKeys.lg);
        SetText(CheckBox41, ConfigInitializer.ibn);
        SetText(CheckBox55, ConfigInitializer.ibk);
        // The gap after CheckBox42 is 8 pixels when LangID is 3, 18 when it is 1, and 14 for any
        // other value.
        if (FeatureFlags.LangID == 3)
        {
            // CheckBox42's caption is set earlier in this method, so its width here reflects that
            // text.
            SetLeft(CheckBox55, GetLeft(CheckBox42) + GetWidth(CheckBox42) + 8);
        }
        else if (FeatureFlags.LangID == 1)
        {
            SetLeft(CheckBox55, GetLeft(CheckBox42) + GetWidth(CheckBox42) + 18);
        }
        else
        {
            SetLeft(CheckBox55, GetLeft(CheckBox42) + GetWidth(CheckBox42) + 14);
        }

        ResolveToolTip(CheckBox55, BindingKeys.mm);
        ResolveToolTip(Label18, BindingKeys.lr);
        SetText(CheckBox54, ConfigInitializer.ibj);
        ResolveToolTip(LinkLabel18, BindingKeys.ku);
        ResolveToolTip(LicenseLink, BindingKeys.ml);
        ResolveToolTip(DocsLink, BindingKeys.mn);
        ResolveToolTip(FrameBoxB, BindingKeys.mo);
        ResolveToolTip(HelpLinkLabel2, BindingKeys.mi);
        ResolveToolTip(BorderWidthBox, BindingKeys.ln);
        ResolveToolTip(PictureBox35, BindingKeys.mu);
        ResolveToolTip(PictureBox34, BindingKeys.mv);
        SetText(AutoUpdateCheck2, ConfigInitializer.iat);
        ResolveToolTip(ArrowLeftPicture, BindingKeys.np);
        ResolveToolTip(ArrowRightPicture, BindingKeys.nq);
        ResolveToolTip(PanelBottom, BindingKeys.mc);
        ResolveToolTip(PictureBox18, BindingKeys.lx);
        // PictureBox18 moves only on scaled screens. A ScaleY of 1.25 gives left 56, and 1.5 or
        // more gives 59. At 1 or below its left position is left unchanged.
        if (PlaybackState2.ScaleY > 1)
        {
            if (PlaybackState2.ScaleY >= 1.5)
            {
                SetLeft(PictureBox18, 59);
            }
            else
            {
                SetLeft(PictureBox18, 56);
            }
        }

        SetText(CurrentOptions, ConfigInitializer.idq);
        SetText(HintLabel, Concatenate3(Module1.gj<string>(3725243285u), ConfigInitializer.ibb, Module1.gl<string>(2205605062u)));
        SetText(Label18, ConfigInitializer.ibc);
        SetText(DescriptionLabel, ConfigInitializer.hxi);
    }

    private void PaintBorder(object e, PaintEventArgs i)
    {
        // Draws a grey one-pixel frame around the panel that raised the event.
        Graphics a = GetPaintGraphics(i);
        Pen b = CreatePen(Color.FromArgb(170, 170, 170));
        // The sender is cast to Panel, so this handler works only on Panels, and any other sender
        // throws InvalidCastException. Width and height are reduced by 1 so the right and bottom
        // lines fall inside the panel. A 200x100 panel gets a frame covering pixels 0 to 199
        // across and 0 to 99 down.
        DrawRectangleOutline(a, b, 0, 0, GetWidth((Panel) e) - 1, GetHeight((Panel) e) - 1);
        // The Graphics belongs to the paint event; only the pen created here is released.
        DisposePen(b);
    }

    private void HandleCheckedClick(object e, MouseEventArgs i)
    {
        // Acts only when AutoStartCheck is checked after the click. Unchecking needs no
        // confirmation.
        if (GetCheckState(AutoStartCheck) == CheckState.Checked)
        {
            OnBrowseClick(e, i);
            // Reads MainForm.LastDialogResult after OnBrowseClick returns. Any result other than
            // OK undoes the check, restores Label06's text and hides both arrow pictures.
            if (MainForm.LastDialogResult != DialogResult.OK)
            {
                SetChecked(AutoStartCheck, false);
                SetText(Label06, ConfigInitializer.hzb);
                SetVisible(ArrowLeftPicture, false);
                SetVisible(ArrowRightPicture, false);
            }
        }
    }

    private void UpdateEnabledState(object e, EventArgs i)
    {
        // Only CheckState.Checked counts as on, so an indeterminate AutoUpdateCheck disables
        // AutoSaveCheck and ThemeCombo too.
        bool enabled = GetCheckState(AutoUpdateCheck) == CheckState.Checked;
        SetEnabled(AutoSaveCheck, enabled);
        SetEnabled(ThemeCombo, enabled);
    }

    private void OpenLinkDialog(object e, LinkLabelLinkClickedEventArgs i)
    {
        // The dialog is disposed after either outcome, so its text must be read before
        // DisposeComponent.
        WelcomeDialog a = new WelcomeDialog();
        // The text is stored only if the dialog returns OK and the trimmed text is shorter than
        // 500 characters. At 500 or more characters nothing is saved and the captions are not
        // refreshed. The trimmed text is what gets stored.
        if (ShowFormDialog(a) == DialogResult.OK && GetTextLength(TrimText(GetText(a.DetailsText))) < 500)
        {
            SettingsStore.SetValue(Module1.gl<string>(1999731998u), TrimText(GetText(a.DetailsText)));
            // Re-runs the caption and layout pass so that texts which depend on the stored value
            // are refreshed, then updates the main form's status label.
            ArrangeControls();
            SetText(MainForm.StatusLabel, MainForm.GetModeName());
        }

        DisposeComponent(a);
        // Runs whether or not the dialog returned OK. The result of Logger.gtm() picks one of two
        // mirrored states. In one, DetailsLinkLabel, HelpLinkLabel2 and PanelRight are shown,
        // FooterPicture and PanelCenter are disabled, and DetailsLinkLabel2 is hidden. The other
        // state reverses all six.
        if (!Logger.gtm())
        {
            SetVisible(DetailsLinkLabel, true);
            SetEnabled(FooterPicture, false);
            SetEnabled(PanelCenter, false);
            SetVisible(HelpLinkLabel2, true);
            SetVisible(PanelRight, true);
            SetVisible(DetailsLinkLabel2, false);
        }
        else
        {
            SetVisible(DetailsLinkLabel, false);
            SetEnabled(FooterPicture, true);
            SetEnabled(PanelCenter, true);
            SetVisible(HelpLinkLabel2, false);
            SetVisible(PanelRight, false);
            SetVisible(DetailsLinkLabel2, true);
        }
    }

    private void SelectDisplayMode(object e, MouseEventArgs i)
    {
        // Checks three settings in turn and stops at the first match. If the first key matches, it
        // is overwritten in place and ZoomLevel becomes 2. If the second key equals its value, the
        // third key is written and ZoomLevel becomes 3. Otherwise the third key decides between
        // ZoomLevel 4 and 1, and the result is written to the second key. Missing keys read as
        // empty through GetValueOrEmpty.
        if (CompareText(SettingsStore.GetValueOrEmpty(Module1.gj<string>(2965718613u)), Module1.gl<string>(4135984297u)) == 0)
        {
            SettingsStore.SetValue(Module1.gj<string>(2965718613u), Module1.gn<string>(67517764u));
            PlaybackState2.ZoomLevel = 2;
        }
        else if (CompareText(SettingsStore.GetValueOrEmpty(Module1.gk<string>(1894208299u)), Module1.gj<string>(4120200815u)) != 0)
        {
            if (CompareText(SettingsStore.GetValueOrEmpty(Module1.gn<string>(271906878u)), Module1.gm<string>(3783085667u)) == 0)
            {
                SettingsStore.SetValue(Module1.gk<string>(1894208299u), Module1.gm<string>(2296881388u));
                PlaybackState2.ZoomLevel = 4;
            }
            else
            {
                SettingsStore.SetValue(Module1.gk<string>(1894208299u), Module1.gj<string>(3098797872u));
                PlaybackState2.ZoomLevel = 1;
            }
        }
        else
        {
            SettingsStore.SetValue(Module1.gn<string>(271906878u), Module1.gn<string>(3488731177u));
            PlaybackState2.ZoomLevel = 3;
        }

        // The preview images are redrawn from step 0 after each change, whichever branch ran.
        ApplyStepImages(0);
    }

    private void SelectAlternateMode(object e, MouseEventArgs i)
    {
        // On a match, the same key that was read is rewritten and InitialStep becomes 2. Otherwise
        // a different key is written and InitialStep becomes 1. The images are then redrawn from
        // step 0.
        if (CompareText(SettingsStore.GetValueOrEmpty(Module1.gk<string>(4272536014u)), Module1.gm<string>(3720884073u)) == 0)
        {
            SettingsStore.SetValue(Module1.gk<string>(4272536014u), Module1.gj<string>(4120200815u));
            PlaybackState2.InitialStep = 2;
        }
        else
        {
            SettingsStore.SetValue(Module1.gn<string>(4097855821u), Module1.gj<string>(3098797872u));
            PlaybackState2.InitialStep = 1;
        }

        ApplyStepImages(0);
    }

    private void UpdateCheckboxState(object e, EventArgs i)
    {
        // LanguageCombo2 stays enabled while either AccentBox or CheckBox41 is checked. The
        // dependent option states are then recomputed by UpdateOptionStates.
        if (IsChecked(AccentBox) || IsChecked(CheckBox41))
        {
            SetEnabled(LanguageCombo2, true);
        }
        else
        {
            SetEnabled(LanguageCombo2, false);
        }

        UpdateOptionStates();
    }

    private void UpdateRelatedControls(object e, EventArgs i)
    {
        // Checking CheckBox50 enables LanguageCombo and CheckBox23 to CheckBox25. Unchecking it
        // always disables LanguageCombo, but the other boxes are disabled only when CheckBox22 is
        // also unchecked.
        if (GetCheckState(CheckBox50) == CheckState.Checked)
        {
            SetEnabled(LanguageCombo, true);
            SetEnabled(CheckBox23, true);
            SetEnabled(CheckBox24, true);
            SetEnabled(CheckBox25, true);
        }
        else
        {
            SetEnabled(LanguageCombo, false);
            if (GetCheckState(CheckBox22) != CheckState.Checked)
            {
                SetEnabled(CheckBox23, false);
                SetEnabled(CheckBox24, false);
                SetEnabled(CheckBox25, false);
                // CheckBox33 is disabled in this branch, and the checked branch above leaves it as
                // it is.
                SetEnabled(CheckBox33, false);
            }
        }

        UpdateOptionStates();
    }

    /// <summary>
    /// The selected index goes straight into Delay, so no selection stores -1. The settings are
    /// saved right away.
    /// </summary>
    private void SaveSelection(object e, EventArgs i)
    {
        FeatureFlags.Delay = GetSelectedIndex(LanguageCombo);
        // Delay is assigned before SaveEnvironment, so the save includes the new index.
        SettingsStore.SaveEnvironment();
    }

    private void SetPresetOne(object e, MouseEventArgs i)
    {
        // The four preset handlers differ only in the number 1 to 4 that they pass to
        // SetPreviewImages.
        SetPreviewImages(1);
    }

    private void SetPresetTwo(object e, MouseEventArgs i)
    {
        SetPreviewImages(2);
    }

    private void SetPresetThree(object e, MouseEventArgs i)
    {
        SetPreviewImages(3);
    }

    private void SetPresetFour(object e, MouseEventArgs i)
    {
        SetPreviewImages(4);
    }

    private void ClearPreset(object e, EventArgs i)
    {
        // Passes -1 to HandleModeChange, unlike the preset handlers, which pass 1 to 4.
        HandleModeChange(-1);
    }

    private void LoadSettings(object e, MouseEventArgs i)
    {
        // The dialog's result is not checked. Every flag below is copied from the dialog's check
        // boxes however the dialog was closed.
        ShowFormDialog(LayoutSource);
        // The option and flag numbers do not always agree. For example, Option22 feeds FileExt24,
        // Option135 feeds FileExt33, Option24 feeds FileExt21 and Option21 feeds FileExt22. Edit
        // this mapping line by line.
        FeatureFlags.FileExt23 = IsChecked(LayoutSource.Option23);
        FeatureFlags.FileExt24 = IsChecked(LayoutSource.Option22);
        FeatureFlags.FileExt25 = IsChecked(LayoutSource.Option25);
        FeatureFlags.FileExt26 = IsChecked(LayoutSource.Option26);
        FeatureFlags.FileExt1 = IsChecked(LayoutSource.Option1);
        FeatureFlags.FileExt13 = IsChecked(LayoutSource.Option13);
        FeatureFlags.FileExt14 = IsChecked(LayoutSource.Option14);
        FeatureFlags.FileExt33 = IsChecked(LayoutSource.Option135);
        FeatureFlags.FileExt34 = IsChecked(LayoutSource.Option136);
        FeatureFlags.FileExt35 = IsChecked(LayoutSource.Option137);
        FeatureFlags.FileExt29 = IsChecked(LayoutSource.Option110);
        FeatureFlags.FileExt10 = IsChecked(LayoutSource.Option10);
        FeatureFlags.FileExt27 = IsChecked(LayoutSource.Option108);
        FeatureFlags.FileExt28 = IsChecked(LayoutSource.Option109);
        FeatureFlags.FileExt2 = IsChecked(LayoutSource.Option2);
        FeatureFlags.FileExt3 = IsChecked(LayoutSource.Option3);
        FeatureFlags.FileExt4 = IsChecked(LayoutSource.Option4);
        FeatureFlags.FileExt19 = IsChecked(LayoutSource.Option19);
        FeatureFlags.FileExt20 = IsChecked(LayoutSource.Option20);
        FeatureFlags.FileExt21 = IsChecked(LayoutSource.Option24);
        FeatureFlags.FileExt30 = IsChecked(LayoutSource.Option111);
        FeatureFlags.FileExt31 = IsChecked(LayoutSource.Option112);
        FeatureFlags.FileExt32 = IsChecked(LayoutSource.Option113);
        FeatureFlags.FileExt18 = IsChecked(LayoutSource.Option18);
        FeatureFlags.FileExt12 = IsChecked(LayoutSource.Option12);
        FeatureFlags.FileExt8 = IsChecked(LayoutSource.Option8);
        FeatureFlags.FileExt9 = IsChecked(LayoutSource.Option9);
        FeatureFlags.FileExt5 = IsChecked(LayoutSource.Option5);
        FeatureFlags.FileExt15 = IsChecked(LayoutSource.Option15);
        FeatureFlags.FileExt16 = IsChecked(LayoutSource.Option16);
        FeatureFlags.FileExt17 = IsChecked(LayoutSource.Option17);
        FeatureFlags.FileExt6 = IsChecked(LayoutSource.Option6);
        FeatureFlags.FileExt7 = IsChecked(LayoutSource.Option7);
        FeatureFlags.FileExt11 = IsChecked(LayoutSource.Option11);
        FeatureFlags.FileExt22 = IsChecked(LayoutSource.Option21);
        // The flags are saved first and the string table is rebuilt after, so the rebuild reads
        // the new flags.
        SettingsStore.SaveEnvironment();
        InitializeStringTable();
    }

    private void UpdatePathState(object e, EventArgs i)
    {
        // When AllowRoamingCheck is checked, the caption box and its link are enabled and focus
        // moves to the box, with an early return. Any other state disables both.
        if (GetCheckState(AllowRoamingCheck) == CheckState.Checked)
        {
            SetEnabled(CaptionTextBox, true);
            SetEnabled(CustomTextLinkLabel, true);
            FocusControl(CaptionTextBox);
            return;
        }

        SetEnabled(CaptionTextBox, false);
        SetEnabled(CustomTextLinkLabel, false);
    }

    private void ClearPath(object e, LinkLabelLinkClickedEventArgs i)
    {
        // Empties the caption box and puts focus back in it, so the user can type a new value
        // straight away.
        SetText(CaptionTextBox, "");
        FocusControl(CaptionTextBox);
    }
}
