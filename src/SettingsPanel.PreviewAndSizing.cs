/*
 * Shows a preview image chosen by the checked style radio button, centred in a container, and sets
 * which sizing controls are enabled from a set of checkboxes. RefreshPreview disposes the
 * overlay's current image, assigns a copy of the chosen source picture, centres the overlay and
 * then shows up to three extra controls, each tied to its own radio button. The two check handlers
 * share the GridSpacing control: OnMainCheckChanged enables or disables the sizing inputs as a
 * group, then hands GridSpacing back to OnSecondCheckChanged so the auto-height rule still
 * applies.
 */
using System;
using System.Windows.Forms;
using DirectShowLib;
using System.Drawing.Imaging;
using System.Drawing;
using System.Media;

public partial class SettingsPanel : UserControl
{
    #region Events

    /// <summary>
    /// Rebuilds the overlay preview from the current radio selection; because the old overlay image
    /// is disposed at the start, each branch assigns the result of CloneImage rather than the
    /// source picture's own image.
    /// </summary>
    public void RefreshPreview()
    {
        // Releases the previous preview image before a new one is assigned, so repeated refreshes
        // do not keep earlier images alive.
        DisposeImage(GetPictureBoxImage(OverlayPictureBox));

        // The checks run top to bottom and the first checked button wins, with ClassicStyle tested
        // before every Choice button. Choice numbers do not follow picture numbers (Choice1 uses
        // Picture02, Choice2 uses Picture01), so each branch's pairing must be edited on its own.
        // If none is checked, Picture35 is used.
        if (IsRadioButtonChecked(ClassicStyle))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture39)));
        else if (IsRadioButtonChecked(Callbacks.Choice1))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture02)));
        else if (IsRadioButtonChecked(Callbacks.Choice2))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture01)));
        else if (IsRadioButtonChecked(Callbacks.Choice3))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture11)));
        else if (IsRadioButtonChecked(Callbacks.Choice4))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture10)));
        else if (IsRadioButtonChecked(Callbacks.Choice5))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture09)));
        else if (IsRadioButtonChecked(Callbacks.Choice6))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture08)));
        else if (IsRadioButtonChecked(Callbacks.Choice7))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture07)));
        else if (IsRadioButtonChecked(Callbacks.Choice8))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture06)));
        else if (IsRadioButtonChecked(Callbacks.Choice9))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture05)));
        else if (IsRadioButtonChecked(Callbacks.Choice10))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture04)));
        else if (IsRadioButtonChecked(Callbacks.Choice11))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture03)));
        else if (IsRadioButtonChecked(Callbacks.Choice12))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture15)));
        else if (IsRadioButtonChecked(Callbacks.Choice13))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture14)));
        else if (IsRadioButtonChecked(Callbacks.Choice14))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture13)));
        else if (IsRadioButtonChecked(Callbacks.Choice15))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture12)));
        else if (IsRadioButtonChecked(Callbacks.Choice16))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture16)));
        else if (IsRadioButtonChecked(Callbacks.Choice17))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture18)));
        else if (IsRadioButtonChecked(Callbacks.Choice18))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture17)));
        else if (IsRadioButtonChecked(Callbacks.Choice19))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture19)));
        else if (IsRadioButtonChecked(Callbacks.Choice20))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture20)));
        else if (IsRadioButtonChecked(Callbacks.Choice21))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture27)));
        else if (IsRadioButtonChecked(Callbacks.Choice22))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture21)));
        else if (IsRadioButtonChecked(Callbacks.Choice23))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture22)));
        else if (IsRadioButtonChecked(Callbacks.Choice24))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture23)));
        else if (IsRadioButtonChecked(Callbacks.Choice25))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture26)));
        else if (IsRadioButtonChecked(Callbacks.Choice26))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture25)));
        else if (IsRadioButtonChecked(Callbacks.Choice27))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture24)));
        else if (IsRadioButtonChecked(Callbacks.Choice28))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture28)));
        else if (IsRadioButtonChecked(Callbacks.Choice29))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture29)));
        else if (IsRadioButtonChecked(Callbacks.Choice30))
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture30)));
        else
            SetPictureBoxImage(OverlayPictureBox, (Image)CloneImage(GetPictureBoxImage(Callbacks.Picture35)));

        // Centres the overlay using its size after the new image is set: a container 400 wide with
        // a 150-wide overlay gives a left of (400 - 150) / 2 = 125. Integer division drops the odd
        // pixel, and an overlay wider than the container gets a negative offset, e.g. (100 - 150)
        // / 2 = -25.
        SetControlLeft(OverlayPictureBox, (GetControlWidth(containerPanel) - GetControlWidth(OverlayPictureBox)) / 2);
        SetControlTop(OverlayPictureBox, (GetControlHeight(containerPanel) - GetControlHeight(OverlayPictureBox)) / 2);

        // All three extras are hidden first, so that after the checks below only those whose radio
        // button is currently checked stay visible.
        SetControlVisible(ExportImageB, false);
        SetControlVisible(ExportImage, false);
        SetControlVisible(BadgePictureBox, false);

        // Only the true case is handled; when Radio33 is unchecked, ExportImageB stays hidden from
        // the step above.
        switch (IsRadioButtonChecked(Callbacks.Radio33) == true)
        {
            case true:
                SetControlVisible(ExportImageB, true);
                break;
        }

        switch (IsRadioButtonChecked(Callbacks.Radio34) == true)
        {
            case true:
                SetControlVisible(ExportImage, true);
                break;
        }

        switch (IsRadioButtonChecked(Callbacks.Radio35) == true)
        {
            case true:
                SetControlVisible(BadgePictureBox, true);
                break;
        }
    }
    /// <summary>
    /// Enables GridSpacing only while AutoHeightCheckBox is unchecked. Neither argument is read,
    /// which lets OnMainCheckChanged call it with nulls.
    /// </summary>
    private void OnSecondCheckChanged(object e, EventArgs i)
    {
        switch (GetCheckBoxState(AutoHeightCheckBox) == CheckState.Checked)
        {
            case true:
                SetControlEnabled(GridSpacing, false);
                break;
            default:
                SetControlEnabled(GridSpacing, true);
                break;
        }
    }

    /// <summary>
    /// Applies the auto-fit and as-original rules to the sizing controls. Auto-fit takes precedence
    /// over the auto-height rule for GridSpacing.
    /// </summary>
    private void OnMainCheckChanged(object e, EventArgs i)
    {
        switch (GetCheckBoxState(AutoFitCheck) == CheckState.Checked)
        {
            // With auto-fit on, all three manual sizing inputs are disabled, including
            // AutoHeightCheckBox, so its own rule is not consulted.
            case true:
                SetControlEnabled(GridSpacing, false);
                SetControlEnabled(HeightUpDown, false);
                SetControlEnabled(AutoHeightCheckBox, false);
                break;
            // Re-enables the group and then reapplies the auto-height rule. Without that call,
            // GridSpacing would stay enabled even while AutoHeightCheckBox is checked.
            default:
                SetControlEnabled(GridSpacing, true);
                SetControlEnabled(HeightUpDown, true);
                SetControlEnabled(AutoHeightCheckBox, true);
                OnSecondCheckChanged(null, null);
                break;
        }

        // This check and the next are complementary, so exactly one runs. AsOriginalCheckBox
        // controls only whether AutoFitCheck is enabled; its checked state is left as it is, so a
        // checked AutoFitCheck keeps its dependent inputs disabled even while it is greyed out.
        switch (IsCheckBoxChecked(AsOriginalCheckBox) == false)
        {
            case true:
                SetControlEnabled(AutoFitCheck, true);
                break;
        }

        switch (IsCheckBoxChecked(AsOriginalCheckBox) == true)
        {
            case true:
                SetControlEnabled(AutoFitCheck, false);
                break;
        }
    }

    #endregion Events
}
