/*
 * Maps the form's controls to a fixed set of ToolTip slot fields in both directions and resets
 * those tooltips. FindToolTip turns a control into its slot, optionally setting that slot's text
 * for the control, while FindControl turns a slot back into one control. Several slots serve more
 * than one control (6, 8, 29, 31 and 35), so the reverse lookup returns only one of them.
 * ReleaseToolTips walks TooltipList and uses FindControl to decide which tooltips to hide and
 * reset.
 */
using System.Windows.Forms;
using System.Media;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting;
using System.Management;
using System.Xml.XPath;
using DirectShowLib;

public partial class MainForm : Form
{
    /// <summary>
    /// Replaces LoadTimer if it exists, then hides and resets each tooltip in TooltipList that
    /// FindControl maps to a control. Tooltips with no mapped control are left untouched.
    /// </summary>
    public void ReleaseToolTips()
    {
        // A null LoadTimer stays null; only an existing timer is passed to DisposeComponent and
        // then replaced.
        if (LoadTimer != null)
        {
            DisposeComponent(LoadTimer);
            // The field gets a fresh CreateTimer result, so later code still finds a non-null
            // LoadTimer after the release.
            LoadTimer = CreateTimer();
        }
        foreach (ToolTip toolTip in TooltipList)
        {
            // FindControl returns null for any ToolTip that is not one of the slot fields, and
            // that case skips all three reset calls.
            if (FindControl(toolTip) != null)
            {
                // The control passed here is the reverse-lookup result, so a shared slot is hidden
                // against that one control. For example, TooltipSlot6 is hidden against
                // FormatComboBox even when it was set up for ModeLink.
                HideToolTip(toolTip, FindControl(toolTip));
                SetToolTipTag(toolTip, false);
                // Every reset tooltip gets the same value, 32766, regardless of which control it
                // serves.
                SetAutoPopDelay(toolTip, 32766);
            }
        }
    }
    /// <summary>
    /// Checks the control against each known control in turn and takes the first match. A null or
    /// unknown control yields null, and text is ignored in that case. Example:
    /// FindToolTip(ModeLink, "x") returns TooltipSlot6 and sets "x" as that slot's text for
    /// ModeLink.
    /// </summary>
    ToolTip FindToolTip(Control control, string text = null)
    {
        if (control == null)
        {
            return null;
        }
        ToolTip toolTip = null;
        if (control == AutoStartCheck)
        {
            toolTip = TooltipSlot1;
        }
        else if (control == NotifyCheck)
        {
            toolTip = TooltipSlot2;
        }
        else if (control == MinimizeToTrayCheck)
        {
            toolTip = TooltipSlot3;
        }
        else if (control == CompactModeCheck)
        {
            toolTip = TooltipSlot4;
        }
        else if (control == ExportCheck)
        {
            toolTip = TooltipSlot5;
        }
        else if (control == FormatComboBox)
        {
            toolTip = TooltipSlot6;
        }
        else if (control == ModeLink)
        {
            // ModeLink shares slot 6 with FormatComboBox, so text set for either control goes
            // through the same ToolTip instance.
            toolTip = TooltipSlot6;
        }
        else if (control == StatusLabel2)
        {
            toolTip = TooltipSlot7;
        }
        else if (control == HomeLink || control == CheckPicture)
        {
            // HomeLink and CheckPicture both map to slot 8, and FindControl maps slot 8 back to
            // HomeLink.
            toolTip = TooltipSlot8;
        }
        else if (control == SupportLink)
        {
            toolTip = TooltipSlot9;
        }
        else if (control == LicenseLink)
        {
            toolTip = TooltipSlot10;
        }
        else if (control == ActionButton)
        {
            toolTip = TooltipSlot11;
        }
        else if (control == ShowStartLink)
        {
            toolTip = TooltipSlot12;
        }
        else if (control == OpenSourceLink)
        {
            toolTip = TooltipSlot13;
        }
        else if (control == HelpLink)
        {
            toolTip = TooltipSlot14;
        }
        else if (control == VersionLink)
        {
            toolTip = TooltipSlot15;
        }
        else if (control == ThumbnailPicture)
        {
            toolTip = TooltipSlot16;
        }
        else if (control == BackLink)
        {
            toolTip = TooltipSlot17;
        }
        else if (control == CancelLink)
        {
            toolTip = TooltipSlot18;
        }
        else if (control == ExportLink)
        {
            toolTip = TooltipSlot19;
        }
        else if (control == SettingsLink)
        {
            toolTip = TooltipSlot20;
        }
        else if (control == GlowPicture)
        {
            toolTip = TooltipSlot21;
        }
        else if (control == BorderPicture)
        {
            toolTip = TooltipSlot22;
        }
        else if (control == ResetPicture)
        {
            toolTip = TooltipSlot23;
        }
        else if (control == SecondaryButton)
        {
            toolTip = TooltipSlot24;
        }
        else if (control == PrimaryButton)
        {
            toolTip = TooltipSlot25;
        }
        else if (control == ArrowPicture)
        {
            toolTip = TooltipSlot26;
        }
        else if (control == CursorPicture)
        {
            toolTip = TooltipSlot27;
        }
        else if (control == DockPicture)
        {
            toolTip = TooltipSlot28;
        }
        else if (control == AboutLink)
        {
            toolTip = TooltipSlot29;
        }
        else if (control == HelpLink3)
        {
            // AboutLink and HelpLink3 share slot 29, and the reverse lookup returns AboutLink.
            toolTip = TooltipSlot29;
        }
        else if (control == HeaderPicture)
        {
            toolTip = TooltipSlot30;
        }
        else if (control == OptionPicture4)
        {
            toolTip = TooltipSlot31;
        }
        else if (control == FillerPicture)
        {
            // FillerPicture shares slot 31 with OptionPicture4, and FindControl returns
            // OptionPicture4 for that slot.
            toolTip = TooltipSlot31;
        }
        else if (control == LogoBadge)
        {
            toolTip = TooltipSlot32;
        }
        else if (control == ArchiveCheck)
        {
            toolTip = TooltipSlot33;
        }
        else if (control == AutoInstallBox)
        {
            toolTip = TooltipSlot34;
        }
        else if (control == FooterBox)
        {
            // FooterBox, HeaderBox and BadgePicture share slot 35, and the reverse lookup gives BadgePicture, not
            // the first of them.
            toolTip = TooltipSlot35;
        }
        else if (control == HeaderBox)
        {
            toolTip = TooltipSlot35;
        }
        else if (control == BadgePicture)
        {
            toolTip = TooltipSlot35;
        }
        // Text is applied only when a slot was found and text was given. A null text makes this a
        // pure lookup that leaves the current text as it is.
        if (toolTip != null && text != null)
        {
            SetToolTipText(toolTip, control, text);
        }
        return toolTip;
    }
    /// <summary>
    /// Inverse of FindToolTip, returning null for a null ToolTip or one that is not a slot field.
    /// For shared slots it returns a single fixed control, so FindControl(FindToolTip(c)) equals c
    /// only for controls that own their slot alone or come first in it.
    /// </summary>
    Control FindControl(ToolTip toolTip)
    {
        if (toolTip == null)
        {
            return null;
        }
        // Slot order matches FindToolTip's branch order, so each slot is tested once, and the
        // first match returns at once.
        if (toolTip == TooltipSlot1)
        {
            return AutoStartCheck;
        }
        else if (toolTip == TooltipSlot2)
        {
            return NotifyCheck;
        }
        else if (toolTip == TooltipSlot3)
        {
            return MinimizeToTrayCheck;
        }
        else if (toolTip == TooltipSlot4)
        {
            return CompactModeCheck;
        }
        else if (toolTip == TooltipSlot5)
        {
            return ExportCheck;
        }
        else if (toolTip == TooltipSlot6)
        {
            // Slot 6 also serves ModeLink, but only FormatComboBox comes back from here.
            return FormatComboBox;
        }
        else if (toolTip == TooltipSlot7)
        {
            return StatusLabel2;
        }
        else if (toolTip == TooltipSlot8)
        {
            // CheckPicture is never returned; slot 8 always maps back to HomeLink.
            return HomeLink;
        }
        else if (toolTip == TooltipSlot9)
        {
            return SupportLink;
        }
        else if (toolTip == TooltipSlot10)
        {
            return LicenseLink;
        }
        else if (toolTip == TooltipSlot11)
        {
            return ActionButton;
        }
        else if (toolTip == TooltipSlot12)
        {
            return ShowStartLink;
        }
        else if (toolTip == TooltipSlot13)
        {
            return OpenSourceLink;
        }
        else if (toolTip == TooltipSlot14)
        {
            return HelpLink;
        }
        else if (toolTip == TooltipSlot15)
        {
            return VersionLink;
        }
        else if (toolTip == TooltipSlot16)
        {
            return ThumbnailPicture;
        }
        else if (toolTip == TooltipSlot17)
        {
            return BackLink;
        }
        else if (toolTip == TooltipSlot18)
        {
            return CancelLink;
        }
        else if (toolTip == TooltipSlot19)
        {
            return ExportLink;
        }
        else if (toolTip == TooltipSlot20)
        {
            return SettingsLink;
        }
        else if (toolTip == TooltipSlot21)
        {
            return GlowPicture;
        }
        else if (toolTip == TooltipSlot22)
        {
            return BorderPicture;
        }
        else if (toolTip == TooltipSlot23)
        {
            return ResetPicture;
        }
        else if (toolTip == TooltipSlot24)
        {
            return SecondaryButton;
        }
        else if (toolTip == TooltipSlot25)
        {
            return PrimaryButton;
        }
        else if (toolTip == TooltipSlot26)
        {
            return ArrowPicture;
        }
        else if (toolTip == TooltipSlot27)
        {
            return CursorPicture;
        }
        else if (toolTip == TooltipSlot28)
        {
            return DockPicture;
        }
        else if (toolTip == TooltipSlot29)
        {
            // HelpLink3 is never returned for slot 29.
            return AboutLink;
        }
        else if (toolTip == TooltipSlot30)
        {
            return HeaderPicture;
        }
        else if (toolTip == TooltipSlot31)
        {
            // FillerPicture is never returned for slot 31.
            return OptionPicture4;
        }
        else if (toolTip == TooltipSlot32)
        {
            return LogoBadge;
        }
        else if (toolTip == TooltipSlot33)
        {
            return ArchiveCheck;
        }
        else if (toolTip == TooltipSlot34)
        {
            return AutoInstallBox;
        }
        else if (toolTip == TooltipSlot35)
        {
            return BadgePicture;
        }
        // Reached for any ToolTip outside slots 1 to 35, including tooltips in TooltipList that
        // are not slot fields.
        return null;
    }
}
