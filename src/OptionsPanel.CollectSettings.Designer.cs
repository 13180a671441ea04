using System.Windows.Forms;

partial class OptionsPanel : UserControl
{
    private PictureBox FrameBoxG;

    public void CollectSettings()
    {
        FeatureFlags.FileExt1 = IsChecked(LayoutSource.Option1);
        FeatureFlags.FileExt2 = IsChecked(LayoutSource.Option2);
        FeatureFlags.FileExt3 = IsChecked(LayoutSource.Option3);
        FeatureFlags.FileExt4 = IsChecked(LayoutSource.Option4);
        FeatureFlags.FileExt5 = IsChecked(LayoutSource.Option5);
        FeatureFlags.FileExt6 = IsChecked(LayoutSource.Option6);
        FeatureFlags.FileExt7 = IsChecked(LayoutSource.Option7);
        FeatureFlags.FileExt8 = IsChecked(LayoutSource.Option8);
        FeatureFlags.FileExt9 = IsChecked(LayoutSource.Option9);
        FeatureFlags.FileExt10 = IsChecked(LayoutSource.Option10);
        FeatureFlags.FileExt11 = IsChecked(LayoutSource.Option11);
        FeatureFlags.FileExt12 = IsChecked(LayoutSource.Option12);
        FeatureFlags.FileExt13 = IsChecked(LayoutSource.Option13);
        FeatureFlags.FileExt14 = IsChecked(LayoutSource.Option14);
        FeatureFlags.FileExt15 = IsChecked(LayoutSource.Option15);
        FeatureFlags.FileExt16 = IsChecked(LayoutSource.Option16);
        FeatureFlags.FileExt17 = IsChecked(LayoutSource.Option17);
        FeatureFlags.FileExt18 = IsChecked(LayoutSource.Option18);
        FeatureFlags.FileExt19 = IsChecked(LayoutSource.Option19);
        FeatureFlags.FileExt20 = IsChecked(LayoutSource.Option20);
        FeatureFlags.FileExt21 = IsChecked(LayoutSource.Option24);
        FeatureFlags.FileExt22 = IsChecked(LayoutSource.Option21);
        FeatureFlags.FileExt23 = IsChecked(LayoutSource.Option23);
        FeatureFlags.FileExt24 = IsChecked(LayoutSource.Option22);
        FeatureFlags.FileExt25 = IsChecked(LayoutSource.Option25);
        FeatureFlags.FileExt26 = IsChecked(LayoutSource.Option26);
        FeatureFlags.FileExt27 = IsChecked(LayoutSource.Option108);
        FeatureFlags.FileExt28 = IsChecked(LayoutSource.Option109);
        FeatureFlags.FileExt29 = IsChecked(LayoutSource.Option110);
        FeatureFlags.FileExt30 = IsChecked(LayoutSource.Option111);
        FeatureFlags.FileExt31 = IsChecked(LayoutSource.Option112);
        FeatureFlags.FileExt32 = IsChecked(LayoutSource.Option113);
        FeatureFlags.FileExt33 = IsChecked(LayoutSource.Option135);
        FeatureFlags.FileExt34 = IsChecked(LayoutSource.Option136);
        FeatureFlags.FileExt35 = IsChecked(LayoutSource.Option137);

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
            FeatureFlags.EngineID = 1;
        }

        if ((int)GetTag(FooterPicture) == 1)
        {
            if (Logger.IsLogEnabled())
            {
                FeatureFlags.EngineID = 2;
            }
            else
            {
                FeatureFlags.EngineID = 4;
            }
        }

        if ((int)GetTag(FrameBoxH) == 1)
        {
            FeatureFlags.EngineID = 3;
        }

        if ((int)GetTag(FrameBoxJ) == 1)
        {
            FeatureFlags.EngineID = 4;
        }

        if ((int)GetTag(PanelCorner) == 1)
        {
            FeatureFlags.SecondaryEngineID = 1;
        }

        if ((int)GetTag(PanelCenter) == 1)
        {
            if (Logger.IsLogEnabled())
            {
                FeatureFlags.SecondaryEngineID = 2;
            }
            else
            {
                FeatureFlags.SecondaryEngineID = 4;
            }
        }

        if ((int)GetTag(PanelBottom) == 1)
        {
            FeatureFlags.SecondaryEngineID = 3;
        }

        if ((int)GetTag(PanelTop) == 1)
        {
            FeatureFlags.SecondaryEngineID = 4;
        }

        FeatureFlags.FormatID = GetSelectedIndex(LanguageCombo2) + 1;

        if (IsRadioChecked(DualModeRadio))
        {
            FeatureFlags.AnimationFormatID = 2;
        }

        if (IsRadioChecked(ActualSizeRadio))
        {
            FeatureFlags.AnimationFormatID = 1;
        }

        if (IsRadioChecked(DefaultModeRadio))
        {
            FeatureFlags.AnimationFormatID = 3;
        }

        FeatureFlags.SeparateTiles = IsChecked(CheckBox22);
        FeatureFlags.ApplyEffects = IsChecked(CheckBox23);
        FeatureFlags.ApplyWatermark = IsChecked(CheckBox24);
        FeatureFlags.KeepOriginalSize = IsChecked(CheckBox25);
        FeatureFlags.AddTime = IsChecked(CheckBox33);
        FeatureFlags.AnimatedGif = IsChecked(CheckBox50);
        FeatureFlags.Delay = GetSelectedIndex(LanguageCombo);
        FeatureFlags.CombineInOne = IsChecked(AutoUpdateCheck);
        FeatureFlags.Horizontally = IsChecked(AutoSaveCheck);
        FeatureFlags.CombineParam = GetSelectedIndex(ThemeCombo);
        FeatureFlags.SubstBlackFrames = IsChecked(AutoUpdateCheck2);
        FeatureFlags.OutputToYourFolder = IsChecked(AutoStartCheck);
        FeatureFlags.OutputPath = GetSelectedPath(OutputFolderDialog);
        FeatureFlags.PreserveFS = IsChecked(CheckBox28);
        FeatureFlags.JpegQuality = GetTrackValue(OpacityTrack);
        FeatureFlags.VtxExt = IsChecked(AccentBox);
        FeatureFlags.RemoveVideoExt = IsChecked(CheckBox42);
        FeatureFlags.ClassicOutput = IsChecked(CheckBox41);
        FeatureFlags.FixedMatrix = IsChecked(CheckBox43);
        FeatureFlags.EconomyMode = IsChecked(AnimateBox);
        FeatureFlags.XmlFile = IsChecked(BorderStyleBox);
        FeatureFlags.TxtFile = IsChecked(BorderWidthBox);
        FeatureFlags.CombinedXmlFile = IsChecked(CheckBox47);
        FeatureFlags.CombinedTxtFile = IsChecked(CheckBox48);
        FeatureFlags.SkipExisting = IsChecked(CheckBox49);
        FeatureFlags.ItsOwnFolder = IsChecked(CheckBox52);
        FeatureFlags.RestorePosition = IsChecked(CheckBox54);
        FeatureFlags.VttFile = IsChecked(AllowRoamingCheck);
        FeatureFlags.VttCaption = GetText(CaptionTextBox);
        FeatureFlags.IncrementalFilenames = IsChecked(CheckBox55);

        if ((int)GetTag(FrameBoxA) == 1)
        {
            FeatureFlags.LangID = 1;
        }

        if ((int)GetTag(FrameBoxB) == 1)
        {
            FeatureFlags.LangID = 2;
        }

        if ((int)GetTag(FrameBoxC) == 1)
        {
            FeatureFlags.LangID = 3;
        }

        if ((int)GetTag(FrameBoxE) == 1)
        {
            FeatureFlags.LangID = 4;
        }

        if ((int)GetTag(FrameBoxD) == 1)
        {
            FeatureFlags.LangID = 5;
        }

        if ((int)GetTag(FrameBoxF) == 1)
        {
            FeatureFlags.LangID = 6;
        }

        if ((int)GetTag(FrameBoxK) == 1)
        {
            FeatureFlags.LangID = 7;
        }

        SettingsStore.Save();
        InitializeStringTable();
    }
}
