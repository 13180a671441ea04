/*
 * Manages a 12-by-8 designer board: it counts nonzero cells to set the status link and to decide
 * whether a save happens, stores and fetches three numbered layouts through SettingsStore, and
 * shows pictures to match the checked radio buttons. LoadSlotOne/Two/Three keep a copy of the
 * current board in cellStates and clear gridEnabled before loading. ResetBoard and SaveBoard
 * render that copy if one exists, then clear it. The link and click loaders set gridEnabled and
 * drop any kept copy after loading.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
public partial class DesignerForm : Form
{
	/// <summary>
	/// The form shows itself and comes to the front only when the board is empty, that is, when all
	/// 96 cells are zero. The status is refreshed first.
	/// </summary>
	private void VerifyBoard(object sender, EventArgs args)
	{
		int[][] grid = BuildCellStateGrid();
		int filledCells = 0;
		for (int row = 0; row < 12; row++)
		{
			for (int column = 0; column < 8; column++)
			{
				if (grid[row][column] != 0)
				{
					filledCells++;
				}
			}
		}
		if (filledCells == 0)
		{
			UpdateStatus();
			ShowControl(this);
			BringControlToFront(this);
		}
	}
	/// <summary>
	/// If any cell is nonzero, the link gets one text in grey. If all 96 cells are zero, it gets
	/// the other text in red.
	/// </summary>
	private void UpdateStatus()
	{
		int[][] grid = BuildCellStateGrid();
		int filledCells = 0;
		for (int row = 0; row < 12; row++)
		{
			for (int column = 0; column < 8; column++)
			{
				if (grid[row][column] != 0)
				{
					filledCells++;
				}
			}
		}
		if (filledCells == 0)
		{
			SetControlText(Link01, ConfigInitializer.hxl);
			SetControlForeColor(Link01, Color.Red);
		}
		else
		{
			SetControlText(Link01, ConfigInitializer.hxk);
			SetControlForeColor(Link01, Color.Gray);
		}
	}
	private void SelectDefaultLevel(object sender, MouseEventArgs args)
	{
		SetRadioButtonChecked(Radio32, true);
	}
	/// <summary>
	/// The sender's Tag must hold an integer string. If parsing throws, the exception is swallowed
	/// before RenderBoard runs, so the board stays as it was.
	/// </summary>
	private void LoadSelectedLevel(object sender, MouseEventArgs args)
	{
		try
		{
			int level = int.Parse((string)GetControlTag((RadioButton)sender));
			RenderBoard(ThumbnailLayout.ComputeOffset(level));
		}
		catch
		{
		}
	}
	private void OpenCurrentForm(object sender, MouseEventArgs args)
	{
		HideControl(currentDialog);
	}
	/// <summary>
	/// The kept copy is rendered before cellStates is cleared. Clearing it first would leave
	/// nothing to restore.
	/// </summary>
	private void ResetBoard(object sender, EventArgs args)
	{
		gridEnabled = true;
		if (cellStates != null)
		{
			RenderBoard(cellStates);
		}
		cellStates = null;
		LoadLevel();
	}
	private void SaveBoard(object sender, EventArgs args)
	{
		// Runs the same steps as ResetBoard.
		gridEnabled = true;
		if (cellStates != null)
		{
			RenderBoard(cellStates);
		}
		cellStates = null;
		LoadLevel();
	}
	private void LoadSlotOne(object sender, EventArgs args)
	{
		gridEnabled = false;
		// The copy is taken before LoadSlot renders over the board, so ResetBoard or SaveBoard can
		// bring it back.
		cellStates = BuildCellStateGrid();
		LoadSlot(1);
	}
	private void LoadSlotTwo(object sender, EventArgs args)
	{
		gridEnabled = false;
		cellStates = BuildCellStateGrid();
		LoadSlot(2);
	}
	private void LoadSlotThree(object sender, EventArgs args)
	{
		gridEnabled = false;
		cellStates = BuildCellStateGrid();
		LoadSlot(3);
	}
	private void SaveSlot(int slot)
	{
		int[][] grid = BuildCellStateGrid();
		int filledCells = 0;
		for (int row = 0; row < 12; row++)
		{
			for (int column = 0; column < 8; column++)
			{
				if (grid[row][column] != 0)
				{
					filledCells++;
				}
			}
		}
		// An empty board is never written, so the slot keeps whatever layout it held before.
		if (filledCells != 0)
		{
			SettingsStore.SaveLayout(grid, slot);
		}
	}
	private void SaveSlotOneFromLink(object sender, LinkLabelLinkClickedEventArgs args)
	{
		SaveSlot(1);
	}
	private void SaveSlotTwoFromLink(object sender, LinkLabelLinkClickedEventArgs args)
	{
		SaveSlot(2);
	}
	private void SaveSlotThreeFromLink(object sender, LinkLabelLinkClickedEventArgs args)
	{
		SaveSlot(3);
	}
	private void LoadSlot(int slot)
	{
		int[][] board = SettingsStore.LoadLayout(slot);
		// A null layout skips rendering, but LoadLevel still runs.
		if (board != null)
		{
			RenderBoard(board);
		}
		LoadLevel();
	}
	private void LoadSlotOneFromLink(object sender, LinkLabelLinkClickedEventArgs args)
	{
		gridEnabled = true;
		LoadSlot(1);
		// Clearing after the load means a later ResetBoard or SaveBoard has no copy to render.
		cellStates = null;
	}
	private void LoadSlotTwoFromLink(object sender, LinkLabelLinkClickedEventArgs args)
	{
		gridEnabled = true;
		LoadSlot(2);
		cellStates = null;
	}
	private void LoadSlotThreeFromLink(object sender, LinkLabelLinkClickedEventArgs args)
	{
		gridEnabled = true;
		LoadSlot(3);
		cellStates = null;
	}
	private void LoadSlotOneFromClick(object sender, MouseEventArgs args)
	{
		gridEnabled = true;
		LoadSlot(1);
		cellStates = null;
	}
	private void LoadSlotTwoFromClick(object sender, MouseEventArgs args)
	{
		gridEnabled = true;
		LoadSlot(2);
		cellStates = null;
	}
	private void LoadSlotThreeFromClick(object sender, MouseEventArgs args)
	{
		gridEnabled = true;
		LoadSlot(3);
		cellStates = null;
	}
	private void RefreshPictures()
	{
		// All three pictures are hidden first, then each one whose radio button is checked is
		// shown. This drops any earlier visibility.
		SetControlVisible(Picture43, false);
		SetControlVisible(Picture44, false);
		SetControlVisible(Picture45, false);
		if (GetRadioButtonChecked(Radio33))
		{
			SetControlVisible(Picture43, true);
		}
		if (GetRadioButtonChecked(Radio34))
		{
			SetControlVisible(Picture44, true);
		}
		if (GetRadioButtonChecked(Radio35))
		{
			SetControlVisible(Picture45, true);
		}
	}
	private void OnLevelChanged(object sender, EventArgs args)
	{
		RefreshPictures();
	}
	private void OnLevelSelected(object sender, EventArgs args)
	{
		RefreshPictures();
	}
	private void OnLevelTapped(object sender, EventArgs args)
	{
		RefreshPictures();
	}
	protected override void Dispose(bool disposing)
	{
		// The components are released only when disposing is true and the container exists. Base
		// disposal runs in every case.
		if (disposing && components != null)
		{
			DisposeResource(components);
		}
		base.Dispose(disposing);
	}
}
