/*
 * Rebuilds the column set of a DataGridView and sets a few non-public control flags.
 * ApplyColumnLayout hides designer columns by name, gives two named columns a bold pixel-sized
 * font, and replaces named columns with instances of custom column classes at fixed positions. It
 * then calls AdjustMaximizedWidths, which climbs four Parent levels to a MainForm before setting
 * two widths. Every step goes through the thin internal wrappers, each of which forwards to one
 * WinForms member. ReflectionHelpers sets a property found by name at run time, and
 * LocalMemoryHandle releases a native pointer through kernel32 LocalFree on Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

public static class ColumnLayoutHelper
{
    // grid column layout:
    public static void ApplyColumnLayout(DataGridView e)
    {
        // hidden columns:
        SetColumnVisible(GetColumnByName(GetColumns(e), Module1.gn<string>(95157303u)), false);
        // Each column looked up here must already exist. The string indexer returns null for an
        // unknown name, and setting Visible on null throws NullReferenceException, which stops the
        // rest of the layout.
        SetColumnVisible(GetColumnByName(GetColumns(e), Module1.gn<string>(2142688343u)), false);
        SetColumnVisible(GetColumnByName(GetColumns(e), Module1.gl<string>(573264755u)), false);
        SetColumnVisible(GetColumnByName(GetColumns(e), Module1.gn<string>(4239947512u)), false);
        SetColumnVisible(GetColumnByName(GetColumns(e), Module1.gn<string>(1002283872u)), false);
        SetColumnVisible(GetColumnByName(GetColumns(e), Module1.gn<string>(1085384687u)), false);
        SetColumnVisible(GetColumnByName(GetColumns(e), Module1.gl<string>(2656300817u)), false);

        // bold font, points converted to pixels:
        SetCellFont(GetDefaultCellStyle(GetColumnByName(GetColumns(e), Module1.gk<string>(4126589981u))),
            CreateFont(GetFontFamily(UiTheme.DefaultFont), (int)(GetFontSize(UiTheme.DefaultFont) * 96d / 72d), FontStyle.Bold, GraphicsUnit.Pixel));

        SetCellAlignment(GetDefaultCellStyle(GetColumnByName(GetColumns(e), Module1.gn<string>(3652103409u))), DataGridViewContentAlignment.MiddleCenter);

        // Size is treated as points and turned into pixels at 96 DPI, then truncated by the int
        // cast. A 9 pt font gives 9 × 96 / 72 = 12 px, and a 10 pt font gives 13.33, cut to 13. A
        // separate Font object is created for each of the two columns.
        SetCellFont(GetDefaultCellStyle(GetColumnByName(GetColumns(e), Module1.gn<string>(3652103409u))),
            CreateFont(GetFontFamily(UiTheme.DefaultFont), (int)(GetFontSize(UiTheme.DefaultFont) * 96d / 72d), FontStyle.Bold, GraphicsUnit.Pixel));
        SetColumnVisible(GetColumnByName(GetColumns(e), Module1.gk<string>(1571793268u)), false);

        // replace the designer columns by the custom ones:
        if (ContainsColumn(GetColumns(e), Module1.gj<string>(2847051177u)))
            RemoveColumn(GetColumns(e), Module1.gj<string>(2847051177u));
        // Each replacement drops any column of that name, creates the custom column, names it,
        // inserts it, then looks it up by name to set the width. Removing first keeps the name
        // unique, so the later lookup finds the new column rather than an older one.
        ThumbnailImageColumn thumbnailImageColumn = new ThumbnailImageColumn();
        SetColumnName(thumbnailImageColumn, Module1.gj<string>(2847051177u));
        InsertColumn(GetColumns(e), 0, thumbnailImageColumn);
        SetColumnWidth(GetColumnByName(GetColumns(e), Module1.gj<string>(2847051177u)), 22);

        if (ContainsColumn(GetColumns(e), Module1.gm<string>(333272724u)))
            RemoveColumn(GetColumns(e), Module1.gm<string>(333272724u));
        ImageColumn imageColumn = new ImageColumn();
        SetColumnName(imageColumn, Module1.gm<string>(333272724u));
        InsertColumn(GetColumns(e), 1, imageColumn);
        SetColumnWidth(GetColumnByName(GetColumns(e), Module1.gm<string>(333272724u)), 22);

        if (ContainsColumn(GetColumns(e), Module1.gl<string>(414773580u)))
            RemoveColumn(GetColumns(e), Module1.gl<string>(414773580u));
        StatusImageColumn statusColumn = new StatusImageColumn();
        SetColumnName(statusColumn, Module1.gl<string>(414773580u));
        InsertColumn(GetColumns(e), 2, statusColumn);
        SetColumnWidth(GetColumnByName(GetColumns(e), Module1.gl<string>(414773580u)), 22);

        if (ContainsColumn(GetColumns(e), Module1.gm<string>(545587621u)))
            RemoveColumn(GetColumns(e), Module1.gm<string>(545587621u));
        IntImageColumn intColumn = new IntImageColumn();
        SetColumnName(intColumn, Module1.gm<string>(545587621u));
        // After these four inserts, positions 0 to 3 hold the thumbnail image, image, status and
        // int columns.
        InsertColumn(GetColumns(e), 3, intColumn);
        SetColumnWidth(GetColumnByName(GetColumns(e), Module1.gm<string>(545587621u)), 22);

        if (ContainsColumn(GetColumns(e), Module1.gk<string>(901277598u)))
            RemoveColumn(GetColumns(e), Module1.gk<string>(901277598u));
        TextBoxColumn firstTextColumn = new TextBoxColumn();
        SetColumnName(firstTextColumn, Module1.gk<string>(901277598u));
        // Inserting at 1 pushes the image, status and int columns one place right, giving
        // thumbnail image, first text, image, status, int.
        InsertColumn(GetColumns(e), 1, firstTextColumn);
        // MinimumWidth is lowered to 2 before the width is set, so SetColumnWidth keeps 3 because
        // Math.Max(3, 2) = 3. In the other order, the width would be raised to the previous
        // minimum.
        SetColumnMinimumWidth(GetColumnByName(GetColumns(e), Module1.gk<string>(901277598u)), 2);
        SetColumnWidth(GetColumnByName(GetColumns(e), Module1.gk<string>(901277598u)), 3);

        if (ContainsColumn(GetColumns(e), Module1.gk<string>(4272868626u)))
            RemoveColumn(GetColumns(e), Module1.gk<string>(4272868626u));
        TextBoxColumn secondTextColumn = new TextBoxColumn();
        SetColumnName(secondTextColumn, Module1.gk<string>(4272868626u));
        // Index 4 falls between status and int, giving thumbnail image, first text, image, status,
        // second text, int.
        InsertColumn(GetColumns(e), 4, secondTextColumn);
        SetColumnWidth(GetColumnByName(GetColumns(e), Module1.gk<string>(4272868626u)), 2);

        if (ContainsColumn(GetColumns(e), Module1.gl<string>(1652917471u)))
            RemoveColumn(GetColumns(e), Module1.gl<string>(1652917471u));
        TextBoxColumn thirdTextColumn = new TextBoxColumn();
        SetColumnName(thirdTextColumn, Module1.gl<string>(1652917471u));
        // Index 3 falls between image and status, giving thumbnail image, first text, image, third
        // text, status, second text, int.
        InsertColumn(GetColumns(e), 3, thirdTextColumn);
        // SetColumnWidth raises this width of 1 to the column's MinimumWidth, for example 5 if the
        // column keeps the framework default.
        SetColumnWidth(GetColumnByName(GetColumns(e), Module1.gl<string>(1652917471u)), 1);

        if (ContainsColumn(GetColumns(e), Module1.gl<string>(1026417003u)))
            RemoveColumn(GetColumns(e), Module1.gl<string>(1026417003u));
        ThumbnailColumn thumbnailColumn = new ThumbnailColumn();
        SetColumnName(thumbnailColumn, Module1.gl<string>(1026417003u));
        // Seven columns have been inserted above, so index 7 stays in range even with no designer
        // columns left. It places this column right after the int column and before the remaining
        // designer columns.
        InsertColumn(GetColumns(e), 7, thumbnailColumn);
        SetColumnWidth(GetColumnByName(GetColumns(e), Module1.gl<string>(1026417003u)), 12);

        // columns near the end:
        if (ContainsColumn(GetColumns(e), Module1.gl<string>(2343050583u)))
            RemoveColumn(GetColumns(e), Module1.gl<string>(2343050583u));
        ThumbnailColumn trailingThumbnailColumn = new ThumbnailColumn();
        SetColumnName(trailingThumbnailColumn, Module1.gl<string>(2343050583u));
        // Count - 3 leaves three columns after this one. With 20 columns it goes in at 17 and
        // becomes the fourth from last.
        InsertColumn(GetColumns(e), GetColumnCount(GetColumns(e)) - 3, trailingThumbnailColumn);
        SetColumnWidth(GetColumnByName(GetColumns(e), Module1.gl<string>(2343050583u)), 10);

        if (ContainsColumn(GetColumns(e), Module1.gk<string>(3026744715u)))
            RemoveColumn(GetColumns(e), Module1.gk<string>(3026744715u));
        IconColumn iconColumn = new IconColumn();
        SetColumnName(iconColumn, Module1.gk<string>(3026744715u));
        // An index equal to Count appends, so the icon column becomes the last column.
        InsertColumn(GetColumns(e), GetColumnCount(GetColumns(e)), iconColumn);
        SetColumnWidth(GetColumnByName(GetColumns(e), Module1.gk<string>(3026744715u)), 22);

        if (ContainsColumn(GetColumns(e), Module1.gn<string>(2556722569u)))
            RemoveColumn(GetColumns(e), Module1.gn<string>(2556722569u));
        TextBoxColumn lastTextColumn = new TextBoxColumn();
        SetColumnName(lastTextColumn, Module1.gn<string>(2556722569u));
        // Count - 1 is the slot just before the icon column, so the grid ends with this text
        // column followed by the icon column.
        InsertColumn(GetColumns(e), GetColumnCount(GetColumns(e)) - 1, lastTextColumn);
        SetColumnWidth(GetColumnByName(GetColumns(e), Module1.gn<string>(2556722569u)), 6);

        // Runs once all inserts are done. If the grid is not yet parented four levels under a
        // MainForm, this call changes nothing.
        AdjustMaximizedWidths(e);
    }


    // column widths depending on the main window state:
    public static void AdjustMaximizedWidths(DataGridView e)
    {
        if (e == null) return;
        // the main window is four levels above the grid:
        MainForm preview = null;
        // A null Parent along the way makes the next GetParentControl throw
        // NullReferenceException, and an ancestor of another type throws InvalidCastException. The
        // empty catch turns both into preview staying null, so the method returns without touching
        // any width.
        try { preview = (MainForm)GetParentControl(GetParentControl(GetParentControl(GetParentControl(e)))); }
        catch { }
        if (preview == null) return;
        // With no columns, the name lookups below would return null and the width setter would
        // throw.
        if (GetColumnCount(GetColumns(e)) == 0) return;

        // The window state is read at call time, so the widths only track later state changes if
        // this method is called again.
        if (GetWindowState(preview) != FormWindowState.Maximized)
        {
            SetColumnWidth(GetColumnByName(GetColumns(e), Module1.gk<string>(4126589981u)), 392);
            SetColumnWidth(GetColumnByName(GetColumns(e), Module1.gn<string>(3652103409u)), 80);
        }
        else
        {
            SetColumnWidth(GetColumnByName(GetColumns(e), Module1.gk<string>(4126589981u)), 392);
            SetColumnWidth(GetColumnByName(GetColumns(e), Module1.gn<string>(3652103409u)), 80);
        }
    }


    internal static DataGridViewColumnCollection GetColumns(DataGridView grid)
    {
        return grid.Columns;
    }


    /// <summary>
    /// Returns null when no column has this name. Callers pass the result straight on, so the name
    /// must exist.
    /// </summary>
    internal static DataGridViewColumn GetColumnByName(DataGridViewColumnCollection columns, string name)
    {
        return columns[name];
    }


    internal static void SetColumnVisible(DataGridViewBand band, bool visible)
    {
        band.Visible = visible;
    }


    internal static DataGridViewCellStyle GetDefaultCellStyle(DataGridViewBand band)
    {
        return band.DefaultCellStyle;
    }


    internal static FontFamily GetFontFamily(Font font)
    {
        return font.FontFamily;
    }


    internal static float GetFontSize(Font font)
    {
        return font.Size;
    }


    internal static Font CreateFont(FontFamily family, float size, FontStyle style, GraphicsUnit unit)
    {
        return new Font(family, size, style, unit);
    }


    internal static void SetCellFont(DataGridViewCellStyle style, Font font)
    {
        style.Font = font;
    }


    internal static void SetCellAlignment(DataGridViewCellStyle style, DataGridViewContentAlignment alignment)
    {
        style.Alignment = alignment;
    }

    // whether a column with this name exists:
    internal static bool ContainsColumn(DataGridViewColumnCollection columns, string name)
    {
        return columns.Contains(name);
    }


    internal static void RemoveColumn(DataGridViewColumnCollection columns, string name)
    {
        columns.Remove(name);
    }


    internal static void SetColumnName(DataGridViewColumn column, string name)
    {
        column.Name = name;
    }


    internal static void InsertColumn(DataGridViewColumnCollection columns, int index, DataGridViewColumn column)
    {
        columns.Insert(index, column);
    }


    internal static void SetColumnWidth(DataGridViewColumn column, int width)
    {
        // .NET raises a width below MinimumWidth to it (the widths 2 and 1 below rely on that);
        // Mono throws instead, so the width is raised here.
        column.Width = Math.Max(width, column.MinimumWidth);
    }


    internal static void SetColumnMinimumWidth(DataGridViewColumn column, int width)
    {
        column.MinimumWidth = width;
    }
    /// <summary>
    /// Takes BaseCollection, which DataGridViewColumnCollection derives from, so the grid's column
    /// collection can be passed directly.
    /// </summary>
    internal static int GetColumnCount(BaseCollection collection)
    {
        return collection.Count;
    }
    /// <summary>
    /// Returns null for a control without a parent. The next call in AdjustMaximizedWidths then
    /// throws inside its try block.
    /// </summary>
    internal static Control GetParentControl(Control control)
    {
        return control.Parent;
    }
    internal static FormWindowState GetWindowState(Form form)
    {
        return form.WindowState;
    }
}

/// <summary>
/// The extension methods set a bool property that is not public, looked up by name on the object's
/// runtime type rather than its declared type.
/// </summary>
public static class ReflectionHelpers
{
    // sets a non-public flag property of the grid:
    public static void SetGridFlag(this DataGridView e, bool value)
    {
        // GetProperty returns null when no non-public instance property has this name, as with a
        // hidden name (see README); the flag is then left as it is.
        PropertyInfo property = GetPropertyInfo(GetTypeOf(e), Module1.gn<string>(1416318098u),
          BindingFlags.Instance | BindingFlags.NonPublic);
        // A null index array sets a plain, non-indexed property. The boxed bool must match the
        // property type, or SetValue throws ArgumentException.
        if (property != null) SetPropertyValue(property, e, value, null);
    }
    // sets a non-public flag property of the list box:
    public static void SetListBoxFlag(this ListBox e, bool value)
    {
        // Same lookup-and-set steps as SetGridFlag, using a different name and the ListBox's
        // runtime type.
        PropertyInfo property = GetPropertyInfo(GetTypeOf(e), Module1.gm<string>(4200032384u),
          BindingFlags.Instance | BindingFlags.NonPublic);
        if (property != null) SetPropertyValue(property, e, value, null);
    }
    internal static Type GetTypeOf(Object target)
    {
        return target.GetType();
    }

    internal static PropertyInfo GetPropertyInfo(Type type, string name, BindingFlags flags)
    {
        return type.GetProperty(name, flags);
    }

    internal static void SetPropertyValue(PropertyInfo property, Object target, Object value, Object[] index)
    {
        property.SetValue(target, value, index);
    }
}


/// <summary>
/// Holds a native pointer to be released with LocalFree, next to two more fields. Dispose reads and
/// clears only HandlePointer.
/// </summary>
public struct LocalMemoryHandle : IDisposable
{
    /// <summary>
    /// SetLastError lets Marshal.GetLastWin32Error read the failure code after a call. LocalFree
    /// returns IntPtr.Zero on success and the handle itself on failure, and Dispose does not check
    /// that result.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "LocalFree", SetLastError = true)]
    public static extern IntPtr LocalFree(IntPtr hMem);

    public void Dispose()
    {
        if (HandlePointer != IntPtr.Zero)
        {
            LocalFree(HandlePointer);
            // Zeroing the field makes a second Dispose on the same value do nothing. Because this
            // is a struct, copies taken earlier still hold the old pointer and must not be
            // disposed as well.
            HandlePointer = IntPtr.Zero;
        }
    }

    public IntPtr HeaderPointer;
    public int ByteCount;
    public IntPtr HandlePointer;
}
