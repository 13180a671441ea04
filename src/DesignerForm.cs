/*
 * Shows a 12-row by 8-column grid of PictureBox cells, each tagged with a CellState holding its
 * position and an integer value, and lets the user edit those values with the mouse. The
 * constructor seeds every cell from PlaybackState2.PresenceArray and copies size and image from
 * one of three template pictures. OnCellMouseDown moves a cell between 0 and 1, or places or
 * removes a 2x2 block in which the top-left cell holds 4 and the other three hold 2, and then
 * calls LoadLevel. BuildCellStateGrid reads the current values back out, and the Tab key switches
 * between Radio31 and Radio32, which decides whether clicks place blocks.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public partial class DesignerForm : Form
{
    /// <summary>
    /// Handles Tab before normal key processing. It clears tab stops on the listed radio buttons
    /// and link labels and flips the block-placement mode. Other keys pass straight to the base
    /// class.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == Keys.Tab)
        {
            SetRadioButtonTabStop(this.Radio33, false);
            SetRadioButtonTabStop(this.Radio34, false);
            SetRadioButtonTabStop(this.Radio35, false);
            SetLinkLabelTabStop(this.Link08, false);
            SetLinkLabelTabStop(this.Link09, false);
            SetLinkLabelTabStop(this.Link12, false);
            SetLinkLabelTabStop(this.Link07, false);
            SetLinkLabelTabStop(this.Link10, false);
            SetLinkLabelTabStop(this.Link11, false);
            SetLinkLabelTabStop(this.secondSelector, false);
            SetLinkLabelTabStop(this.firstSelector, false);
            // Checks Radio31 when Radio32 is checked and otherwise checks Radio32. Each Tab press
            // therefore toggles which of the two is set.
            if (GetRadioButtonChecked(this.Radio32))
            {
                SetRadioButtonChecked(this.Radio31, true);
            }
            else
            {
                SetRadioButtonChecked(this.Radio32, true);
            }
        }
        // Runs for Tab as well, so normal Tab handling still happens after the mode flip.
        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// The static currentDialog is set before BuildLayout, so code reached from BuildLayout can
    /// already see this form. The grid is built after layout because it reads the template pictures
    /// and uses currentDialog as the parent for each cell.
    /// </summary>
    public DesignerForm(DesignerForm.BoardOptions options)
    {
        currentDialog = this;
        this.onComplete = options;
        this.BuildLayout();
        ThumbnailGenerator.DisableControlsRecursive(GetChildControls(this));
        // Fonts are rescaled only when the vertical scale is not exactly 1.0.
        if (PlaybackState2.ScaleY != 1.0)
        {
            ThumbnailGenerator.ScaleFontsRecursive(GetChildControls(this));
        }
        // Allocates each row's array before the fill loop below, because the loop writes through
        // cellGrid[i][j].
        for (int k = 0; k < RowCount; k++)
        {
            this.cellGrid[k] = new PictureBox[ColumnCount];
        }
        // Grid origin in form pixels. Columns are 20 px apart and rows 16 px apart, so cell [2][3]
        // lands at Left 18 + 3*20 = 78 and Top 218 + 2*16 = 250.
        Point point = new Point(18, 218);
        for (int i = 0; i < RowCount; i++)
        {
            for (int j = 0; j < ColumnCount; j++)
            {
                this.cellGrid[i][j] = CreatePictureBox();
                SetControlParent(this.cellGrid[i][j], currentDialog);
                // The control name joins two strings from Module1 with the row and column indexes,
                // so each cell gets a distinct name.
                SetControlName(this.cellGrid[i][j], ConcatObjects(new object[]
                {
                    Module1.gm<string>(1920393557u),
                    i,
                    Module1.gn<string>(1947964774u),
                    j
                }));
                SetControlCursor(this.cellGrid[i][j], GetHandCursor());
                // A value of 4 gets the solid image, 1 the blank image, and 0 or 2 the marked
                // image. Any other value leaves the cell without an image or a template size.
                int value = PlaybackState2.PresenceArray[i][j];
                if (value == 4)
                {
                    SetControlWidth(this.cellGrid[i][j], GetControlWidth(this.SolidCellImage));
                    SetControlHeight(this.cellGrid[i][j], GetControlHeight(this.SolidCellImage));
                    SetPictureBoxImage(this.cellGrid[i][j], GetPictureBoxImage(this.SolidCellImage));
                }
                else if (value == 1)
                {
                    SetControlWidth(this.cellGrid[i][j], GetControlWidth(this.BlankCellImage));
                    SetControlHeight(this.cellGrid[i][j], GetControlHeight(this.BlankCellImage));
                    SetPictureBoxImage(this.cellGrid[i][j], GetPictureBoxImage(this.BlankCellImage));
                }
                else if (value == 2 || value == 0)
                {
                    SetControlWidth(this.cellGrid[i][j], GetControlWidth(this.MarkedCellImage));
                    SetControlHeight(this.cellGrid[i][j], GetControlHeight(this.MarkedCellImage));
                    SetPictureBoxImage(this.cellGrid[i][j], GetPictureBoxImage(this.MarkedCellImage));
                }
                this.cellGrid[i][j].Left = point.X + j * 20;
                this.cellGrid[i][j].Top = point.Y + i * 16;
                // The Point stores the row in X and the column in Y, which is the reverse of
                // screen x/y. OnCellMouseDown relies on this order when it reads the position
                // back.
                this.cellGrid[i][j].Tag = new CellState(new Point(i, j), PlaybackState2.PresenceArray[i][j]);
                this.cellGrid[i][j].MouseDown += new MouseEventHandler(this.OnCellMouseDown);
                this.cellGrid[i][j].Enabled = true;
                this.cellGrid[i][j].Visible = true;
            }
        }
    }

    /// <summary>
    /// Reads the cell's row and column from its CellState tag and changes values in place on the
    /// shared CellState objects. Other code sees the result through the tags, for example in
    /// BuildCellStateGrid. After any handled value, including a rejected block placement, it calls
    /// LoadLevel. Values other than 0, 1, 2 and 4 return without doing anything.
    /// </summary>
    private void OnCellMouseDown(object sender, MouseEventArgs args)
    {
        CellState state = (CellState)GetControlTag((PictureBox)sender);
        int row = state.Position.X;
        int col = state.Position.Y;
        bool flag = false;
        if (this.Radio32.Checked)
        {
            flag = true;
        }
        // Shift inverts the mode chosen by Radio32. The test is an exact match, so Shift held
        // together with Ctrl or Alt does not invert it.
        if (Control.ModifierKeys == Keys.Shift)
        {
            flag = !flag;
        }
        if (state.Value == 0)
        {
            if (flag)
            {
                // A block needs the cell below, the cell to the right and the diagonal cell. The
                // clicked cell therefore cannot be in the last row (11) or the last column (7).
                if (row < RowCount - 1 && col < ColumnCount - 1)
                {
                    CellState below = (CellState)this.cellGrid[row + 1][col].Tag;
                    CellState diagonal = (CellState)this.cellGrid[row + 1][col + 1].Tag;
                    CellState right = (CellState)this.cellGrid[row][col + 1].Tag;
                    // Blocks are placed only if none of the three neighbours already belongs to a
                    // block (value 2 or 4), so blocks never overlap.
                    if (below.Value != 2 && below.Value != 4 && diagonal.Value != 2 && diagonal.Value != 4 && right.Value != 2 && right.Value != 4)
                    {
                        this.cellGrid[row][col].Width = this.SolidCellImage.Width;
                        this.cellGrid[row][col].Height = this.SolidCellImage.Height;
                        this.cellGrid[row][col].Image = this.SolidCellImage.Image;
                        this.cellGrid[row][col].Update();
                        state.Value = 4;
                        below.Value = 2;
                        diagonal.Value = 2;
                        right.Value = 2;
                    }
                }
            }
            else
            {
                // Outside block mode, a click turns value 0 into 1 with the blank image. The
                // branch below turns 1 back into 0, so repeated clicks alternate between the two.
                this.cellGrid[row][col].Width = this.BlankCellImage.Width;
                this.cellGrid[row][col].Height = this.BlankCellImage.Height;
                this.cellGrid[row][col].Image = this.BlankCellImage.Image;
                this.cellGrid[row][col].Update();
                state.Value = 1;
            }
        }
        else if (state.Value == 1)
        {
            // Same placement as for value 0. The neighbours are read in a different order, but the
            // test is the same.
            if (flag)
            {
                if (row < RowCount - 1 && col < ColumnCount - 1)
                {
                    CellState below = (CellState)this.cellGrid[row + 1][col].Tag;
                    CellState right = (CellState)this.cellGrid[row][col + 1].Tag;
                    CellState diagonal = (CellState)this.cellGrid[row + 1][col + 1].Tag;
                    if (below.Value != 2 && below.Value != 4 && right.Value != 2 && right.Value != 4 && diagonal.Value != 2 && diagonal.Value != 4)
                    {
                        this.cellGrid[row][col].Width = this.SolidCellImage.Width;
                        this.cellGrid[row][col].Height = this.SolidCellImage.Height;
                        this.cellGrid[row][col].Image = this.SolidCellImage.Image;
                        this.cellGrid[row][col].Update();
                        state.Value = 4;
                        below.Value = 2;
                        right.Value = 2;
                        diagonal.Value = 2;
                    }
                }
            }
            else
            {
                this.cellGrid[row][col].Width = this.MarkedCellImage.Width;
                this.cellGrid[row][col].Height = this.MarkedCellImage.Height;
                this.cellGrid[row][col].Image = this.MarkedCellImage.Image;
                this.cellGrid[row][col].Update();
                state.Value = 0;
            }
        }
        else if (state.Value == 2 || state.Value == 4)
        {
            // Clicking a covered cell (value 2) first finds its block anchor by looking up, then
            // up-left, then left for a 4, taking the first match. For example, a click on (5,3)
            // where (4,3) is not 4 but (4,2) is 4 moves row and column to (4,2).
            if (state.Value == 2)
            {
                if (row > 0 && ((CellState)this.cellGrid[row - 1][col].Tag).Value == 4)
                {
                    row--;
                }
                else if (row > 0 && col > 0 && ((CellState)this.cellGrid[row - 1][col - 1].Tag).Value == 4)
                {
                    row--;
                    col--;
                }
                else if (col > 0 && ((CellState)this.cellGrid[row][col - 1].Tag).Value == 4)
                {
                    col--;
                }
            }
            // Resets the whole 2x2 block, starting at the anchor, to value 0 with the marked
            // image. Clicking the anchor (value 4) therefore removes the entire block.
            CellState below = (CellState)this.cellGrid[row + 1][col].Tag;
            CellState diagonal = (CellState)this.cellGrid[row + 1][col + 1].Tag;
            CellState right = (CellState)this.cellGrid[row][col + 1].Tag;
            this.cellGrid[row][col].Width = this.MarkedCellImage.Width;
            this.cellGrid[row][col].Height = this.MarkedCellImage.Height;
            this.cellGrid[row][col].Image = this.MarkedCellImage.Image;
            this.cellGrid[row][col].Update();
            ((CellState)this.cellGrid[row][col].Tag).Value = 0;
            this.cellGrid[row + 1][col].Width = this.MarkedCellImage.Width;
            this.cellGrid[row + 1][col].Height = this.MarkedCellImage.Height;
            this.cellGrid[row + 1][col].Image = this.MarkedCellImage.Image;
            this.cellGrid[row + 1][col].Update();
            below.Value = 0;
            this.cellGrid[row + 1][col + 1].Width = this.MarkedCellImage.Width;
            this.cellGrid[row + 1][col + 1].Height = this.MarkedCellImage.Height;
            this.cellGrid[row + 1][col + 1].Image = this.MarkedCellImage.Image;
            this.cellGrid[row + 1][col + 1].Update();
            diagonal.Value = 0;
            this.cellGrid[row][col + 1].Width = this.MarkedCellImage.Width;
            this.cellGrid[row][col + 1].Height = this.MarkedCellImage.Height;
            this.cellGrid[row][col + 1].Image = this.MarkedCellImage.Image;
            this.cellGrid[row][col + 1].Update();
            right.Value = 0;
        }
        else
        {
            return;
        }
        // Runs after every handled click, whether or not any value changed.
        this.LoadLevel();
    }

    /// <summary>
    /// Returns a fixed 12x12 array of cell values. Only the first ColumnCount (8) columns come from
    /// the grid, so for example array[0][8] through array[0][11] stay 0.
    /// </summary>
    public int[][] BuildCellStateGrid()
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
        for (int i = 0; i < array.Length; i++)
        {
            for (int j = 0; j < array[i].Length; j++)
            {
                // Guards against columns 8 to 11 of the 12-wide array, which have no grid cell.
                if (i < RowCount && j < ColumnCount)
                {
                    array[i][j] = ((CellState)GetControlTag(this.cellGrid[i][j])).Value;
                }
            }
        }
        return array;
    }

    /// <summary>
    /// Used for bounds checks in the click handler. It must match the 12 outer entries allocated in
    /// cellGrid.
    /// </summary>
    private const int RowCount = 12;

    private const int ColumnCount = 8;

    /// <summary>
    /// Holds the most recently constructed form. It is set in the constructor and used as the
    /// parent for the grid cells.
    /// </summary>
    private static DesignerForm currentDialog;

    private DesignerForm.BoardOptions onComplete;

    private bool gridEnabled = true;

    /// <summary>
    /// Outer size 12 is written as a literal and must equal RowCount. The inner arrays are
    /// allocated in the constructor.
    /// </summary>
    private PictureBox[][] cellGrid = new PictureBox[12][];

    private int[][] cellStates;

    public RadioButton Choice11;

    public RadioButton Choice10;

    public RadioButton Choice9;

    public RadioButton Choice8;

    public RadioButton Choice7;

    public RadioButton Choice6;

    public RadioButton Choice5;

    public RadioButton Choice4;

    public RadioButton Choice3;

    public RadioButton Choice2;

    public RadioButton Choice1;

    public PictureBox Picture01;

    public PictureBox Picture02;

    public PictureBox Picture03;

    public PictureBox Picture04;

    public PictureBox Picture05;

    public PictureBox Picture06;

    public PictureBox Picture07;

    public PictureBox Picture08;

    public PictureBox Picture09;

    public PictureBox Picture10;

    public PictureBox Picture11;

    public RadioButton Choice15;

    public RadioButton Choice14;

    public RadioButton Choice13;

    public RadioButton Choice12;

    public PictureBox Picture12;

    public PictureBox Picture13;

    public PictureBox Picture14;

    public PictureBox Picture15;

    public PictureBox Picture16;

    public RadioButton Choice16;

    public PictureBox Picture17;

    public RadioButton Choice18;

    public PictureBox Picture18;

    public RadioButton Choice17;

    public PictureBox Picture19;

    public RadioButton Choice19;

    public PictureBox Picture20;

    public RadioButton Choice20;

    public PictureBox Picture21;

    public RadioButton Choice22;

    public PictureBox Picture22;

    public RadioButton Choice23;

    public PictureBox Picture23;

    public RadioButton Choice24;

    public RadioButton Choice27;

    public PictureBox Picture24;

    public RadioButton Choice26;

    public PictureBox Picture25;

    public RadioButton Choice25;

    public PictureBox Picture26;

    public RadioButton Choice21;

    public PictureBox Picture27;

    public RadioButton Choice28;

    public PictureBox Picture28;

    public PictureBox Picture29;

    public RadioButton Choice29;

    public PictureBox Picture30;

    public RadioButton Choice30;

    public RadioButton Radio31;

    /// <summary>
    /// When checked, clicks place blocks rather than switch cells between 0 and 1. Shift inverts
    /// this.
    /// </summary>
    public RadioButton Radio32;

    public PictureBox Picture31;

    /// <summary>
    /// SolidCellImage, MarkedCellImage and BlankCellImage act as templates. Their width, height and
    /// image are copied onto grid cells for values 4, 0/2 and 1 respectively.
    /// </summary>
    public PictureBox SolidCellImage;

    public PictureBox MarkedCellImage;

    public PictureBox BlankCellImage;

    public PictureBox Picture35;

    public PictureBox Picture36;

    public LinkLabel Link01;

    public LinkLabel Link02;

    public HoverLinkLabel firstSelector;

    public HoverLinkLabel secondSelector;

    public LinkLabel Link03;

    public PictureBox Picture37;

    public LinkLabel Link04;

    public LinkLabel Link05;

    public PictureBox Picture38;

    public ImageList CellImages;

    public PictureBox Picture39;

    private HoverLinkLabel selector;

    public PictureBox Picture40;

    public PictureBox Picture41;

    public PictureBox Picture42;

    public LinkLabel Link06;

    private Panel sidePanel;

    public LinkLabel Link07;

    public LinkLabel Link08;

    public LinkLabel Link09;

    public LinkLabel Link10;

    public LinkLabel Link11;

    public LinkLabel Link12;

    public RadioButton Radio33;

    public RadioButton Radio34;

    private Panel bottomPanel;

    public LinkLabel Link13;

    public PictureBox Picture43;

    public PictureBox Picture44;

    public PictureBox Picture45;

    public RadioButton Radio35;

    private IContainer components;

    private Panel mainPanel;
}
