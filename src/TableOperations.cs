/*
 * Keeps AppState.ClipTable, a DataTable with one row per ThumbnailEntry, in step with
 * AppState.Clips. CreateTableSchema must run first: it replaces the table with a new ten-column
 * one whose primary key is column 1, and every lookup by id below needs that key. AddRecordRow
 * fills a new row by column position, while FillRow rewrites an existing row by column name. The
 * delete methods find rows by id and remove them, and some also drop the entry from AppState. Thin
 * internal wrappers around framework members do the actual table work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

public static class TableOperations
{
    public static void CreateTableSchema()
    {
        // The current table is cleared and disposed before a new one replaces it, so
        // AppState.ClipTable must not be null here.
        DataTable table = AppState.ClipTable;
        ClearTable(table);
        DisposeComponent(table);
        table = CreateTable();

        // AddRecordRow relies on this column order: positions 0 to 9 hold long, long, long, bool,
        // string, bool, DateTime, string, long and string, matching its values array index by
        // index.
        AddColumn(GetColumns(table), Module1.gk<string>(116841821u), ToType(typeof(long).TypeHandle));
        AddColumn(GetColumns(table), Module1.gn<string>(95157303u), ToType(typeof(long).TypeHandle));
        AddColumn(GetColumns(table), Module1.gn<string>(260366233u), ToType(typeof(long).TypeHandle));
        AddColumn(GetColumns(table), Module1.gj<string>(3386786284u), ToType(typeof(bool).TypeHandle));
        AddColumn(GetColumns(table), Module1.gl<string>(1574782043u), ToType(typeof(string).TypeHandle));
        AddColumn(GetColumns(table), Module1.gj<string>(11738580u), ToType(typeof(bool).TypeHandle));
        AddColumn(GetColumns(table), Module1.gn<string>(4239947512u), ToType(typeof(DateTime).TypeHandle));
        AddColumn(GetColumns(table), Module1.gl<string>(314411628u), ToType(typeof(string).TypeHandle));
        AddColumn(GetColumns(table), Module1.gk<string>(1571793268u), ToType(typeof(long).TypeHandle));
        AddColumn(GetColumns(table), Module1.gj<string>(3594696920u), ToType(typeof(string).TypeHandle));

        // Columns are renamed after they are added, and columns 1, 6 and 8 get back the names they
        // were added with. FillRow, FillRows and DeleteRow(DataGridViewRow) look columns up by
        // these final names.
        SetColumnName(GetColumnAt(GetColumns(table), 1), Module1.gn<string>(95157303u));
        SetColumnName(GetColumnAt(GetColumns(table), 0), Module1.gn<string>(1002283872u));
        SetColumnName(GetColumnAt(GetColumns(table), 2), Module1.gl<string>(573264755u));
        SetColumnName(GetColumnAt(GetColumns(table), 3), Module1.gn<string>(2142688343u));
        SetColumnName(GetColumnAt(GetColumns(table), 4), Module1.gn<string>(3652103409u));
        SetColumnName(GetColumnAt(GetColumns(table), 5), Module1.gn<string>(1085384687u));
        SetColumnName(GetColumnAt(GetColumns(table), 6), Module1.gn<string>(4239947512u));
        SetColumnName(GetColumnAt(GetColumns(table), 7), Module1.gk<string>(4126589981u));
        SetColumnName(GetColumnAt(GetColumns(table), 8), Module1.gk<string>(1571793268u));
        SetColumnName(GetColumnAt(GetColumns(table), 9), Module1.gl<string>(2656300817u));

        DataColumn[] primaryKey = new DataColumn[1];
        // The key is looked up by name after the renames and resolves to column 1. rows.Find(id)
        // therefore matches the value AddRecordRow puts there, entry.FileSize, and adding a row
        // that repeats an existing value throws a ConstraintException.
        primaryKey[0] = GetColumnByName(GetColumns(table), Module1.gn<string>(95157303u));
        SetPrimaryKey(table, primaryKey);

        AppState.ClipTable = table;
    }

    public static void RebuildTable()
    {
        // Clear removes rows but keeps the columns and primary key, so rows re-added from
        // AppState.Clips, in its enumeration order, still fit the schema.
        ClearTable(AppState.ClipTable);
        DisposeComponent(AppState.ClipTable);
        foreach (ThumbnailEntry entry in AppState.Clips.Values)
        {
            AddRecordRow(entry);
        }
    }

    public static void AddRecordRow(ThumbnailEntry entry)
    {
        DataRowCollection rows = GetRows(AppState.ClipTable);
        // Values go in by position, so their order must follow the column order set in
        // CreateTableSchema. Index 5 stores only whether a preview exists, not the preview itself.
        object[] values = new object[10];
        values[0] = entry.Status;
        values[1] = entry.FileSize;
        values[2] = entry.Progress;
        values[3] = entry.NeedsRender;
        values[4] = entry.SizeText;
        values[5] = entry.Preview != null;
        values[6] = entry.LastModified;
        values[7] = entry.FilePath;
        values[8] = entry.GetLoadState();
        values[9] = entry.FileName;
        AddRowValues(rows, values);
    }

    public static void DeleteRows(long[] ids)
    {
        // Each id's row is found through the primary key and removed. All ids are then dropped
        // from AppState in a single call once the table rows are gone.
        foreach (long id in ids)
        {
            RemoveRow(GetRows(AppState.ClipTable), FindRow(GetRows(AppState.ClipTable), id));
        }
        AppState.RemoveClips(ids);
    }

    public static void DeleteRow(long id)
    {
        RemoveRow(GetRows(AppState.ClipTable), FindRow(GetRows(AppState.ClipTable), id));
        AppState.RemoveClip(id);
    }

    public static void DeleteRow(DataGridViewRow row)
    {
        // The grid row needs a cell named like the key column that holds a long. Unlike
        // DeleteRow(long), this removes only the table row and leaves AppState.Clips unchanged.
        long id = (long)GetCellValue(GetCell(GetCells(row), Module1.gn<string>(95157303u)));
        RemoveRow(GetRows(AppState.ClipTable), FindRow(GetRows(AppState.ClipTable), id));
    }

    public static void FillRow(DataRow row, ThumbnailEntry entry)
    {
        // Every column except the key column 1 is rewritten, so the row can still be found under
        // the same id.
        SetRowValue(row, Module1.gn<string>(1002283872u), entry.Status);
        SetRowValue(row, Module1.gl<string>(573264755u), entry.Progress);
        SetRowValue(row, Module1.gn<string>(2142688343u), entry.NeedsRender);
        SetRowValue(row, Module1.gn<string>(3652103409u), entry.SizeText);
        SetRowValue(row, Module1.gn<string>(4239947512u), entry.LastModified);
        SetRowValue(row, Module1.gn<string>(1085384687u), entry.Preview != null);
        SetRowValue(row, Module1.gk<string>(4126589981u), entry.FilePath);
        SetRowValue(row, Module1.gk<string>(1571793268u), entry.GetLoadState());
        SetRowValue(row, Module1.gl<string>(2656300817u), entry.FileName);
    }

    public static void FillRows(List<long> ids)
    {
        foreach (long id in ids)
        {
            DataRow row = FindRow(GetRows(AppState.ClipTable), id);
            // The entry is looked up with the key read back from the found row, which equals id,
            // so each id must exist both in the table and in AppState.Clips.
            FillRow(row, AppState.Clips[(long)GetRowValue(row, Module1.gn<string>(95157303u))]);
        }
    }

    public static void RefreshAllRows()
    {
        // The enumerator is walked by hand and disposed in finally if it implements IDisposable,
        // so it is released even when a FillRow call throws. Only row values change here; no rows
        // are added or removed.
        IEnumerator enumerator = GetRowEnumerator(GetRows(AppState.ClipTable));
        try
        {
            while (MoveNextRow(enumerator))
            {
                DataRow row = (DataRow)GetCurrent(enumerator);
                FillRow(row, AppState.Clips[(long)GetRowValue(row, Module1.gn<string>(95157303u))]);
            }
        }
        finally
        {
            IDisposable disposable = enumerator as IDisposable;
            if (disposable != null)
            {
                DisposeObject(disposable);
            }
        }
    }

    public static void Reserved()
    {
    }

    internal static void ClearTable(DataTable table)
    {
        table.Clear();
    }

    internal static void DisposeComponent(MarshalByValueComponent component)
    {
        component.Dispose();
    }

    internal static DataTable CreateTable()
    {
        return new DataTable();
    }

    internal static DataColumnCollection GetColumns(DataTable table)
    {
        return table.Columns;
    }

    internal static Type ToType(RuntimeTypeHandle handle)
    {
        return Type.GetTypeFromHandle(handle);
    }

    internal static DataColumn AddColumn(DataColumnCollection columns, string name, Type type)
    {
        return columns.Add(name, type);
    }

    internal static DataColumn GetColumnAt(DataColumnCollection columns, int index)
    {
        return columns[index];
    }

    internal static void SetColumnName(DataColumn column, string name)
    {
        column.ColumnName = name;
    }

    internal static DataColumn GetColumnByName(DataColumnCollection columns, string name)
    {
        return columns[name];
    }

    internal static void SetPrimaryKey(DataTable table, DataColumn[] columns)
    {
        table.PrimaryKey = columns;
    }

    internal static DataRowCollection GetRows(DataTable table)
    {
        return table.Rows;
    }

    internal static DataRow AddRowValues(DataRowCollection rows, object[] values)
    {
        return rows.Add(values);
    }

    /// <summary>
    /// Find searches on the table's primary key and returns null when no row has the given key.
    /// </summary>
    internal static DataRow FindRow(DataRowCollection rows, object key)
    {
        return rows.Find(key);
    }

    internal static void RemoveRow(DataRowCollection rows, DataRow row)
    {
        rows.Remove(row);
    }

    internal static DataGridViewCellCollection GetCells(DataGridViewRow row)
    {
        return row.Cells;
    }

    internal static DataGridViewCell GetCell(DataGridViewCellCollection cells, string name)
    {
        return cells[name];
    }

    internal static object GetCellValue(DataGridViewCell cell)
    {
        return cell.Value;
    }

    internal static void SetRowValue(DataRow row, string column, object value)
    {
        row[column] = value;
    }

    internal static object GetRowValue(DataRow row, string column)
    {
        return row[column];
    }

    /// <summary>
    /// Taking InternalDataCollectionBase lets this helper serve the DataRowCollection returned by
    /// GetRows.
    /// </summary>
    internal static IEnumerator GetRowEnumerator(InternalDataCollectionBase collection)
    {
        return collection.GetEnumerator();
    }

    internal static object GetCurrent(IEnumerator enumerator)
    {
        return enumerator.Current;
    }

    internal static bool MoveNextRow(IEnumerator enumerator)
    {
        return enumerator.MoveNext();
    }

    internal static void DisposeObject(IDisposable disposable)
    {
        disposable.Dispose();
    }
}
