/*
 * Shows and edits a 12-row by 8-column board of picture-box cells and keeps a set of thirty radio
 * buttons in step with it. RenderBoard takes a jagged int grid, gives each cell the image and size
 * for its state code, and records the state in the cell's Tag. LoadLevel reads the board back
 * through BuildCellStateGrid, passes it to ThumbnailLayout.CountMismatchedCells, and checks the
 * radio button whose number matches the result. The choice handlers go the other way: each checks
 * its own button and renders ThumbnailLayout.ComputeOffset for the same number. ClearBoard and
 * BuildPuzzleBoard render fixed grids and then call LoadLevel, and the remaining handlers draw
 * borders, hide currentDialog or intercept closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public partial class DesignerForm : Form
{
	/// <summary>
	/// Selects the radio button from the number CountMismatchedCells returns for the current board.
	/// A result of -1 clears Choice1 to Choice30. A result from 1 to 30 checks the button with that
	/// number. Any other result, such as 0 or 31, matches no case, so every button keeps its
	/// current state.
	/// </summary>
	public void LoadLevel()
	{
		UpdateStatus();
		int[][] array = BuildCellStateGrid();
		// The grid is rebuilt from the live cells each time, so the selection follows whatever
		// RenderBoard last drew.
		int num = ThumbnailLayout.CountMismatchedCells(array);
		// Clears each of the thirty buttons explicitly and returns before the switch, so no button
		// is checked in this case.
		if (num == -1)
		{
			SetRadioButtonChecked(Choice1, false);
			SetRadioButtonChecked(Choice2, false);
			SetRadioButtonChecked(Choice3, false);
			SetRadioButtonChecked(Choice4, false);
			SetRadioButtonChecked(Choice5, false);
			SetRadioButtonChecked(Choice6, false);
			SetRadioButtonChecked(Choice7, false);
			SetRadioButtonChecked(Choice8, false);
			SetRadioButtonChecked(Choice9, false);
			SetRadioButtonChecked(Choice10, false);
			SetRadioButtonChecked(Choice11, false);
			SetRadioButtonChecked(Choice12, false);
			SetRadioButtonChecked(Choice13, false);
			SetRadioButtonChecked(Choice14, false);
			SetRadioButtonChecked(Choice15, false);
			SetRadioButtonChecked(Choice16, false);
			SetRadioButtonChecked(Choice17, false);
			SetRadioButtonChecked(Choice18, false);
			SetRadioButtonChecked(Choice19, false);
			SetRadioButtonChecked(Choice20, false);
			SetRadioButtonChecked(Choice21, false);
			SetRadioButtonChecked(Choice22, false);
			SetRadioButtonChecked(Choice23, false);
			SetRadioButtonChecked(Choice24, false);
			SetRadioButtonChecked(Choice25, false);
			SetRadioButtonChecked(Choice26, false);
			SetRadioButtonChecked(Choice27, false);
			SetRadioButtonChecked(Choice28, false);
			SetRadioButtonChecked(Choice29, false);
			SetRadioButtonChecked(Choice30, false);
			return;
		}
		switch (num)
		{
		case 1:
			SetRadioButtonChecked(Choice1, true);
			break;
		case 2:
			SetRadioButtonChecked(Choice2, true);
			break;
		case 3:
			SetRadioButtonChecked(Choice3, true);
			break;
		case 4:
			SetRadioButtonChecked(Choice4, true);
			break;
		case 5:
			SetRadioButtonChecked(Choice5, true);
			break;
		case 6:
			SetRadioButtonChecked(Choice6, true);
			break;
		case 7:
			SetRadioButtonChecked(Choice7, true);
			break;
		case 8:
			SetRadioButtonChecked(Choice8, true);
			break;
		case 9:
			SetRadioButtonChecked(Choice9, true);
			break;
		case 10:
			SetRadioButtonChecked(Choice10, true);
			break;
		case 11:
			SetRadioButtonChecked(Choice11, true);
			break;
		case 12:
			SetRadioButtonChecked(Choice12, true);
			break;
		case 13:
			SetRadioButtonChecked(Choice13, true);
			break;
		case 14:
			SetRadioButtonChecked(Choice14, true);
			break;
		case 15:
			SetRadioButtonChecked(Choice15, true);
			break;
		case 16:
			SetRadioButtonChecked(Choice16, true);
			break;
		case 17:
			SetRadioButtonChecked(Choice17, true);
			break;
		case 18:
			SetRadioButtonChecked(Choice18, true);
			break;
		case 19:
			SetRadioButtonChecked(Choice19, true);
			break;
		case 20:
			SetRadioButtonChecked(Choice20, true);
			break;
		case 21:
			SetRadioButtonChecked(Choice21, true);
			break;
		case 22:
			SetRadioButtonChecked(Choice22, true);
			break;
		case 23:
			SetRadioButtonChecked(Choice23, true);
			break;
		case 24:
			SetRadioButtonChecked(Choice24, true);
			break;
		case 25:
			SetRadioButtonChecked(Choice25, true);
			break;
		case 26:
			SetRadioButtonChecked(Choice26, true);
			break;
		case 27:
			SetRadioButtonChecked(Choice27, true);
			break;
		case 28:
			SetRadioButtonChecked(Choice28, true);
			break;
		case 29:
			SetRadioButtonChecked(Choice29, true);
			break;
		case 30:
			SetRadioButtonChecked(Choice30, true);
			break;
		}
	}

	private void CancelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		// The result is set on currentDialog, not on this form, so it is the dialog that receives
		// Cancel.
		SetFormDialogResult(currentDialog, DialogResult.Cancel);
	}

	private void OkLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		SetFormDialogResult(currentDialog, DialogResult.OK);
	}

	/// <summary>
	/// Draws a one-pixel grey outline around the sending panel, which must be a Panel or the casts
	/// throw. The width and height are reduced by one because a rectangle of width w, drawn with a
	/// one-pixel pen, covers w + 1 pixels. For example, on a 100-pixel-wide panel the outline spans
	/// x = 0 to 99 and its right edge stays visible.
	/// </summary>
	private void DrawPanelBorder(object sender, PaintEventArgs e)
	{
		Graphics graphics = GetPaintGraphics(e);
		Pen pen = CreatePen(Color.FromArgb(170, 170, 170));
		int width = GetControlWidth((Panel)sender) - 1;
		int height = GetControlHeight((Panel)sender) - 1;
		DrawRectangle(graphics, pen, 0, 0, width, height);
		DisposeGraphics(graphics);
		DisposePen(pen);
	}

	private void RestartPuzzle(object sender, EventArgs e)
	{
		// Re-runs the radio-button sync for the current board before focus returns to the dialog.
		LoadLevel();
		FocusControl(currentDialog);
	}

	/// <summary>
	/// Escape, Alt+X, and Ctrl+S or Alt+S each suppress the key and hide currentDialog. The three
	/// checks are independent ifs, so a combination that matches more than one runs the same hide
	/// step more than once.
	/// </summary>
	private void HandleKeyDown(object sender, KeyEventArgs e)
	{
		if (GetKeyCode(e) == Keys.Escape)
		{
			SetSuppressKeyPress(e, true);
			HideControl(currentDialog);
		}
		if (GetKeyCode(e) == Keys.X && GetAltPressed(e))
		{
			SetSuppressKeyPress(e, true);
			HideControl(currentDialog);
		}
		if ((GetCtrlPressed(e) || GetAltPressed(e)) && GetKeyCode(e) == Keys.S)
		{
			SetSuppressKeyPress(e, true);
			HideControl(currentDialog);
		}
	}

	/// <summary>
	/// Produces the same grey outline as DrawPanelBorder, including the one-pixel reduction, and
	/// likewise requires the sender to be a Panel.
	/// </summary>
	private void DrawGrid(object sender, PaintEventArgs e)
	{
		Graphics graphics = GetPaintGraphics(e);
		Pen pen = CreatePen(Color.FromArgb(170, 170, 170));
		int width = GetControlWidth((Panel)sender) - 1;
		int height = GetControlHeight((Panel)sender) - 1;
		DrawRectangle(graphics, pen, 0, 0, width, height);
		DisposeGraphics(graphics);
		DisposePen(pen);
	}

	/// <summary>
	/// Counts the non-zero cells in the 8-column area of the board. When every cell reads 0, as
	/// after ClearBoard, the form is shown, raised and activated. Otherwise the form is hidden and
	/// onComplete runs; for example, a board built by BuildPuzzleBoard holds 96 ones, so filled is
	/// 96.
	/// </summary>
	private void SyncCellStates(object sender, EventArgs e)
	{
		int[][] array = BuildCellStateGrid();
		int filled = 0;
		for (int row = 0; row < 12; row++)
		{
			for (int col = 0; col < 8; col++)
			{
				if (array[row][col] != 0)
				{
					filled++;
				}
			}
		}
		if (filled == 0)
		{
			ShowControl(this);
			BringControlToFront(this);
			ActivateForm(this);
		}
		else
		{
			HideWidget(this);
			onComplete.Invoke();
		}
	}

	/// <summary>
	/// Cancels the close and hides the form instead, so the instance stays alive and SyncCellStates
	/// can show it again.
	/// </summary>
	private void OnFormClosing(object sender, FormClosingEventArgs e)
	{
		HideWidget(this);
		SetCancel(e, true);
	}

	/// <summary>
	/// Every OnChoiceNEnter handler follows this pattern: it checks ChoiceN and renders the grid
	/// ComputeOffset returns for N. N is the same number that LoadLevel maps back to ChoiceN.
	/// </summary>
	private void OnChoice1Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice1, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(1));
	}

	private void OnChoice2Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice2, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(2));
	}

	private void OnChoice3Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice3, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(3));
	}

	private void OnChoice4Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice4, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(4));
	}

	private void OnChoice5Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice5, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(5));
	}

	private void OnChoice6Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice6, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(6));
	}

	private void OnChoice7Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice7, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(7));
	}

	private void OnChoice8Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice8, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(8));
	}

	private void OnChoice9Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice9, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(9));
	}

	private void OnChoice10Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice10, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(10));
	}

	private void OnChoice11Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice11, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(11));
	}

	private void OnChoice12Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice12, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(12));
	}

	private void OnChoice13Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice13, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(13));
	}

	private void OnChoice14Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice14, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(14));
	}

	private void OnChoice15Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice15, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(15));
	}

	private void OnChoice16Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice16, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(16));
	}

	private void OnChoice17Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice17, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(17));
	}

	private void OnChoice18Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice18, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(18));
	}

	private void OnChoice19Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice19, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(19));
	}

	private void OnChoice20Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice20, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(20));
	}

	private void OnChoice21Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice21, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(21));
	}

	private void OnChoice22Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice22, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(22));
	}

	private void OnChoice23Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice23, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(23));
	}

	private void OnChoice24Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice24, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(24));
	}

	private void OnChoice25Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice25, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(25));
	}

	private void OnChoice26Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice26, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(26));
	}

	private void OnChoice27Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice27, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(27));
	}

	private void OnChoice28Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice28, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(28));
	}

	private void OnChoice29Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice29, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(29));
	}

	/// <summary>
	/// Thirty is also the highest number handled by LoadLevel's switch.
	/// </summary>
	private void OnChoice30Enter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Choice30, true);
		RenderBoard(ThumbnailLayout.ComputeOffset(30));
	}

	private void OnCloseClick(object sender, MouseEventArgs e)
	{
		HideControl(currentDialog);
	}

	/// <summary>
	/// Checks Radio31 without rendering anything. LoadLevel never sets or clears Radio31, because
	/// its -1 branch covers only Choice1 to Choice30.
	/// </summary>
	private void OnSpareChoiceEnter(object sender, MouseEventArgs e)
	{
		SetRadioButtonChecked(Radio31, true);
	}

	/// <summary>
	/// Requires both cells and cellGrid to have at least 12 rows of 8 columns; any columns beyond
	/// the first 8 are never read. States 4 and 1 draw the solid or blank image, and states 2 and 0
	/// draw the marked image. Any other value, such as 3, leaves the cell's image and size
	/// unchanged, but its Tag is still updated.
	/// </summary>
	public void RenderBoard(int[][] cells)
	{
		for (int row = 0; row < 12; row++)
		{
			for (int col = 0; col < 8; col++)
			{
				PictureBox cell = cellGrid[row][col];
				int state = cells[row][col];
				if (state == 4)
				{
					// Each cell takes its size from the template control whose image it shows, so
					// the templates' sizes determine the board's layout.
					SetControlWidth(cell, GetControlWidth(SolidCellImage));
					SetControlHeight(cell, GetControlHeight(SolidCellImage));
					if (gridEnabled)
					{
						SetPictureBoxImage(cell, GetPictureBoxImage(SolidCellImage));
					}
					else
					{
						// When gridEnabled is false, the template bitmap is replaced by the image
						// ThumbnailGenerator.AdjustImage returns for the arguments 0.5 and 1.
						SetPictureBoxImage(cell, ThumbnailGenerator.AdjustImage((Bitmap)GetPictureBoxImage(SolidCellImage), 0.5f, 1f));
					}
				}
				else if (state == 1)
				{
					SetControlWidth(cell, GetControlWidth(BlankCellImage));
					SetControlHeight(cell, GetControlHeight(BlankCellImage));
					if (gridEnabled)
					{
						SetPictureBoxImage(cell, GetPictureBoxImage(BlankCellImage));
					}
					else
					{
						SetPictureBoxImage(cell, ThumbnailGenerator.AdjustImage((Bitmap)GetPictureBoxImage(BlankCellImage), 0.5f, 1f));
					}
				}
				else if (state == 2 || state == 0)
				{
					SetControlWidth(cell, GetControlWidth(MarkedCellImage));
					SetControlHeight(cell, GetControlHeight(MarkedCellImage));
					// Marked cells skip the gridEnabled check and always show the unadjusted
					// template image.
					SetPictureBoxImage(cell, GetPictureBoxImage(MarkedCellImage));
				}
				// The Point stores the row in X and the column in Y, which is the reverse of
				// screen x/y order.
				cell.Tag = new CellState(new Point(row, col), state);
			}
		}
		// Runs once, after all 96 cells have been updated.
		UpdateStatus();
	}

	private void ClearBoard(object sender, MouseEventArgs e)
	{
		// Every row is allocated with 12 columns, but only the first 8 are read. Because new int
		// arrays start at zero, every cell renders with the marked image.
		int[][] array = new int[12][];
		array[0] = new int[12];
		array[1] = new int[12];
		array[2] = new int[12];
		array[3] = new int[12];
		array[4] = new int[12];
		array[5] = new int[12];
		array[6] = new int[12];
		array[7] = new int[12];
		array[8] = new int[12];
		array[9] = new int[12];
		array[10] = new int[12];
		array[11] = new int[12];
		RenderBoard(array);
		// Runs after rendering so the radio buttons reflect the board that was just drawn.
		LoadLevel();
	}

	private void BuildPuzzleBoard(object sender, MouseEventArgs e)
	{
		int[][] array = new int[12][];
		array[0] = new int[12];
		array[1] = new int[12];
		array[2] = new int[12];
		array[3] = new int[12];
		array[4] = new int[12];
		array[5] = new int[12];
		array[6] = new int[12];
		array[7] = new int[12];
		array[8] = new int[12];
		array[9] = new int[12];
		array[10] = new int[12];
		array[11] = new int[12];
		// Sets only the first 8 columns of each row to 1, so all 96 visible cells become blank.
		// Columns 8 to 11 stay 0, but RenderBoard never reads them.
		for (int row = 0; row < 12; row++)
		{
			for (int col = 0; col < 8; col++)
			{
				array[row][col] = 1;
			}
		}
		RenderBoard(array);
		LoadLevel();
	}
}
