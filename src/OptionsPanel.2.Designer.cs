using System.Windows.Forms;

partial class OptionsPanel : UserControl
{
    private PictureBox FrameBoxG;

    public void CollectSettings()
    {
        FeatureFlags.Flag01 = IsChecked(LayoutSource.Option1);
        FeatureFlags.Flag02 = IsChecked(LayoutSource.Option2);
        FeatureFlags.Flag03 = IsChecked(LayoutSource.Option3);
        FeatureFlags.Flag04 = IsChecked(LayoutSource.Option4);
        FeatureFlags.Flag05 = IsChecked(LayoutSource.Option5);
        FeatureFlags.Flag06 = IsChecked(LayoutSource.Option6);
        FeatureFlags.Flag07 = IsChecked(LayoutSource.Option7);
        FeatureFlags.Flag08 = IsChecked(LayoutSource.Option8);
        FeatureFlags.Flag09 = IsChecked(LayoutSource.Option9);
        FeatureFlags.Flag10 = IsChecked(LayoutSource.Option10);
        FeatureFlags.Flag11 = IsChecked(LayoutSource.Option11);
        FeatureFlags.Flag12 = IsChecked(LayoutSource.Option12);
        FeatureFlags.Flag13 = IsChecked(LayoutSource.Option13);
        FeatureFlags.Flag14 = IsChecked(LayoutSource.Option14);
        FeatureFlags.Flag15 = IsChecked(LayoutSource.Option15);
        FeatureFlags.Flag16 = IsChecked(LayoutSource.Option16);
        FeatureFlags.Flag17 = IsChecked(LayoutSource.Option17);
        FeatureFlags.Flag18 = IsChecked(LayoutSource.Option18);
        FeatureFlags.Flag19 = IsChecked(LayoutSource.Option19);
        FeatureFlags.Flag20 = IsChecked(LayoutSource.Option20);
        FeatureFlags.Flag21 = IsChecked(LayoutSource.Option24);
        FeatureFlags.Flag22 = IsChecked(LayoutSource.Option21);
        FeatureFlags.Flag23 = IsChecked(LayoutSource.Option23);
        FeatureFlags.Flag24 = IsChecked(LayoutSource.Option22);
        FeatureFlags.Flag25 = IsChecked(LayoutSource.Option25);
        FeatureFlags.Flag26 = IsChecked(LayoutSource.Option26);
        FeatureFlags.Flag27 = IsChecked(LayoutSource.Option108);
        FeatureFlags.Flag28 = IsChecked(LayoutSource.Option109);
        FeatureFlags.Flag29 = IsChecked(LayoutSource.Option110);
        FeatureFlags.Flag30 = IsChecked(LayoutSource.Option111);
        FeatureFlags.Flag31 = IsChecked(LayoutSource.Option112);
        FeatureFlags.Flag32 = IsChecked(LayoutSource.Option113);
        FeatureFlags.Flag33 = IsChecked(LayoutSource.Option135);
        FeatureFlags.Flag34 = IsChecked(LayoutSource.Option136);
        FeatureFlags.Flag35 = IsChecked(LayoutSource.Option137);

        if (Logger.IsActive())
        {
            SetVisible(DetailsLinkLabel, false);
            SetVisible(HelpLinkLabel2, false);
            SetVisible(PanelRight, false);
            SetVisible(DetailsLinkLabel2, true);
        }
        else
        {
            SetVisible(DetailsLinkLabel, true);
            SetVisible(HelpLinkLabel2, true);
            SetVisible(PanelRight, true);
            SetVisible(DetailsLinkLabel2, false);
        }

        if ((int)GetTag(FrameBoxG) == 1)
        {
            FeatureFlags.Number01 = 1;
        }

        if ((int)GetTag(FooterPicture) == 1)
        {
            if (Logger.IsLogEnabled())
            {
                FeatureFlags.Number01 = 2;
            }
            else
            {
                FeatureFlags.Number01 = 4;
            }
        }

        if ((int)GetTag(FrameBoxH) == 1)
        {
            FeatureFlags.Number01 = 3;
        }

        if ((int)GetTag(FrameBoxJ) == 1)
        {
            FeatureFlags.Number01 = 4;
        }

        if ((int)GetTag(PanelCorner) == 1)
        {
            FeatureFlags.Number02 = 1;
        }

        if ((int)GetTag(PanelCenter) == 1)
        {
            if (Logger.IsLogEnabled())
            {
                FeatureFlags.Number02 = 2;
            }
            else
            {
                FeatureFlags.Number02 = 4;
            }
        }

        if ((int)GetTag(PanelBottom) == 1)
        {
            FeatureFlags.Number02 = 3;
        }

        if ((int)GetTag(PanelTop) == 1)
        {
            FeatureFlags.Number02 = 4;
        }

        FeatureFlags.Number03 = GetSelectedIndex(LanguageCombo2) + 1;

        if (IsRadioChecked(DualModeRadio))
        {
            FeatureFlags.Number04 = 2;
        }

        if (IsRadioChecked(ActualSizeRadio))
        {
            FeatureFlags.Number04 = 1;
        }

        if (IsRadioChecked(DefaultModeRadio))
        {
            FeatureFlags.Number04 = 3;
        }

        FeatureFlags.Flag37 = IsChecked(CheckBox22);
        FeatureFlags.Flag38 = IsChecked(CheckBox23);
        FeatureFlags.Flag39 = IsChecked(CheckBox24);
        FeatureFlags.Flag40 = IsChecked(CheckBox25);
        FeatureFlags.Flag46 = IsChecked(CheckBox33);
        FeatureFlags.Flag47 = IsChecked(CheckBox50);
        FeatureFlags.Number06 = GetSelectedIndex(LanguageCombo);
        FeatureFlags.Flag41 = IsChecked(AutoUpdateCheck);
        FeatureFlags.Flag42 = IsChecked(AutoSaveCheck);
        FeatureFlags.Number05 = GetSelectedIndex(ThemeCombo);
        FeatureFlags.Flag43 = IsChecked(AutoUpdateCheck2);
        FeatureFlags.Flag44 = IsChecked(AutoStartCheck);
        FeatureFlags.Text01 = GetSelectedPath(OutputFolderDialog);
        FeatureFlags.Flag45 = IsChecked(CheckBox28);
        FeatureFlags.Number07 = GetTrackValue(OpacityTrack);
        FeatureFlags.Flag48 = IsChecked(AccentBox);
        FeatureFlags.Flag49 = IsChecked(CheckBox42);
        FeatureFlags.Flag50 = IsChecked(CheckBox41);
        FeatureFlags.Flag51 = IsChecked(CheckBox43);
        FeatureFlags.Flag57 = IsChecked(AnimateBox);
        FeatureFlags.Flag52 = IsChecked(BorderStyleBox);
        FeatureFlags.Flag54 = IsChecked(BorderWidthBox);
        FeatureFlags.Flag53 = IsChecked(CheckBox47);
        FeatureFlags.Flag55 = IsChecked(CheckBox48);
        FeatureFlags.Flag58 = IsChecked(CheckBox49);
        FeatureFlags.Flag59 = IsChecked(CheckBox52);
        FeatureFlags.Flag60 = IsChecked(CheckBox54);
        FeatureFlags.Flag56 = IsChecked(AllowRoamingCheck);
        FeatureFlags.Text02 = GetText(CaptionTextBox);
        FeatureFlags.Flag62 = IsChecked(CheckBox55);

        if ((int)GetTag(FrameBoxA) == 1)
        {
            FeatureFlags.Number08 = 1;
        }

        if ((int)GetTag(FrameBoxB) == 1)
        {
            FeatureFlags.Number08 = 2;
        }

        if ((int)GetTag(FrameBoxC) == 1)
        {
            FeatureFlags.Number08 = 3;
        }

        if ((int)GetTag(FrameBoxE) == 1)
        {
            FeatureFlags.Number08 = 4;
        }

        if ((int)GetTag(FrameBoxD) == 1)
        {
            FeatureFlags.Number08 = 5;
        }

        if ((int)GetTag(FrameBoxF) == 1)
        {
            FeatureFlags.Number08 = 6;
        }

        if ((int)GetTag(FrameBoxK) == 1)
        {
            FeatureFlags.Number08 = 7;
        }

        SettingsStore.Save();
        InitializeStringTable();
    }
}
