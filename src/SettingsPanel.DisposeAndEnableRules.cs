/*
 * Keeps the panel's dependent controls enabled or disabled to match the check boxes they hang on,
 * shows a pending tooltip from a one-shot timer, and frees the designer components on disposal.
 * Each Update handler rebuilds its enabled state from the current check states alone, so they give
 * the same result whatever order they run in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;


public partial class SettingsPanel : UserControl
{
	// UserControl overrides dispose to clean up the component list.
	protected override void Dispose(bool e)
	{
		if ((e) && (components != null))
		{
			// Components are released only on an explicit dispose; base.Dispose runs in both
			// cases.
			DisposeObject(components);
		}
		base.Dispose(e);
	}

	private void OnPollTimerTick(object e, EventArgs i)
	{
		Timer typedSender = (Timer) e;
		ControlLayout layout = (ControlLayout) GetTimerTag(typedSender);
		Point position = GetCursorPosition();

		// The tooltip shows only if the cursor's Y matches layout.Height and the X from
		// GetCursorPosition matches layout.Width.
		if (Cursor.Position.Y == layout.Height && position.X == layout.Width)
		{
			layout.Tooltip.Show(layout.Tooltip.GetToolTip(layout.Target), layout.Target, layout.Left, layout.Top);
			layout.Tooltip.Tag = true;
		}

		// Stopping and disposing on every tick makes each timer fire once, whether or not the
		// tooltip was shown.
		typedSender.Enabled = false;
		typedSender.Dispose();
	}

	private void UpdateLimitState(object e, EventArgs i)
	{
		// NotifyDelayInput is enabled only when both CaptureCheck and EnableCache are checked; any
		// other combination disables it.
		if (IsCheckBoxChecked(CaptureCheck))
		{
			if (IsCheckBoxChecked(EnableCache))
			{
				SetControlEnabled(NotifyDelayInput, true);
			}
			else
			{
				SetControlEnabled(NotifyDelayInput, false);
			}
		}
		else
		{
			SetControlEnabled(NotifyDelayInput, false);
		}
	}
	private void UpdateRefreshState(object e, EventArgs i)
	{
		// An Indeterminate state counts as unchecked here and disables ConfirmDelete.
		if (GetCheckBoxState(DetailsResolutionCheckBox) == CheckState.Checked)
		{
			SetControlEnabled(ConfirmDelete, true);
		}
		else
		{
			SetControlEnabled(ConfirmDelete, false);
		}
	}

	private void OnHelpLinkClicked(object e, LinkLabelLinkClickedEventArgs i)
	{
	}
	private void OnNoteChanged(object e, EventArgs i)
	{
	}
	private void OnItemActivated(object e, EventArgs i)
	{}
	private void OnPanelResized(object e, EventArgs i)
	{}
	private void OnBoxEntered(object e, EventArgs i)
	{}
	private void OnBoxLeft(object e, EventArgs i)
	{}
	private void UpdatePageCacheState(object e, EventArgs i)
	{
		if (IsCheckBoxChecked(AnimatedPNGCheckBox))
		{
			SetControlEnabled(AnimatedTileNumUpDown, true);
			// The duration choice is turned on only when FeatureFlags.AnimationFormatID is 2 or 3; in other
			// editions it stays as it was.
			if (FeatureFlags.AnimationFormatID == 2 || FeatureFlags.AnimationFormatID == 3)
			{
				SetControlEnabled(AnimatedDurationComboBox, true);
			}
		}
		else
		{
			// Unchecking disables both controls whatever FeatureFlags holds.
			SetControlEnabled(AnimatedTileNumUpDown, false);
			SetControlEnabled(AnimatedDurationComboBox, false);
		}
	}
	private void OnHeaderMouseDown(object e, MouseEventArgs i)
	{
		SetCheckBoxChecked(AnimatedPNGCheckBox, !IsCheckBoxChecked(AnimatedPNGCheckBox));
	}
	private void OnHeaderMouseUp(object e, MouseEventArgs i)
	{
		// Mouse down toggles the box and mouse up toggles it again, so a full press and release
		// leaves it as it started.
		SetCheckBoxChecked(AnimatedPNGCheckBox, !IsCheckBoxChecked(AnimatedPNGCheckBox));

	}
}
