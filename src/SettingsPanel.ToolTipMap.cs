/*
 * Links the panel's controls to their ToolTip components in both directions and, on mouse events
 * from a container, works out which child sits under the pointer. GetTooltipForControl turns a
 * control into its ToolTip and can set its text, and GetControlForTooltip goes back from a ToolTip
 * to a control. UpdateTooltipUnderCursor uses the forward lookup for the hovered child and then
 * either calls ResetToolTips or arms the 500 ms CleanupTimer. That timer carries a ControlLayout
 * in its Tag with the control, its ToolTip, a point just below the pointer in the control's
 * coordinates, and the pointer's screen position, for OnPollTimerTick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public partial class SettingsPanel : UserControl
{
    /// <summary>
    /// Looks up the ToolTip field assigned to a given control and, when text is supplied, sets that
    /// control's tooltip text on it. It returns null for a null control or one with no branch
    /// below.
    /// </summary>
    private ToolTip GetTooltipForControl(Control control, string text = null)
    {
        if (control == null)
        {
            return null;
        }

        // Starts as null so that a control matching no branch falls through to the null return
        // further down.
        ToolTip toolTip = null;
        // Each test compares references against the panel's fields, and the first match wins. Some
        // ToolTips serve several controls: toolTip34 covers ImportImage and AnimatedPNGCheckBox,
        // and toolTip36 covers both language labels and AnimatedDurationComboBox.
        if (control == this.ImportImage)
        {
            toolTip = this.toolTip34;
        }
        else if (control == this.labelLanguageB)
        {
            toolTip = this.toolTip36;
        }
        else if (control == this.labelLanguageC)
        {
            toolTip = this.toolTip36;
        }
        else if (control == this.linkOpenSource)
        {
            toolTip = this.toolTip08;
        }
        else if (control == this.linkOpenFilter)
        {
            toolTip = this.toolTip07;
        }
        else if (control == this.ResetLink)
        {
            toolTip = this.toolTip04;
        }
        else if (control == this.DefaultLink)
        {
            toolTip = this.toolTip05;
        }
        else if (control == this.SaveLink)
        {
            toolTip = this.toolTip02;
        }
        else if (control == this.LoadLink)
        {
            toolTip = this.toolTip01;
        }
        else if (control == this.ApplyLink)
        {
            toolTip = this.toolTip03;
        }
        else if (control == this.AutoFitCheck)
        {
            toolTip = this.toolTip19;
        }
        else if (control == this.GapHeightUpDown)
        {
            toolTip = this.toolTip15;
        }
        else if (control == this.GapWidthUpDown)
        {
            toolTip = this.toolTip14;
        }
        else if (control == this.AutoHeightCheckBox)
        {
            toolTip = this.toolTip18;
        }
        else if (control == this.GridSpacing)
        {
            toolTip = this.toolTip17;
        }
        else if (control == this.HeightUpDown)
        {
            toolTip = this.toolTip16;
        }
        else if (control == this.CutEdgesCheckBox)
        {
            toolTip = this.toolTip30;
        }
        else if (control == this.ShowGridLines)
        {
            toolTip = this.toolTip32;
        }
        else if (control == this.CustomTextCheck)
        {
            toolTip = this.toolTip21;
        }
        else if (control == this.AsOriginalCheckBox)
        {
            toolTip = this.toolTip20;
        }
        else if (control == this.EnableCache)
        {
            toolTip = this.toolTip13;
        }
        else if (control == this.MarginUpDown)
        {
            toolTip = this.toolTip12;
        }
        else if (control == this.PrevLink)
        {
            toolTip = this.toolTip22;
        }
        else if (control == this.NextLink)
        {
            toolTip = this.toolTip23;
        }
        else if (control == this.ColorLink)
        {
            toolTip = this.toolTip24;
        }
        else if (control == this.linkTrayE)
        {
            toolTip = this.toolTip06;
        }
        else if (control == this.MaxSizeInput)
        {
            toolTip = this.toolTip11;
        }
        else if (control == this.BorderLink)
        {
            toolTip = this.toolTip25;
        }
        else if (control == this.FontLink)
        {
            toolTip = this.toolTip26;
        }
        else if (control == this.FormatCombo)
        {
            toolTip = this.toolTip33;
        }
        else if (control == this.CropCheck)
        {
            toolTip = this.toolTip29;
        }
        else if (control == this.GrayScaleCheckBox)
        {
            toolTip = this.toolTip31;
        }
        else if (control == this.NotifyDelayInput)
        {
            toolTip = this.toolTip28;
        }
        else if (control == this.CaptureCheck)
        {
            toolTip = this.toolTip27;
        }
        else if (control == this.ColumnsInput)
        {
            toolTip = this.toolTip10;
        }
        else if (control == this.StepUpDown)
        {
            toolTip = this.toolTip09;
        }
        else if (control == this.AnimatedPNGCheckBox)
        {
            toolTip = this.toolTip34;
        }
        else if (control == this.AnimatedTileNumUpDown)
        {
            toolTip = this.toolTip35;
        }
        else if (control == this.AnimatedDurationComboBox)
        {
            toolTip = this.toolTip36;
        }

        // Unmapped controls get null, and no tooltip text is touched for them.
        if (toolTip == null)
        {
            return null;
        }
        // A null text argument makes this a pure lookup, as UpdateTooltipUnderCursor uses it, and
        // leaves any text already set in place. An empty string is not null, so it would be
        // written.
        if (text != null)
        {
            toolTip.SetToolTip(control, text);
        }
        return toolTip;
    }

    /// <summary>
    /// Goes from a ToolTip field back to one control, checking toolTip01 through toolTip36 in
    /// order. A ToolTip that several controls share in the forward lookup returns just the control
    /// named in its branch here, for example AnimatedDurationComboBox for toolTip36.
    /// </summary>
    private Control GetControlForTooltip(ToolTip toolTip)
    {
        if (toolTip == null)
        {
            return null;
        }

        // Stays null for any ToolTip not among the numbered fields, and that null is what the
        // method returns.
        Control control = null;
        if (toolTip == this.toolTip01)
        {
            control = this.LoadLink;
        }
        else if (toolTip == this.toolTip02)
        {
            control = this.SaveLink;
        }
        else if (toolTip == this.toolTip03)
        {
            control = this.ApplyLink;
        }
        else if (toolTip == this.toolTip04)
        {
            control = this.ResetLink;
        }
        else if (toolTip == this.toolTip05)
        {
            control = this.DefaultLink;
        }
        else if (toolTip == this.toolTip06)
        {
            control = this.linkTrayE;
        }
        else if (toolTip == this.toolTip07)
        {
            control = this.linkOpenFilter;
        }
        else if (toolTip == this.toolTip08)
        {
            control = this.linkOpenSource;
        }
        else if (toolTip == this.toolTip09)
        {
            control = this.StepUpDown;
        }
        else if (toolTip == this.toolTip10)
        {
            control = this.ColumnsInput;
        }
        else if (toolTip == this.toolTip11)
        {
            control = this.MaxSizeInput;
        }
        else if (toolTip == this.toolTip12)
        {
            control = this.MarginUpDown;
        }
        else if (toolTip == this.toolTip13)
        {
            control = this.EnableCache;
        }
        else if (toolTip == this.toolTip14)
        {
            control = this.GapWidthUpDown;
        }
        else if (toolTip == this.toolTip15)
        {
            control = this.GapHeightUpDown;
        }
        else if (toolTip == this.toolTip16)
        {
            control = this.HeightUpDown;
        }
        else if (toolTip == this.toolTip17)
        {
            control = this.GridSpacing;
        }
        else if (toolTip == this.toolTip18)
        {
            control = this.AutoHeightCheckBox;
        }
        else if (toolTip == this.toolTip19)
        {
            control = this.AutoFitCheck;
        }
        else if (toolTip == this.toolTip20)
        {
            control = this.AsOriginalCheckBox;
        }
        else if (toolTip == this.toolTip21)
        {
            control = this.CustomTextCheck;
        }
        else if (toolTip == this.toolTip22)
        {
            control = this.PrevLink;
        }
        else if (toolTip == this.toolTip23)
        {
            control = this.NextLink;
        }
        else if (toolTip == this.toolTip24)
        {
            control = this.ColorLink;
        }
        else if (toolTip == this.toolTip25)
        {
            control = this.BorderLink;
        }
        else if (toolTip == this.toolTip26)
        {
            control = this.FontLink;
        }
        else if (toolTip == this.toolTip27)
        {
            control = this.CaptureCheck;
        }
        else if (toolTip == this.toolTip28)
        {
            control = this.NotifyDelayInput;
        }
        else if (toolTip == this.toolTip29)
        {
            control = this.CropCheck;
        }
        else if (toolTip == this.toolTip30)
        {
            control = this.CutEdgesCheckBox;
        }
        else if (toolTip == this.toolTip31)
        {
            control = this.GrayScaleCheckBox;
        }
        else if (toolTip == this.toolTip32)
        {
            control = this.ShowGridLines;
        }
        else if (toolTip == this.toolTip33)
        {
            control = this.FormatCombo;
        }
        else if (toolTip == this.toolTip34)
        {
            control = this.AnimatedPNGCheckBox;
        }
        else if (toolTip == this.toolTip35)
        {
            control = this.AnimatedTileNumUpDown;
        }
        else if (toolTip == this.toolTip36)
        {
            control = this.AnimatedDurationComboBox;
        }
        return control;
    }

    /// <summary>
    /// Takes a mouse event from a container control, finds the child under the pointer, and
    /// schedules tooltip handling for it through CleanupTimer.
    /// </summary>
    private void UpdateTooltipUnderCursor(object sender, MouseEventArgs e)
    {
        if (sender == null)
        {
            return;
        }

        Control hovered = null;
        // The sender must be a Control. Child Bounds are in the sender's client coordinates, the
        // same space as e.X and e.Y, so they can be compared directly. The first child in
        // collection order that contains the point is taken.
        foreach (Control child in ((Control)sender).Controls)
        {
            if (child.Bounds.Contains(new Point(e.X, e.Y)))
            {
                hovered = child;
                break;
            }
        }

        // When the pointer is over no child, the work goes to ResetToolTips and no timer is armed.
        if (hovered == null)
        {
            this.ResetToolTips();
            return;
        }

        ToolTip toolTip = this.GetTooltipForControl(hovered, null);
        // Children with no mapped ToolTip are ignored, and the timer is left as it is.
        if (toolTip == null)
        {
            return;
        }
        // Each mapped ToolTip's Tag must hold a boxed bool. A true value ends the method here, so
        // no new timer is set up for that control.
        if ((bool)toolTip.Tag)
        {
            return;
        }

        // An existing timer is disposed, which stops it, and replaced, so a tick pending for the
        // previously hovered control does not fire.
        if (this.CleanupTimer != null)
        {
            this.CleanupTimer.Dispose();
            this.CleanupTimer = new Timer();
        }
        this.CleanupTimer.Interval = 500;
        // The handler is attached to the timer that CleanupTimer now refers to.
        this.CleanupTimer.Tick += new EventHandler(this.OnPollTimerTick);

        // Converts the pointer's screen position into the hovered control's coordinates. For
        // example, a control at screen (200,100) with the pointer at (215,110) gives (15,10).
        Point clientPoint = hovered.PointToClient(Cursor.Position);
        // The Y value is pushed below the pointer by half the panel cursor's height plus one, so
        // with a 32-pixel cursor the (15,10) example becomes (15,27). The raw screen coordinates
        // are passed as well. The layout goes in the timer's Tag so that it travels with the timer
        // to its Tick handler.
        this.CleanupTimer.Tag = new ControlLayout(
            hovered,
            toolTip,
            clientPoint.X,
            clientPoint.Y + this.Cursor.Size.Height / 2 + 1,
            Cursor.Position.X,
            Cursor.Position.Y);
        // Starts the countdown, so the first Tick arrives about 500 ms after the last qualifying
        // mouse event.
        this.CleanupTimer.Enabled = true;
    }
}
