/*
 * Shows a media file in a DirectShow video panel beside a grid of thumbnail cells, each with a
 * picture box and a timestamp label. The file-path constructor builds the grid from a column and
 * row count or from a mask that hides, doubles or keeps each cell. It then loads the media, fits
 * the video into the panel and copies thumbnails and markers for the given clip from
 * AppState.Clips. The four navigation methods move the shared currentIndex through the grid with
 * wraparound, skipping disabled cells when a mask is set. The tick, slider and seek handlers keep
 * the playback state, the seek bar and the media position in step through the shared
 * PlaybackState2.Renderer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

public partial class ContactSheetForm : Form
{
	public Form ParentForm;

	public Panel FramePanel;

	public PictureBox MainPictureBox;

	/// <summary>
	/// Set when opening the renderer or reading the duration throws. The constructor then returns
	/// early, leaving the cell arrays, the lists and the timer untouched.
	/// </summary>
	private bool loadFailed;

	private PlaybackState playbackState;

	/// <summary>
	/// Holds the last constructed form. Both constructors assign it before InitializeComponent, and
	/// the layout and dialog code address the form through it.
	/// </summary>
	private static ContactSheetForm CurrentInstance;

	/// <summary>
	/// Media length in seconds as read from IMediaPosition. It is the divisor when the playback
	/// position is mapped onto the seek bar.
	/// </summary>
	private double mediaDuration;

	/// <summary>
	/// Seconds per seek bar step: mediaDuration divided by the bar's maximum.
	/// </summary>
	private double durationPerCell;

	public PictureBox[] ThumbnailBoxes;

	public Panel[] CellPanels;

	public Label[] SlotLabels;

	/// <summary>
	/// Selected cell index in row-major order, changed by the four navigation methods. With a mask
	/// it starts at the first enabled cell.
	/// </summary>
	private int currentIndex;

	private int currentPage;

	private int columnCount;

	private int rowCount;

	private bool hasFrames;

	/// <summary>
	/// Entries and Frames hold one item per grid cell, indexed like CellPanels, and that includes
	/// hidden cells.
	/// </summary>
	public System.Collections.Generic.List<Marker> Entries;

	public System.Collections.Generic.List<Bitmap> Frames;

	/// <summary>
	/// Grid mask indexed by row, then column. Values 0 and 2 hide a cell, 4 draws a double-size
	/// cell, and other values keep a normal cell. A non-null mask makes navigation skip disabled
	/// cells.
	/// </summary>
	public int[][] GridMask;

	private System.ComponentModel.IContainer components;

	public LinkLabel CancelLink;

	public LinkLabel OkLink;

	private System.Windows.Forms.Panel OuterPanel;

	private System.Windows.Forms.Panel VideoPanel;

	private System.Windows.Forms.Button PlayButton;

	private System.Windows.Forms.Button StepBackButton;

	private System.Windows.Forms.TrackBar seekBar;

	private System.Windows.Forms.Button ZoomButton;

	public System.Windows.Forms.PictureBox CursorBox;

	private System.Windows.Forms.ContextMenuStrip ThumbMenu;

	private System.Windows.Forms.ToolStripMenuItem CopyMenuItem;

	private System.Windows.Forms.Panel BottomPanel;

	private System.Windows.Forms.Button LeftButton;

	private System.Windows.Forms.Timer RefreshTimer;

	private System.Windows.Forms.ToolStripSeparator MenuSeparator1;

	private System.Windows.Forms.ToolStripMenuItem MenuItemSave;

	private System.Windows.Forms.SaveFileDialog SaveDialog;

	private System.Windows.Forms.ToolStripMenuItem MenuItemOpen;

	private System.Windows.Forms.ToolStripMenuItem MenuItemClose;

	private System.Windows.Forms.Label StatusLabel;

	private System.Windows.Forms.Button PrevButton;

	private System.Windows.Forms.Button NextButton;

	private System.Windows.Forms.Button RewindButton;

	private System.Windows.Forms.Button ForwardButton;

	private System.Windows.Forms.ToolStripMenuItem MenuItemExport;

	private System.Windows.Forms.Button FooterLeftButton;

	private System.Windows.Forms.Button FooterButton;

	private System.Windows.Forms.Label FooterLabel;

	private System.Windows.Forms.ToolStripMenuItem MenuItemLoad;

	private System.Windows.Forms.ToolStripSeparator MenuSeparator2;

	private System.Windows.Forms.OpenFileDialog OpenDialog;

	private System.Windows.Forms.Panel FooterPanel;

	private System.Windows.Forms.Button ExitButton;

	private System.Windows.Forms.Button HelpButton;

	private System.Windows.Forms.Button FooterRightButton;

	public PictureBox AccentBox;

	/// <summary>
	/// Text shown in the labels of empty or inactive slots. The file constructor replaces this
	/// default with an empty string.
	/// </summary>
	private string emptyLabelText = "Подождите...";

	private double playbackRate = 1;

	public ContactSheetForm()
	{
		CurrentInstance = this;
		InitializeComponent();
		// Fonts are rescaled only when PlaybackState2.ScaleY is not 1.
		if (PlaybackState2.ScaleY != 1) ThumbnailGenerator.ScaleFontsRecursive(GetControls(CurrentInstance));
	}

	public ContactSheetForm(string filePath, int columns, int rows, long clipId, int[][] mask = null)
	{
		emptyLabelText = "";
		playbackRate = 1;

		// With a mask, the grid size comes from the extent of its non-zero cells instead of the
		// arguments. Example: [[1,0,0],[0,4,0]] has non-zero cells up to row 1 and column 1, so
		// the grid becomes 2 by 2 and the third column is dropped.
		if (mask != null)
		{
			GridMask = mask;
			int maxColumn = 0;
			int maxRow = 0;
			for (int maskRow = 0; maskRow < mask.Length; maskRow ++)
				for (int maskColumn = 0; maskColumn < mask[maskRow].Length; maskColumn ++)
					if (mask[maskRow][maskColumn] != 0)
					{
						if (maxColumn < maskColumn) maxColumn = maskColumn;
						if (maxRow < maskRow) maxRow = maskRow;
					}
			columns = maxColumn + 1;
			rows = maxRow + 1;
		}
		columnCount = columns;
		rowCount = rows;
		CurrentInstance = this;
		InitializeComponent();
		if (PlaybackState2.ScaleY != 1) ThumbnailGenerator.ScaleFontsRecursive(GetControls(CurrentInstance));
		// Builds an open dialog filter with two entries: the supported extensions as joined by
		// ThumbnailGenerator, then all files.
		string extensions = ThumbnailGenerator.JoinStrings(PlaybackState2.StatusMessages);
		OpenFileDialog openDialog = OpenDialog;
		string[] filterParts = new string[5];
		filterParts[0] = "Все поддерживаемые файлы (";
		filterParts[1] = extensions;
		filterParts[2] = ")|";
		filterParts[3] = extensions;
		filterParts[4] = "|Все файлы|*.*";
		SetFilter(openDialog, JoinStrings(filterParts));
		extensions = null;

		// The form text is set to the path here, and later that text is passed to
		// ThumbnailGenerator.ParseAmount to get the video width.
		SetText(this, filePath);

		// Any exception while opening the file or reading its duration ends construction with
		// loadFailed set.
		try
		{
			PlaybackState2.Renderer = new ComCleaner(VideoPanel, filePath);
			DirectShowLib.IMediaPosition position = PlaybackState2.Renderer.FilterGraph as DirectShowLib.IMediaPosition;
			GetDuration(position, ref mediaDuration);
		}
		catch
		{
			loadFailed = true;
			return;
		}

		// Media longer than 600 seconds gets one seek bar step per whole second. Shorter media
		// keeps the bar's existing maximum.
		if (mediaDuration > 600) SetMaximum(seekBar, ((int) mediaDuration));

		// Example: 1200.5 seconds with a maximum of 1200 gives about 1.0004 seconds per step.
		durationPerCell = mediaDuration / (double)GetMaximum(seekBar);

		DirectShowLib.IVideoWindow videoWindow = PlaybackState2.Renderer.FilterGraph as DirectShowLib.IVideoWindow;

		int videoWidth = (int)(ThumbnailGenerator.ParseAmount(GetText(this)));
		int videoHeight = (int)(PlaybackState2.Renderer.VideoHeight);

		float aspect = (float)videoWidth / (float)videoHeight;
		float inverseAspect = (float)(1f / aspect);

		// Fits the video into 640 by 400 while keeping its aspect ratio, capping the width first
		// and then the height. Example: 1080 by 1920 has an aspect of 0.5625. Capping the width at
		// 640 gives a height of 1137, which exceeds 400, so the height becomes 400 and the width
		// 400 / (1 / 0.5625) = 225.
		if (videoWidth > 640) 
		{
			videoWidth = 640;
			videoHeight = (int)(640f / aspect);
		}
		if (videoHeight > 400) 
		{
			videoHeight = 400;
			videoWidth = (int)(400f / inverseAspect);
		}

		SetWidth(VideoPanel, (videoWidth)); 
		SetHeight(VideoPanel, (videoHeight));

		// Centers the video panel inside OuterPanel with a 2 pixel margin on each side.
		SetLeft(VideoPanel, ((GetWidth(OuterPanel) - GetWidth(VideoPanel) - 4) / 2) + 2 );
		SetTop(VideoPanel, ((GetHeight(OuterPanel) - GetHeight(VideoPanel) - 4) / 2) + 2 );
		SetVideoWindowPosition(videoWindow, 0, 0, videoWidth, videoHeight);
		// Running and then pausing leaves the graph paused rather than stopped. The state is
		// recorded after each call.
		PlaybackState2.Renderer.Run();
		playbackState = PlaybackState.Running;
		PlaybackState2.Renderer.Pause();
		playbackState = PlaybackState.Paused;
		CellPanels = new Panel[columns * rows];
		ThumbnailBoxes = new PictureBox[columns * rows];
		SlotLabels = new Label[columns * rows];
		Entries = new System.Collections.Generic.List<Marker>();
		Frames = new System.Collections.Generic.List<Bitmap>();

		// Creates one panel, picture box and label per cell in row-major order, with index =
		// columns * row + column. Each slot starts with a Marker(-1, true) and a null frame, so
		// Entries and Frames stay aligned with the cell arrays.
		for (int row = 0; row < rows; row ++)
		{
			for (int column = 0; column < columns; column ++)
			{
				int index = columns * row + column;
				Entries.Add(new Marker(-1, true));
				Frames.Add(null);

				CellPanels[index] = CreatePanel();
				ThumbnailBoxes[index] = CreatePictureBox();
				SlotLabels[index] = CreateLabel();
				// Labels are parented to the form, not to the cell panel, and are placed 13 pixels
				// above their panel's top.
				SetParent(CellPanels[index], CurrentInstance); SetParent(ThumbnailBoxes[index], CellPanels[index]); SetParent(SlotLabels[index], CurrentInstance);
				SetName(CellPanels[index], ConcatObjects("Thumb_Panel_", index)); SetName(ThumbnailBoxes[index], ConcatObjects("Thumb_PictureBox_", index));
				SetName(SlotLabels[index], ConcatObjects("Thumb_Timestamp_Label_", index));
				SetTag(CellPanels[index], index); SetTag(ThumbnailBoxes[index], index); SetTag(SlotLabels[index], index);
				// Cells take CursorBox's size. The panel is 8 pixels larger, and the picture box
				// sits inset 4 pixels on each side.
				SetWidth(CellPanels[index], GetWidth(CursorBox) + 8); SetWidth(ThumbnailBoxes[index], GetWidth(CursorBox)); SetWidth(SlotLabels[index], GetWidth(CursorBox) + 8);
				SetHeight(CellPanels[index], GetHeight(CursorBox) + 8); SetHeight(ThumbnailBoxes[index], GetHeight(CursorBox)); SetHeight(SlotLabels[index], 12);
				SetCursor(ThumbnailBoxes[index], GetHandCursor()); SetCursor(CellPanels[index], GetHandCursor());
				// Columns are spaced 12 pixels apart, starting 31 pixels right of OuterPanel's
				// width. Rows are 15 pixels apart, starting at 118.
				SetLeft(CellPanels[index], GetWidth(OuterPanel) + 31 + (column * (GetWidth(CellPanels[index]) + 12)));
				SetLeft(ThumbnailBoxes[index], 4); SetLeft(SlotLabels[index], GetWidth(OuterPanel) + 31 + (column * (GetWidth(CellPanels[index]) + 12)) + 1);
				SetTop(CellPanels[index], 70 + (row * (GetHeight(CellPanels[index]) + 15)) + 48);
				SetTop(ThumbnailBoxes[index], (4));
				SetTop(SlotLabels[index], 57 + (row * (GetHeight(CellPanels[index]) + 15)) + 48);

				SetText(SlotLabels[index], emptyLabelText);
				SetFont(SlotLabels[index], CreateFont("P22 Underground Official", 6.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))));
				SetForeColor(SlotLabels[index], Color.DimGray);
				SetBackColor(SlotLabels[index], Color.Transparent);
				SetAutoSize(SlotLabels[index], false);
				SetTextAlign(SlotLabels[index], System.Drawing.ContentAlignment.MiddleCenter);
				BringControlToFront(SlotLabels[index]);

				SetEnabled(CellPanels[index], true); SetEnabled(ThumbnailBoxes[index], true); SetEnabled(SlotLabels[index], true);
				SetVisible(CellPanels[index], true); SetVisible(ThumbnailBoxes[index], true); SetVisible(SlotLabels[index], true);
				SetSizeMode(ThumbnailBoxes[index], PictureBoxSizeMode.StretchImage);
				SetImage(ThumbnailBoxes[index], GetImage(CursorBox));
				AddPaintHandler(CellPanels[index], new PaintEventHandler(DrawPanelBorder)); AddClickHandler(ThumbnailBoxes[index], new EventHandler(OnPreviewClick));
				AddMouseClickHandler(ThumbnailBoxes[index], new MouseEventHandler(HandleBoxMiddleClick)); AddMouseDownHandler(ThumbnailBoxes[index], new MouseEventHandler(HandlePageRightClick));
				AddClickHandler(CellPanels[index], new EventHandler(OnPanelClick)); AddMouseClickHandler(CellPanels[index], new MouseEventHandler(HandlePanelMiddleClick));
				AddMouseEnterHandler(ThumbnailBoxes[index], new EventHandler(RefreshLayout)); AddMouseLeaveHandler(ThumbnailBoxes[index], new EventHandler(ClearPreview));

				SetContextMenuStrip(ThumbnailBoxes[index], ThumbMenu);

				if (mask != null) // Если задано пользовательское заполение
				{
					// A value of 4 grows the cell to cover two columns and two rows, gaps
					// included. The panel becomes 2 * width + 12 by 2 * height + 15. The picture
					// box keeps its 4 pixel inset, which gives the + 20 and + 23.
					if (mask[row][column] == 4)
					{
						SetWidth(ThumbnailBoxes[index], GetWidth(ThumbnailBoxes[index]) * 2 + 20);
						SetWidth(CellPanels[index], GetWidth(CellPanels[index]) * 2 + 12);
						SetHeight(ThumbnailBoxes[index], GetHeight(ThumbnailBoxes[index]) * 2 + 23);
						SetHeight(CellPanels[index], GetHeight(CellPanels[index]) * 2 + 15);
						SetImage(ThumbnailBoxes[index], GetImage(AccentBox));
						SetWidth(SlotLabels[index], GetWidth(ThumbnailBoxes[index]) + 8);
					}

					// Values 0 and 2 disable and hide all three controls. These cells still keep
					// their slot in Entries and Frames.
					switch (mask[row][column])
					{
						case 2:
						case 0:
							SetEnabled(ThumbnailBoxes[index], false); SetEnabled(CellPanels[index], false); SetEnabled(SlotLabels[index], false);
							SetVisible(ThumbnailBoxes[index], false); SetVisible(CellPanels[index], false); SetVisible(SlotLabels[index], false);
							break;
					}
				}

				// With a mask, thumbnails are numbered over visible cells only: frameIndex is
				// index minus the hidden cells (values 0 or 2) before it in row-major order.
				// Example: the row [1, 0, 1] maps index 2 to frame 1. A hidden cell's own value is
				// not counted, so it gets the same frame index as the following visible cell.
				int frameIndex = index;

				if (mask != null)
				{
					frameIndex = 0;
					int skipped = 0;
					bool found = false;

					for (int r = 0; r < rowCount; r ++)
					{
						for (int c = 0; c < columnCount; c ++)
						{
							if (frameIndex == index) 
							{
								found = true;
								break;
							}

							if (mask[r][c] == 0 || mask[r][c] == 2) skipped ++;
							frameIndex ++;
						}
						if (found) break;
					}

					frameIndex = frameIndex - skipped;
				}

				if (mask == null || (mask != null && frameIndex >= 0))
				{
					// Copies the saved thumbnail and marker only when the clip has a non-null
					// thumbnail at frameIndex and a non-empty frame list. Otherwise the cell keeps
					// its placeholder image and its default marker.
					if (AppState.Clips[clipId] != null) if (AppState.Clips[clipId].Thumbnails != null) if (AppState.Clips[clipId].Thumbnails.Count > 0) 
					{
						if (frameIndex < AppState.Clips[clipId].Thumbnails.Count) if (AppState.Clips[clipId].Thumbnails[frameIndex] != null) if (AppState.Clips[clipId].Frames != null) if (AppState.Clips[clipId].Frames.Count > 0)
						{
							// Inactive frames show emptyLabelText, and active ones show their
							// position formatted as a duration.
							if (!AppState.Clips[clipId].Frames[frameIndex].IsActive) SetText(SlotLabels[index], emptyLabelText); else SetText(SlotLabels[index], ThumbnailGenerator.FormatSecondsAsDuration(AppState.Clips[clipId].Frames[frameIndex].Position));
							// Frames holds one clone, and the picture box is given a further clone
							// of it.
							Frames[index] = (Bitmap)CloneImage(AppState.Clips[clipId].Thumbnails[frameIndex]);
							SetImage(ThumbnailBoxes[index], (Bitmap)CloneImage(Frames[index]));
							Entries[index].Position = AppState.Clips[clipId].Frames[frameIndex].Position;
							Entries[index].IsActive = AppState.Clips[clipId].Frames[frameIndex].IsActive;
						}
					}
				}
			}
		}

		// maxRight and maxBottom are the outer edges of the enabled panels and are computed only
		// when a mask is set. Without a mask, the last cell, at the bottom right, gives the
		// extent.
		int maxRight = 0;
		int maxBottom = 0;

		if (mask != null) // Если заполнение задано пользователем, считаем вручную
		{
			for (int k = 0; k < columns * rows; k ++) 
			if (GetEnabled(CellPanels[k])) if (GetLeft(CellPanels[k]) + GetWidth(CellPanels[k]) > maxRight) maxRight = GetLeft(CellPanels[k]) + GetWidth(CellPanels[k]);

			for (int k = 0; k < columns * rows; k ++) 
			if (GetEnabled(CellPanels[k])) if (GetTop(CellPanels[k]) + GetHeight(CellPanels[k]) > maxBottom) maxBottom = GetTop(CellPanels[k]) + GetHeight(CellPanels[k]);

			SetWidth(CurrentInstance, maxRight + 22);
		}
		else SetWidth(CurrentInstance, GetLeft(CellPanels[(columns * rows) - 1]) + GetWidth(CellPanels[(columns * rows) - 1]) + 22);

		// LeftButton, FooterButton and FooterRightButton all end up as wide as the grid, measured
		// from the first column's left edge to the rightmost edge.
		if (columns > 0) 
		{
			if (mask != null) SetWidth(LeftButton, maxRight - GetLeft(CellPanels[0])); else {
				SetWidth(LeftButton, GetLeft(CellPanels[columns - 1]) - GetLeft(CellPanels[0]) + GetWidth(CellPanels[0]));
				SetWidth(FooterButton, GetLeft(CellPanels[columns - 1]) - GetLeft(CellPanels[0]) + GetWidth(CellPanels[0]));
			}
			SetWidth(FooterButton, GetWidth(LeftButton));
			SetWidth(FooterRightButton, GetWidth(FooterButton));
		}
		// The footer sits 16 pixels under the lowest panel, and FooterLabel sits 48 pixels under
		// FooterButton.
		if (rows > 0) 
		{
			if (mask != null) SetTop(FooterButton, maxBottom + 16); else SetTop(FooterButton, GetTop(CellPanels[(columns * rows) - 1]) + GetHeight(CellPanels[(columns * rows) - 1]) + 16);
			SetWidth(FooterLabel, GetWidth(FooterButton));
			SetTop(FooterLabel, GetTop(FooterButton) + 48);
			SetTop(FooterRightButton, GetTop(LeftButton) + 48);
		}

		// Starting from -1, one advance lands on the first enabled cell. Without a mask the index
		// stays at 0.
		if (mask != null)
		{
			currentIndex = -1;
			currentIndex = AdvanceToNextCell();
		}

		SetTimerEnabled(RefreshTimer, true);

		SelectControl(seekBar);
	}

	/// <summary>
	/// Moves currentIndex forward one cell and returns it, wrapping after the last cell. With a
	/// mask it skips disabled panels and restarts the scan at 0 once if it runs off the end.
	/// Example: if only cells 0 and 3 of 4 are enabled, moving on from 3 wraps to 0.
	/// </summary>
	private int AdvanceToNextCell()
	{
		currentIndex ++;

		if (GridMask != null)
		{
			if (currentIndex == CellPanels.Length) currentIndex = 0;
			while (currentIndex < CellPanels.Length && !GetEnabled(CellPanels[currentIndex])) currentIndex ++;
			if (currentIndex == CellPanels.Length)
			{
				currentIndex = 0;
				while (currentIndex < CellPanels.Length && !GetEnabled(CellPanels[currentIndex])) currentIndex ++;
			}
		}
		else if (currentIndex == columnCount * rowCount)
		{
			currentIndex = 0;
		}

		return currentIndex;
	}

	/// <summary>
	/// Steps back one cell, wrapping from 0 to the last cell. With a mask it keeps scanning
	/// backwards over disabled panels and wraps again each time it passes the start.
	/// </summary>
	private int StepToPreviousCell()
	{
		currentIndex --;

		if (GridMask != null)
		{
			if (currentIndex == -1) currentIndex = CellPanels.Length - 1;
			while (true)
			{
				while (currentIndex >= 0 && !GetEnabled(CellPanels[currentIndex])) currentIndex --;
				if (currentIndex >= 0) break;
				currentIndex = CellPanels.Length - 1;
			}
		}
		else if (currentIndex == -1)
		{
			currentIndex = columnCount * rowCount - 1;
		}

		return currentIndex;
	}

	/// <summary>
	/// Moves one row down in the same column and wraps to the top. Example: in 3 columns by 2 rows,
	/// index 4 + 3 = 7 wraps to 1. With a mask, a disabled target moves forward to the next enabled
	/// cell, wrapping at most once more.
	/// </summary>
	private int MoveIndexDownRow()
	{
		currentIndex = currentIndex + columnCount;

		if (GridMask != null)
		{
			if (currentIndex >= CellPanels.Length) currentIndex -= CellPanels.Length;
			while (currentIndex < CellPanels.Length && !GetEnabled(CellPanels[currentIndex])) currentIndex ++;
			if (currentIndex >= CellPanels.Length)
			{
				currentIndex -= CellPanels.Length;
				while (currentIndex < CellPanels.Length && !GetEnabled(CellPanels[currentIndex])) currentIndex ++;
			}
		}
		else if (currentIndex >= (columnCount * rowCount))
		{
			currentIndex -= (columnCount * rowCount);
		}

		return currentIndex;
	}

	/// <summary>
	/// Moves one row up with wraparound. Example: in 3 by 2, index 1 - 3 = -2 becomes 6 - 2 = 4.
	/// With a mask, a disabled target moves backwards to the previous enabled cell, with one
	/// further wrap.
	/// </summary>
	private int MoveIndexUpRow()
	{
		currentIndex = currentIndex - columnCount;

		if (GridMask != null)
		{
			if (currentIndex <= -1) currentIndex += CellPanels.Length;
			while (currentIndex >= 0 && !GetEnabled(CellPanels[currentIndex])) currentIndex --;
			if (currentIndex <= -1) currentIndex += CellPanels.Length;
			while (currentIndex >= 0 && !GetEnabled(CellPanels[currentIndex])) currentIndex --;
		}
		else if (currentIndex <= -1)
		{
			currentIndex = columnCount * rowCount + currentIndex;
		}

		return currentIndex;
	}

	private void OnCancelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		// Setting DialogResult closes a modally shown form and reports Cancel to the caller.
		SetDialogResult(CurrentInstance, DialogResult.Cancel);
	}

	private void OnOkLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		SetDialogResult(CurrentInstance, DialogResult.OK);
	}

	private void OnPanelPaint(object sender, PaintEventArgs e)
	{
		Graphics graphics = GetGraphics(e);
		// Draws a one-pixel gray border. The width and height are reduced by one because
		// DrawRectangle also covers the far edge pixels. The pen is disposed after each paint.
		Pen pen = CreatePen(Color.FromArgb(130, 130, 130));
		int width = GetWidth((Panel)sender) - 1;
		int height = GetHeight((Panel)sender) - 1;
		DrawRectangle(graphics, pen, 0, 0, width, height);
		DisposePen(pen);
	}

	/// <summary>
	/// Toggles playback on each call. When running, it pauses and records Stopped. Otherwise it
	/// refits the video panel with the same 640 by 400 rule as the constructor and runs the graph.
	/// </summary>
	private void OnRefreshTick(object sender, EventArgs e)
	{
		if (playbackState == PlaybackState.Running)
		{
			SetText(PlayButton, ConfigInitializer.PlayButtonText);
			PlaybackState2.Renderer.Pause();
			playbackState = PlaybackState.Stopped;
			return;
		}

		DirectShowLib.IVideoWindow videoWindow = PlaybackState2.Renderer.FilterGraph as DirectShowLib.IVideoWindow;
		int videoWidth = (int)ThumbnailGenerator.ParseAmount(GetText(this));
		int videoHeight = PlaybackState2.Renderer.VideoHeight;
		float aspect = (float)videoWidth / (float)videoHeight;
		float inverseAspect = (float)(1d / aspect);
		if (videoWidth > 640)
		{
			videoWidth = 640;
			videoHeight = (int)(640f / aspect);
		}
		if (videoHeight > 400)
		{
			videoHeight = 400;
			videoWidth = (int)(400f / inverseAspect);
		}
		SetWidth(VideoPanel, videoWidth); SetHeight(VideoPanel, videoHeight);
		SetLeft(VideoPanel, (GetWidth(OuterPanel) - GetWidth(VideoPanel) - 4) / 2 + 2);
		SetTop(VideoPanel, (GetHeight(OuterPanel) - GetHeight(VideoPanel) - 4) / 2 + 2);
		SetVideoWindowPosition(videoWindow, 0, 0, videoWidth, videoHeight);
		// The play button shows the pause text while playback runs and the play text once it is
		// paused.
		SetText(PlayButton, ConfigInitializer.PauseButtonText);
		PlaybackState2.Renderer.Run();
		playbackState = PlaybackState.Running;
	}

	private void UpdateSliderPosition(object sender, EventArgs e)
	{
		// Processes pending graph events, then maps the current time in seconds onto the seek bar.
		// Example: a maximum of 1200, a duration of 1200.5 and a position of 600 give 599.75,
		// which is truncated to 599.
		PlaybackState2.Renderer.HandleEvents();
		DirectShowLib.IMediaPosition position = PlaybackState2.Renderer.FilterGraph as DirectShowLib.IMediaPosition;
		double current = 0;
		GetCurrentPosition(position, ref current);
		SetTrackValue(seekBar, (int)(GetMaximum(seekBar) * current / mediaDuration));
	}

	private void SeekToSliderPosition(object sender, EventArgs e)
	{
		DirectShowLib.IMediaPosition position = PlaybackState2.Renderer.FilterGraph as DirectShowLib.IMediaPosition;
		// At the bar's maximum, the seek goes to 0.1 seconds before the end rather than exactly to
		// it. Otherwise the step count times durationPerCell gives the target time in seconds.
		if (GetTrackValue(seekBar) == GetMaximum(seekBar))
		{
			SetCurrentPosition(position, mediaDuration - 0.1);
			return;
		}
		SetCurrentPosition(position, GetTrackValue(seekBar) * durationPerCell);
	}
}
