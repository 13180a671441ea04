/*
 * Shows a dialog in which the user picks folders from a tree of logical drives, either several by
 * checking boxes or one by selecting a node. Drives are listed up front, and each folder's
 * subfolders are read from disk only on its first expansion; until then a placeholder child with
 * no Tag marks the folder as expandable. SelectedPaths is shared with the caller and changed in
 * place by the check handler, the clear command and the new-folder command. SyncSelection expands
 * the tree toward paths already in that list and selects the node matching its last entry. Each
 * rebuild detaches the check handler first, so rebuilding the tree does not change the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

public class FolderPickerForm : Form
{
  
  // Fields

  public List<string> SelectedPaths;

  // Constructor

  public FolderPickerForm(ref List<string> selectedPaths, bool singleFolderMode = false, bool allowNewFolder = false)
  {
    this.InitializeComponent();
    // Both fonts derive from the tree's own font, so highlighted and plain nodes keep the same
    // face and size.
    this.boldFont = new Font(FolderTree.Font, FontStyle.Bold);
    this.regularFont = new Font(FolderTree.Font, FontStyle.Regular);
    FolderTree.BeginUpdate();
    // Detached while drives load and the saved selection is applied, so no check-state change
    // during the rebuild adds to or removes from SelectedPaths.
    FolderTree.AfterCheck -= this.OnTreeAfterCheck;
    this.PopulateDrives();
    // The form keeps the caller's list object itself, so every Add, Remove and Clear made here is
    // seen by the caller.
    this.SelectedPaths = selectedPaths;
    this.singleFolderMode = singleFolderMode;
    // Must run after PopulateDrives and the assignment above, because it walks the new drive nodes
    // and reads SelectedPaths.
    this.SyncSelection();
    FolderTree.AfterCheck += this.OnTreeAfterCheck;
    FolderTree.EndUpdate();
    if (singleFolderMode)
    {
      // In single-folder mode checkboxes are turned off and the option box and clear icon are
      // hidden; the new-folder button appears only if allowNewFolder is also set.
      FolderTree.CheckBoxes = false;
      optionCheckBox.Visible = false;
      clearPicture.Visible = false;
      if (allowNewFolder)
      {
        newFolderButton.Visible = true;
      }
    }
  }

  // Public methods

  public void PopulateDrives()
  {
    TreeNode driveNode;
    string drive;
    DriveInfo driveInfo;
    int imageIndex = 0;
    if (FolderTree.Nodes.Count > 0)
    {
      // Cleared first so a refresh replaces the drive nodes instead of appending a second set.
      FolderTree.Nodes.Clear();
    }
    string[] drives = Environment.GetLogicalDrives();
    int index = 0;
    while (index < drives.Length)
    {
      drive = drives[index];
      driveInfo = new DriveInfo(drive);
      switch (driveInfo.DriveType)
      {
        case DriveType.Unknown:
          imageIndex = 8;
          break;
        case DriveType.NoRootDirectory:
          imageIndex = 8;
          break;
        case DriveType.Removable:
          imageIndex = 2;
          break;
        case DriveType.Fixed:
          imageIndex = 2;
          break;
        case DriveType.Network:
          imageIndex = 6;
          break;
        case DriveType.CDRom:
          imageIndex = 3;
          break;
      }
      // Text starts as the first character, then the try widens it to two ("C:\" gives "C:") and
      // appends the volume label; reading the label can throw for a drive that is not ready, which
      // leaves the text built so far.
      string text = drive.Substring(0, 1);
      try
      {
        text = drive.Substring(0, 2);
        if (!String.IsNullOrEmpty(driveInfo.VolumeLabel))
        {
          text = text + Module1.gn<string>(3700618238u) + driveInfo.VolumeLabel;
        }
      }
      catch (Exception)
      { }
      driveNode = new TreeNode(text, imageIndex, imageIndex);
      // The Tag keeps the full root string, which OnTreeBeforeExpand passes to
      // Directory.GetDirectories.
      driveNode.Tag = drive;
      // A ready drive gets one placeholder child so it shows an expand arrow. The real subfolders
      // are loaded only when the node is first expanded. It carries the same text as a folder's
      // placeholder, the one OnTreeBeforeExpand looks for.
      if (driveInfo.IsReady)
      {
        driveNode.Nodes.Add(Module1.gk<string>(2525692501u));
      }
      FolderTree.Nodes.Add(driveNode);
      index++;
    }
  }

  // Event Handlers

  private void OnTreeBeforeExpand(
    object sender,
    TreeViewCancelEventArgs e
  )
  {
    this.Cursor = Cursors.WaitCursor;
    FolderTree.BeginUpdate();
    // The disk is read only when the first child has the placeholder text and a null Tag. Real
    // folder nodes always get a Tag, so a folder whose name equals that text is not mistaken for a
    // placeholder, and a node already loaded is not read again.
    if (e.Node.Nodes.Count > 0
      && e.Node.Nodes[0].Text == Module1.gk<string>(2525692501u)
      && e.Node.Nodes[0].Tag == null)
    {
      e.Node.Nodes.Clear();
      string[] directories;
      // The placeholder is already gone, so a drive or folder that cannot be listed ends up with
      // no children.
      try
      {
        directories = Directory.GetDirectories(e.Node.Tag.ToString());
      }
      catch (IOException)
      {
        directories = new string[0];
      }
      catch (UnauthorizedAccessException)
      {
        directories = new string[0];
      }
      int index = 0;
      while (index < directories.Length)
      {
        string path = directories[index];
        DirectoryInfo directory = new DirectoryInfo(path);
        TreeNode folderNode = new TreeNode(directory.Name, 0, 1);
        try
        {
          folderNode.Tag = path;
          // Counting subfolders decides whether this child gets its own placeholder; a folder with
          // none shows no expand arrow.
          if (directory.GetDirectories().Count<DirectoryInfo>() > 0)
          { 
            folderNode.Nodes.Add(null, Module1.gk<string>(2525692501u), 0, 0);
          }
        }
        catch (UnauthorizedAccessException)
        {
          // A folder this account cannot read still appears, but with a different image and no
          // placeholder.
          folderNode.ImageIndex = 12;
          folderNode.SelectedImageIndex = 12;
        }
        catch (Exception ex)
        {
          Logger.Log(Module1.gl<string>(2394400762u) + ex.Message + Module1.gm<string>(1861518068u) + ex.StackTrace, 2);
        }
        finally
        {
          // Added in finally, so the node joins the tree whatever was caught above.
          e.Node.Nodes.Add(folderNode);
        }
        index++;
      }
    }
    FolderTree.EndUpdate();
    this.Cursor = Cursors.Default;
  }

  /// <summary>
  /// A drive node is expanded when the pattern match taken from any selected path equals its Tag.
  /// Expand raises BeforeExpand, which loads the real subfolders that SyncChildSelection then
  /// walks. Afterwards the whole tree is collapsed, and EnsureVisible re-expands only the ancestors
  /// of nodeToSelect.
  /// </summary>
  public void SyncSelection()
  {
    TreeNode rootNode;

    IEnumerator enumerator = FolderTree.Nodes.GetEnumerator();
    try
    {
      while (enumerator.MoveNext())
      {
        rootNode = (TreeNode)enumerator.Current;
        string nodePath = (rootNode.Tag == null) ? String.Empty : (string)rootNode.Tag;
        var pathEnumerator = this.SelectedPaths.GetEnumerator();
        while (pathEnumerator.MoveNext())
        {
          string path = pathEnumerator.Current;
          if (nodePath.Equals(Regex.Match(path, Module1.gm<string>(712948832u)).Value))
          {
            rootNode.Expand();
            rootNode.EnsureVisible();
          }
        }
        pathEnumerator.Dispose();
        // Contains is tested first, so an empty list short-circuits before the last-index read.
        // The node must also equal the last entry exactly: with ["C:\A", "D:\B"] only the node
        // tagged "D:\B" is chosen.
        if (this.SelectedPaths.Contains(nodePath, StringComparer.OrdinalIgnoreCase)
          && nodePath == this.SelectedPaths[this.SelectedPaths.Count - 1])
        {
          nodeToSelect = rootNode;
        }
        this.SyncChildSelection(rootNode);
      }
    }
    finally
    {
      if (enumerator is IDisposable disposable)
      {
        disposable.Dispose();
      }
    }

    FolderTree.CollapseAll();
    // Selection errors are swallowed so they do not escape to the constructor or ReloadTree.
    try
    {
      if (nodeToSelect != null)
      {
        nodeToSelect.EnsureVisible();
        FolderTree.SelectedNode = nodeToSelect;
      }
    }
    catch
    { }
  }

  /// <summary>
  /// Applies the same test as SyncSelection one level down and recurses depth-first. Children exist
  /// only where an earlier Expand loaded them; a placeholder has a null Tag and is compared as an
  /// empty path.
  /// </summary>
  private void SyncChildSelection(TreeNode parentNode)
  {
    TreeNode childNode;
    IDisposable disposable;
    IEnumerator enumerator = parentNode.Nodes.GetEnumerator();
    try
    {
      while (enumerator.MoveNext())
      {
        childNode = (TreeNode)enumerator.Current;
        string pattern = Module1.gj<string>(645841432u);
        // The pattern changes only with depth: GetNodePath adds one copy of the same fragment per
        // ancestor, so a node two levels below a drive gets two copies between the prefix and the
        // suffix.
        pattern = pattern + this.GetNodePath(childNode);
        pattern = pattern + Module1.gm<string>(3309396952u);
        string nodePath = (childNode.Tag == null) ? String.Empty : (string)childNode.Tag;
        var pathEnumerator = this.SelectedPaths.GetEnumerator();
        while (pathEnumerator.MoveNext())
        {
          string path = pathEnumerator.Current;
          if (nodePath.Equals(Regex.Match(path, pattern).Value))
          {
            childNode.Expand();
          }
        }
        pathEnumerator.Dispose();
        if (this.SelectedPaths.Contains(nodePath, StringComparer.OrdinalIgnoreCase)
          && nodePath == this.SelectedPaths[this.SelectedPaths.Count - 1])
        {
          nodeToSelect = childNode;
        }
        this.SyncChildSelection(childNode);
      }
    }
    finally
    {
      disposable = enumerator as IDisposable;
      if (disposable != null)
      {
        disposable.Dispose();
      }
    }
  }

  /// <summary>
  /// Returns an empty string for a drive node, and each step up the parent chain prepends one more
  /// copy of the fragment, so the result depends on depth and not on node names.
  /// </summary>
  private string GetNodePath(TreeNode node)
  {
    string path = String.Empty;
    if (node.Parent != null)
    {
      path = Module1.gn<string>(1423485145u) + this.GetNodePath(node.Parent);
    }
    return path;
  }

  public void OnRefreshClicked(
    object sender,
    EventArgs e
  )
  {
    this.ReloadTree();
  }

  /// <summary>
  /// Follows the constructor's order: rebuild the drives, reapply SelectedPaths, then reattach the
  /// check handler. Loaded subfolders are discarded and read again only when expanded.
  /// </summary>
  public void ReloadTree()
  {
    FolderTree.BeginUpdate();
    FolderTree.AfterCheck -= this.OnTreeAfterCheck;
    this.PopulateDrives();
    this.SyncSelection();
    FolderTree.AfterCheck += this.OnTreeAfterCheck;
    FolderTree.EndUpdate();
  }

  private void OnSkipClicked(
    object sender,
    EventArgs e
  )
  {
    // Ignore lets the caller tell a skip apart from OK and Cancel.
    DialogResult = DialogResult.Ignore;
  }

  private void OnTreeAfterCheck(
    object sender,
    TreeViewEventArgs e
  )
  {
    string checkedPath = (e.Node.Tag == null) ? String.Empty : (string)e.Node.Tag;
    TreeNode node;
    if (e.Node.Checked)
    {
      SelectedPaths.Add(checkedPath);
      node = e.Node;
      while (node != null)
      {
        // Checking marks the node and every ancestor up to its drive, so a collapsed branch still
        // shows that it holds a selection.
        node.NodeFont = boldFont;
        node.ForeColor = highlightColor;
        // Reassigning the text after changing NodeFont makes the control measure the label again,
        // so bold text is not clipped.
        node.Text = node.Text;
        node = node.Parent;
      }
    }
    else
    {
      // Removes every copy of the path, ignoring case.
      SelectedPaths.RemoveAll(path => path.Equals(checkedPath, StringComparison.OrdinalIgnoreCase));
      node = e.Node;
      while (node != null)
      {
        string nodePath = (node.Tag == null) ? String.Empty : (string)node.Tag;
        // An ancestor stays highlighted while any remaining selected path starts with its path.
        // For example, with "C:\A\B" still selected, unchecking "C:\A\C" resets only that node and
        // leaves "C:\A" and "C:\" bold.
        if (SelectedPaths.FirstOrDefault(path => path.StartsWith(nodePath, StringComparison.OrdinalIgnoreCase)) == null)
        {
          node.NodeFont = regularFont;
          node.ForeColor = normalColor;
          node.Text = node.Text;
        }
        node = node.Parent;
      }
    }
  }

  private void OnClearClicked(
    object sender,
    EventArgs e
  )
  {
    TreeNode rootNode;
    // The list is emptied before the walk, and the check handler stays attached, so any AfterCheck
    // raised by the reset removes from a list that is already empty.
    SelectedPaths.Clear();
    FolderTree.BeginUpdate();
    IEnumerator enumerator = FolderTree.Nodes.GetEnumerator();
    try
    {
      while (enumerator.MoveNext())
      {
        rootNode = (TreeNode)enumerator.Current;
        this.ResetNode(rootNode);
      }
    }
    finally
    {
      var disposable = enumerator as IDisposable;
      if (disposable != null)
      {
        disposable.Dispose();
      }
    }
    FolderTree.EndUpdate();
  }

  /// <summary>
  /// Walks the whole loaded subtree, placeholders included, unchecking each node and restoring the
  /// regular font.
  /// </summary>
  private void ResetNode(TreeNode node)
  { // Updates node appearances
    if (node.Nodes.Count == 0)
    {
      node.Checked = false;
      node.NodeFont = regularFont;
      node.ForeColor = normalColor;
      node.Text = node.Text;
    }
    else
    {
      node.Checked = false;
      node.NodeFont = regularFont;
      node.Text = node.Text;
      IEnumerator enumerator = node.Nodes.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          TreeNode childNode = (TreeNode)enumerator.Current;
          this.ResetNode(childNode);
        }
      }
      finally
      {
        var disposable = enumerator as IDisposable;
        if (disposable != null)
        {
          disposable.Dispose();
        }
      }
    }
  }

  private void OnCollapseClicked(
    object sender,
    EventArgs e
  )
  {
    FolderTree.CollapseAll();
  }

  private void OnFormShown(
    object sender,
    EventArgs e
  )
  {
    // Setting Checked raises CheckStateChanged when the value differs, so showing the form can
    // write the flag back and save the settings.
    optionCheckBox.Checked = FeatureFlags.AddRecursively;
    this.ApplyResources();
  }

  private void OnOkClicked(
    object sender,
    EventArgs e
  )
  {
    DialogResult = DialogResult.OK;
  }

  private void OnCancelClicked(
    object sender,
    EventArgs e
  )
  {
    DialogResult = DialogResult.Cancel;
  }

  private void OnOptionCheckStateChanged(
    object sender,
    EventArgs e
  )
  {
    // The flag is saved at once rather than when the dialog closes, so the choice persists even
    // after Cancel.
    if (optionCheckBox.CheckState == CheckState.Checked)
    {
      FeatureFlags.AddRecursively = true;
    }
    else
    {
      FeatureFlags.AddRecursively = false;
    }
    SettingsStore.SaveEnvironment();
    FolderTree.Focus();
  }

  private void OnFormKeyDown(
    object sender,
    KeyEventArgs e
  )
  {
    // KeyPreview is on, so these keys reach the form before the focused control. SuppressKeyPress
    // keeps them from also reaching that control, and setting DialogResult closes the modal
    // dialog.
    if (e.KeyCode == Keys.Return)
    {
      e.SuppressKeyPress = true;
      DialogResult = DialogResult.OK;
    }
    if (e.Alt && e.KeyCode == Keys.X)
    {
      e.SuppressKeyPress = true;
      DialogResult = DialogResult.Cancel;
    }
    else if (e.KeyCode == Keys.Escape)
    {
      e.SuppressKeyPress = true;
      DialogResult = DialogResult.Cancel;
    }
  }

  private void OnFormResize(
    object sender,
    EventArgs e
  )
  {
    // The offsets reproduce the designer layout. At an outer size of 603 by 543 the tree is 446 by
    // 451, the buttons sit at 12 + 446 + 14 = 472, the skip button's top is 41 + 451 - 63 = 429,
    // and the lower link sits 22 above it at 407.
    FolderTree.Width = this.Width - 157;
    FolderTree.Height = this.Height - 92;
    skipButton.Left = FolderTree.Left + FolderTree.Width + 14;
    skipButton.Top = FolderTree.Top + FolderTree.Height - 63;
    okButton.Left = skipButton.Left;
    cancelButton.Left = skipButton.Left;
    clearPicture.Left = FolderTree.Left + FolderTree.Width - 94;
    collapsePicture.Left = clearPicture.Left + 29;
    refreshPicture.Left = collapsePicture.Left + 32;
    TopLink.Left = refreshPicture.Left + 29;
    BottomLink.Left = skipButton.Left + 1;
    BottomLink.Top = skipButton.Top - 22;
  }

  public void ApplyResources()
  {
    cancelButton.Text = ConfigInitializer.hwq;
    skipButton.Text = ConfigInitializer.ihm;
    optionCheckBox.Text = ConfigInitializer.ihl;
    // Single-folder mode gets its own title text.
    if (this.singleFolderMode)
    {
      this.Text = ConfigInitializer.iav;
    }
    else
    {
      this.Text = ConfigInitializer.ihn;
    }
    TopLink.Text = ConfigInitializer.ihp;
    BottomLink.Text = ConfigInitializer.ihw;
    newFolderButton.Text = ConfigInitializer.ihy + Module1.gm<string>(1294320220u);
  }

  private void OnNewFolderClicked(
    object sender,
    EventArgs e
  )
  {
    MessageDialog dialog;
    // The Tag of the selected node is the parent folder's path, so a node with a null or empty
    // Tag, such as a placeholder, cannot be a parent.
    TreeNode selectedNode = FolderTree.SelectedNode;
    if (selectedNode == null)
    {
      return;
    }
    if (selectedNode.Tag == null)
    {
      return;
    }
    string parentPath = selectedNode.Tag.ToString();
    if (parentPath.Length == 0)
    {
      return;
    }
    dialog = new MessageDialog();
    dialog.MessageLabel.Text = parentPath + Module1.gl<string>(4123938006u);
    dialog.OkLink.Text = ConfigInitializer.ihy;
    dialog.InfoLink.Text = ConfigInitializer.ihz;
    dialog.InputBox.Text = Module1.gk<string>(1830324822u);
    dialog.InputBox.SelectAll();
    if (dialog.ShowDialog() == DialogResult.OK)
    {
      // Any failure after the prompt, such as CreateDirectory throwing, is swallowed by the outer
      // catch.
      try
      {
        string folderName = dialog.InputBox.Text;
        // Blank names, and names containing characters that Path.GetInvalidFileNameChars reports,
        // are dropped without a message.
        if (String.IsNullOrWhiteSpace(folderName))
        {
          return;
        }
        Char[] invalidChars = Path.GetInvalidFileNameChars();
        if (folderName.IndexOfAny(invalidChars) >= 0)
        { //Illegal characters
          return;
        }
        string newPath = Path.Combine(parentPath, folderName);
        // Checked before creating, since CreateDirectory leaves an existing folder in place; the
        // flag keeps a second node for the same folder out of the tree.
        bool alreadyExists = Directory.Exists(newPath);
        Directory.CreateDirectory(newPath);
        // The list is reduced to the new path so that SyncSelection, whose last-entry rule picks
        // the node to select, selects the new folder.
        SelectedPaths.Clear();
        SelectedPaths.Add(newPath);
        FolderTree.BeginUpdate();
        FolderTree.AfterCheck -= this.OnTreeAfterCheck;
        DirectoryInfo directory = new DirectoryInfo(newPath);
        TreeNode folderNode = new TreeNode(directory.Name, 0, 1);
        try
        {
          folderNode.Tag = newPath;
          if (directory.GetDirectories().Count<DirectoryInfo>() > 0)
          {
            folderNode.Nodes.Add(null, Module1.gk<string>(2525692501u), 0, 0);
          }
        }
        catch (UnauthorizedAccessException)
        { 
          folderNode.ImageIndex = 12;
          folderNode.SelectedImageIndex = 12;
        }
        catch (Exception ex)
        {
          Logger.Log(Module1.gl<string>(2460489899u) + ex.Message + Module1.gl<string>(923598558u) + ex.StackTrace, 2);
        }
        finally
        {
          if (!alreadyExists)
          {
            selectedNode.Nodes.Add(folderNode);
          }
        }
        this.SyncSelection();
        SelectedPaths.Clear();
        SelectedPaths.Add(newPath);
        FolderTree.AfterCheck += this.OnTreeAfterCheck;
        FolderTree.EndUpdate();
      }
      catch
      { }
    }
  }

  // Cleanup

  protected override void Dispose(bool disposing)
  {
    // components owns the image list created in InitializeComponent, so disposing it releases the
    // tree's images.
    if (disposing)
    {
      if (components != null)
      {
        components.Dispose();
      }
    }
    base.Dispose(disposing);
  }

  // Form Fields
  private bool singleFolderMode;
  private Font boldFont;
  private Font regularFont;
  /// <summary>
  /// Set by the selection walk to the node matching the last selected path, then scrolled into view
  /// and selected.
  /// </summary>
  private TreeNode nodeToSelect;
  /// <summary>
  /// Colors for nodes on the path to a checked folder and for plain nodes.
  /// </summary>
  private Color highlightColor = Color.OrangeRed;
  private Color normalColor = Color.Black;
  private IContainer components;
  private CheckBox optionCheckBox;
  private FlatHoverButton okButton;
  private FlatHoverButton cancelButton;
  private FlatHoverButton skipButton;
  private PictureBox refreshPicture;
  private PictureBox collapsePicture;
  private PictureBox clearPicture;
  private ImageList folderImages;
  public DoubleBufferedTreeView FolderTree;
  public LinkLabel TopLink;
  public LinkLabel BottomLink;
  private FlatHoverButton newFolderButton;



  /// <summary>
  /// Wires every event handler except the tree's AfterCheck, which the constructor attaches after
  /// the saved selection is applied; both the refresh picture and the top link call
  /// OnRefreshClicked.
  /// </summary>
  private void InitializeComponent() //Initialises visual features
  {
    
    components = new Container(); //Container
    
    ComponentResourceManager resources = new ComponentResourceManager(typeof(FolderPickerForm));
    optionCheckBox = new CheckBox();
    okButton = new FlatHoverButton();
    skipButton = new FlatHoverButton();
    cancelButton = new FlatHoverButton();
    refreshPicture = new PictureBox();
    collapsePicture = new PictureBox();
    clearPicture = new PictureBox();
    folderImages = new ImageList(components);
    FolderTree = new DoubleBufferedTreeView();
    TopLink = new LinkLabel();
    BottomLink = new LinkLabel();
    newFolderButton = new FlatHoverButton();
    ((ISupportInitialize)refreshPicture).BeginInit();
    ((ISupportInitialize)collapsePicture).BeginInit();
    ((ISupportInitialize)clearPicture).BeginInit();
    this.SuspendLayout();
    
    //
    // optionCheckBox
    //
    optionCheckBox.Cursor = Cursors.Hand;
    optionCheckBox.Font = new Font(Module1.gm<string>(2397270549u), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
    optionCheckBox.Location = new Point(12, 12);
    optionCheckBox.Name = Module1.gl<string>(857155160u);
    optionCheckBox.Size = new Size(247, 24);
    optionCheckBox.TabIndex = 10;
    optionCheckBox.Text = Module1.gl<string>(3933748596u);
    optionCheckBox.UseVisualStyleBackColor = true;
    optionCheckBox.CheckStateChanged += this.OnOptionCheckStateChanged;
    
    //
    // okButton
    //
    okButton.BackColor = Color.FromArgb(248, 248, 248);
    okButton.Cursor = Cursors.Hand;
    okButton.DialogResult = DialogResult.OK;
    okButton.FlatAppearance.BorderColor = Color.FromArgb(100, 100, 100);
    okButton.FlatAppearance.MouseDownBackColor = Color.FromArgb(234, 234, 234);
    okButton.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
    okButton.FlatStyle = FlatStyle.Flat;
    okButton.Font = new Font(Module1.gn<string>(1026945311u), 11F, FontStyle.Bold, GraphicsUnit.Pixel);
    okButton.Location = new Point(472, 51);
    okButton.Name = Module1.gk<string>(250443968u);
    okButton.Size = new Size(101, 53);
    okButton.TabIndex = 36;
    okButton.Text = Module1.gm<string>(3031164791u);
    okButton.UseVisualStyleBackColor = false;
    okButton.Click += this.OnOkClicked;
    
    //
    // cancelButton
    //
    cancelButton.BackColor = Color.FromArgb(248, 248, 248);
    cancelButton.Cursor = Cursors.Hand;
    cancelButton.DialogResult = DialogResult.Cancel;
    cancelButton.FlatAppearance.BorderColor = Color.FromArgb(100, 100, 100);
    cancelButton.FlatAppearance.MouseDownBackColor = Color.FromArgb(234, 234, 234);
    cancelButton.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
    cancelButton.FlatStyle = FlatStyle.Flat;
    cancelButton.Font = new Font(Module1.gn<string>(1026945311u), 11F, FontStyle.Bold, GraphicsUnit.Pixel);
    cancelButton.Location = new Point(472, 115);
    cancelButton.Name = Module1.gk<string>(1374307644u);
    cancelButton.Size = new Size(101, 53);
    cancelButton.TabIndex = 37;
    cancelButton.Text = Module1.gm<string>(2230574559u);
    cancelButton.UseVisualStyleBackColor = false;
    cancelButton.Click += this.OnCancelClicked;
    
    //
    // skipButton
    //
    skipButton.BackColor = Color.FromArgb(248, 248, 248);
    skipButton.Cursor = Cursors.Hand;
    skipButton.DialogResult = DialogResult.OK;
    skipButton.FlatAppearance.BorderColor = Color.FromArgb(100, 100, 100);
    skipButton.FlatAppearance.MouseDownBackColor = Color.FromArgb(234, 234, 234);
    skipButton.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
    skipButton.FlatStyle = FlatStyle.Flat;
    skipButton.Font = new Font(Module1.gl<string>(2340239829u), 11F, FontStyle.Bold, GraphicsUnit.Pixel);
    skipButton.Location = new Point(472, 429);
    skipButton.Name = Module1.gm<string>(552215912u);
    skipButton.Size = new Size(101, 53);
    skipButton.TabIndex = 38;
    skipButton.Text = Module1.gk<string>(3029746499u);
    skipButton.UseVisualStyleBackColor = false;
    skipButton.Click += this.OnSkipClicked;
    
    //
    // refreshPicture
    //
    refreshPicture.Cursor = Cursors.Hand;
    refreshPicture.Image = (Image)resources.GetObject(Module1.gm<string>(4062510442u));
    refreshPicture.Location = new Point(421, 12);
    refreshPicture.Name = Module1.gl<string>(1214976529u);
    refreshPicture.Size = new Size(23, 23);
    refreshPicture.SizeMode = PictureBoxSizeMode.AutoSize;
    refreshPicture.TabIndex = 163;
    refreshPicture.TabStop = false;
    refreshPicture.Click += this.OnRefreshClicked;
    
    //
    // collapsePicture
    //
    collapsePicture.Cursor = Cursors.Hand;
    collapsePicture.Image = (Image)resources.GetObject(Module1.gj<string>(2609594451u));
    collapsePicture.Location = new Point(389, 12);
    collapsePicture.Name = Module1.gk<string>(636574101u);
    collapsePicture.Size = new Size(23, 23);
    collapsePicture.SizeMode = PictureBoxSizeMode.AutoSize;
    collapsePicture.TabIndex = 164;
    collapsePicture.TabStop = false;
    collapsePicture.Click += this.OnCollapseClicked;
    
    //
    // clearPicture
    //
    clearPicture.Cursor = Cursors.Hand;
    clearPicture.Image = (Image)resources.GetObject(Module1.gn<string>(2352002555u));
    clearPicture.Location = new Point(360, 12);
    clearPicture.Name = Module1.gn<string>(3961425379u);
    clearPicture.Size = new Size(23, 23);
    clearPicture.SizeMode = PictureBoxSizeMode.AutoSize;
    clearPicture.TabIndex = 165;
    clearPicture.TabStop = false;
    clearPicture.Click += this.OnClearClicked;
    
    //
    // folderImages
    //
    folderImages.ImageStream = (ImageListStreamer)resources.GetObject(Module1.gk<string>(3189371004u));
    folderImages.TransparentColor = Color.Transparent;
    folderImages.Images.SetKeyName(0, Module1.gm<string>(3036210903u));
    folderImages.Images.SetKeyName(1, Module1.gm<string>(526757534u));
    folderImages.Images.SetKeyName(2, Module1.gn<string>(1476006723u));
    folderImages.Images.SetKeyName(3, Module1.gl<string>(3150741098u));
    folderImages.Images.SetKeyName(4, Module1.gk<string>(697287419u));
    folderImages.Images.SetKeyName(5, Module1.gl<string>(2019974377u));
    folderImages.Images.SetKeyName(6, Module1.gj<string>(364607404u));
    folderImages.Images.SetKeyName(7, Module1.gj<string>(2056111208u));
    folderImages.Images.SetKeyName(8, Module1.gk<string>(3537303268u));
    folderImages.Images.SetKeyName(9, Module1.gk<string>(1620663687u));
    folderImages.Images.SetKeyName(10, Module1.gm<string>(1301224167u));
    folderImages.Images.SetKeyName(11, Module1.gn<string>(604494789u));
    folderImages.Images.SetKeyName(12, Module1.gk<string>(3561321678u));
    
    //
    // FolderTree
    //
    FolderTree.CheckBoxes = true;
    FolderTree.HotTracking = true;
    FolderTree.ImageIndex = 0;
    FolderTree.ImageList = folderImages;
    FolderTree.LineColor = Color.Silver;
    FolderTree.Location = new Point(12, 41);
    FolderTree.Name = Module1.gj<string>(1641314845u);
    FolderTree.SelectedImageIndex = 0;
    FolderTree.Size = new Size(446, 451);
    FolderTree.TabIndex = 4;
    FolderTree.BeforeExpand += this.OnTreeBeforeExpand;
    
    //
    // TopLink
    //
    TopLink.BackColor = Color.FromArgb(240, 240, 240);
    TopLink.Cursor = Cursors.Hand;
    TopLink.Font = new Font(Module1.gm<string>(2397270549u), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
    TopLink.ForeColor = SystemColors.ControlText;
    TopLink.LinkArea = new LinkArea(16, 0);
    TopLink.Location = new Point(450, 15);
    TopLink.Name = Module1.gj<string>(571010055u);
    TopLink.Size = new Size(72, 17);
    TopLink.TabIndex = 166;
    TopLink.TextAlign = ContentAlignment.MiddleLeft;
    TopLink.Text = Module1.gl<string>(813410634u);
    TopLink.UseCompatibleTextRendering = true;
    TopLink.Click += this.OnRefreshClicked;
    
    //
    // BottomLink
    //
    BottomLink.BackColor = Color.FromArgb(240, 240, 240);
    BottomLink.Cursor = Cursors.Hand;
    BottomLink.Font = new Font(Module1.gl<string>(2340239829u), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
    BottomLink.ForeColor = SystemColors.ControlText;
    BottomLink.LinkArea = new LinkArea(16, 0);
    BottomLink.Location = new Point(473, 407);
    BottomLink.Name = Module1.gk<string>(189730650u);
    BottomLink.Size = new Size(101, 17);
    BottomLink.TabIndex = 167;
    BottomLink.Text = Module1.gn<string>(656795767u);
    BottomLink.TextAlign = ContentAlignment.MiddleCenter;
    BottomLink.UseCompatibleTextRendering = true;
    
    //
    // newFolderButton
    //
    newFolderButton.BackColor = Color.FromArgb(248, 248, 248);
    newFolderButton.Cursor = Cursors.Hand;
    newFolderButton.FlatAppearance.BorderColor = Color.FromArgb(100, 100, 100);
    newFolderButton.FlatAppearance.MouseDownBackColor = Color.FromArgb(234, 234, 234);
    newFolderButton.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
    newFolderButton.FlatStyle = FlatStyle.Flat;
    newFolderButton.Font = new Font(Module1.gj<string>(782839716u), 11F, FontStyle.Bold, GraphicsUnit.Pixel);
    newFolderButton.Location = new Point(12, 12);
    newFolderButton.Name = Module1.gn<string>(3406623062u);
    newFolderButton.Size = new Size(150, 23);
    newFolderButton.TabIndex = 168;
    newFolderButton.Text = Module1.gl<string>(2851993648u);
    newFolderButton.UseVisualStyleBackColor = false;
    newFolderButton.Visible = false;
    newFolderButton.Click += this.OnNewFolderClicked;
    
    //
    // FolderPickerForm
    //
    this.AutoScaleMode = AutoScaleMode.None;
    this.BackColor = Color.FromArgb(240, 240, 240);
    ClientSize = new Size(587, 505);
    Controls.Add(newFolderButton);
    Controls.Add(BottomLink);
    Controls.Add(TopLink);
    Controls.Add(clearPicture);
    Controls.Add(collapsePicture);
    Controls.Add(refreshPicture);
    Controls.Add(skipButton);
    Controls.Add(cancelButton);
    Controls.Add(okButton);
    Controls.Add(optionCheckBox);
    Controls.Add(FolderTree);
    DoubleBuffered = true;
    KeyPreview = true;
    MaximizeBox = false;
    MinimizeBox = false;
    MinimumSize = new Size(480, 400);
    Name = Module1.gj<string>(2357906513u);
    ShowInTaskbar = false;
    StartPosition = FormStartPosition.CenterParent;
    Text = Module1.gk<string>(1173820236u);
    Shown += this.OnFormShown;
    KeyDown += this.OnFormKeyDown;
    Resize += this.OnFormResize;
    ((ISupportInitialize)refreshPicture).EndInit();
    ((ISupportInitialize)collapsePicture).EndInit();
    ((ISupportInitialize)clearPicture).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();
    
  }
}
