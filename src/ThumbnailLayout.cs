/*
 * Turns a 12 by 12 tile grid into pixel rectangles for a thumbnail sheet. ComputeOffset expands
 * one of thirty preset strings into such a grid, and CountMismatchedCells finds which preset a
 * given grid equals. FindLongestRun, FindLastRunEnd and CountRowsWithoutFour read the rows used,
 * the columns used and the picture count from a grid. BuildThumbnailList shuffles the frames, sets
 * the sheet size through ComputeCellPosition, then gives each picture cell, in the order
 * TimelineDirection picks, the rectangle CreateCellRectangle computes. All gaps and margins come
 * from the shared PlaybackState2 values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using VideoThumbnailsMaker.Beans;

public static partial class ThumbnailLayout
{
    /// <summary>
    /// Cell (row, column) sits after that many cells plus one gap per index including the leading
    /// gap, shifted by half the margin; e.g. width 100, GapWidth 5, ThreadCount 10, column 2
    /// gives X = 200 + 15 + 5 = 220.
    /// </summary>
    public static Rectangle CreateCellRectangle(int widthPicture, int heightPicture, int row, int column, int offsetY)
    {
        // Y follows the same rule with offsetY added on top; e.g. row 1, height 80, GapHeight 5,
        // ThreadCount 10 and offsetY 40 give 40 + 80 + 10 + 5 = 135.
        Rectangle rectangle = new Rectangle(widthPicture * column + PlaybackState2.GapWidth * (column + 1)
            + PlaybackState2.ThreadCount / 2,
            offsetY + row * heightPicture + PlaybackState2.GapHeight * (row + 1)
            + PlaybackState2.ThreadCount / 2,
            widthPicture,
            heightPicture
            );

        return rectangle;
    }

    /// <summary>
    /// Sets currentPointX to the whole sheet width: every column, one gap more than the columns,
    /// and the full ThreadCount, against the half that CreateCellRectangle adds on the left, so the
    /// same margin is left on the right. For example, width 100, GapWidth 5, ThreadCount 10 and 4
    /// columns give 400 + 25 + 10 = 435.
    /// </summary>
    public static void ComputeCellPosition(ref ListHolder listHolder, int rows, int columns, ref int currentPointX, ref int currentPointY, int widthPicture, int heightPicture, int offsetY)
    {
        currentPointX = widthPicture * columns + PlaybackState2.GapWidth * (columns + 1)
            + PlaybackState2.ThreadCount;
        ComputeRowOffset(ref listHolder, rows, ref currentPointY, heightPicture, offsetY);
    }

    /// <summary>
    /// Sheet height by the same rule plus offsetY; e.g. height 80, GapHeight 5, ThreadCount 10, 2
    /// rows and offsetY 40 give 160 + 15 + 10 + 40 = 225.
    /// </summary>
    public static void ComputeRowOffset(ref ListHolder listHolder, int rows, ref int currentPointY, int heightPicture, int offsetY)
    {
        currentPointY = heightPicture * rows + PlaybackState2.GapHeight * (rows + 1)
            + PlaybackState2.ThreadCount + offsetY;
    }

    /// <summary>
    /// Returns the first preset from 1 to 30 whose grid equals arr in every cell, or -1 if none
    /// does. Each template is 12 by 12, so arr must have at least 12 rows of at least 12 cells or
    /// the indexing throws.
    /// </summary>
    public static int CountMismatchedCells(int[][] arr)
    {
        for (int layout = 1; layout <= 30; layout++)
        {
            int[][] template = ComputeOffset(layout);
            int matched = 0;
            int total = 0;

            for (int i = 0; i < template.Length; i++)
            {
                for (int j = 0; j < template[i].Length; j++)
                {
                    total++;

                    if (arr[i][j] == template[i][j])
                    {
                        matched++;
                    }
                }
            }

            // total is always 144 here, so this holds only when no cell differs.
            if (matched == total)
            {
                return layout;
            }
        }

        return -1;
    }

    /// <summary>
    /// Returns the number of rows in use, one past the highest row holding a 1, 2 or 4; "4211/2211"
    /// gives 2. Because lastRow starts at 0, a grid with no such cell gives 1. The column count it
    /// also works out does not reach the result.
    /// </summary>
    public static int FindLongestRun(int[][] arr)
    {
        int lastColumn = 0;
        int lastRow = 0;

        for (int i = 0; i < arr.Length; i++)
        {
            for (int j = 0; j < arr[i].Length; j++)
            {
                if (arr[i][j] == 1 || arr[i][j] == 2 || arr[i][j] == 4)
                {
                    if (j > lastColumn)
                    {
                        lastColumn = j;
                    }

                    if (i > lastRow)
                    {
                        lastRow = i;
                    }
                }
            }
        }

        if (lastColumn >= 0)
        {
            lastColumn++;
        }

        if (lastRow >= 0)
        {
            lastRow++;
        }

        return lastRow;
    }

    /// <summary>
    /// Returns the number of columns in use, one past the highest column holding a 1, 2 or 4;
    /// "4211/2211" gives 4. Both counters start at -1 and are only raised from 0 up, so a grid with
    /// no such cell gives -1.
    /// </summary>
    public static int FindLastRunEnd(int[][] arr)
    {
        int lastColumn = -1;
        int lastRow = -1;

        for (int i = 0; i < arr.Length; i++)
        {
            for (int j = 0; j < arr[i].Length; j++)
            {
                if (arr[i][j] == 1 || arr[i][j] == 2 || arr[i][j] == 4)
                {
                    if (j > lastColumn)
                    {
                        lastColumn = j;
                    }

                    if (i > lastRow)
                    {
                        lastRow = i;
                    }
                }
            }
        }

        if (lastColumn >= 0)
        {
            lastColumn++;
        }

        if (lastRow >= 0)
        {
            lastRow++;
        }

        return lastColumn;
    }

    /// <summary>
    /// Counts cells holding 1 or 4, which is the number of pictures, since a double-size picture
    /// counts once, at its 4. "4211/2211" gives 3 + 2 = 5.
    /// </summary>
    public static int CountRowsWithoutFour(int[][] arr)
    {
        int result = 0;

        for (int i = 0; i < arr.Length; i++)
        {
            for (int j = 0; j < arr[i].Length; j++)
            {
                if (arr[i][j] == 1 || arr[i][j] == 4)
                {
                    result++;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// listHolder.Items must hold only PictureSizeVTM objects and at least as many as the grid has
    /// 1 and 4 cells, or the casts or indexing below throw. Sets currentPointX and currentPointY to
    /// the sheet size and writes rect on each placed frame.
    /// </summary>
    public static void BuildThumbnailList(ref ListHolder listHolder, ref int currentPointX, ref int currentPointY, int offsetY, int widthPicture, int heightPicture, int[][] ints)
    {
        System.DateTime now = System.DateTime.Now;
        // Seeded from the clock's ticks cut to int, so each call gives a different order.
        Random rnd = new Random((int)now.Ticks);

        List<PictureSizeVTM> pictureSizeVtms = new List<PictureSizeVTM>();
        int rndNumber = 0;

        // Shuffle the captured frames
        while (listHolder.Items.Count > 0)
        {
            // Taking a random remaining index and removing it uses each frame exactly once.
            rndNumber = rnd.Next(0, listHolder.Items.Count);
            pictureSizeVtms.Add((PictureSizeVTM)listHolder.Items[rndNumber]);
            listHolder.Items.RemoveAt(rndNumber);
        }

        // Items now holds the shuffled order, which pictureIndex walks below.
        listHolder.Items = new ArrayList(pictureSizeVtms);

        int pictureIndex = 0;
        int lastColumn = -1;
        int lastRow = -1;

        // Same scan as FindLastRunEnd and FindLongestRun, except lastRow also starts at -1, so a
        // grid with no pictures passes -1 for both counts on to ComputeCellPosition.
        for (int i = 0; i < ints.Length; i++)
        {
            for (int j = 0; j < ints[i].Length; j++)
            {
                if (ints[i][j] == 1 || ints[i][j] == 2 || ints[i][j] == 4)
                {
                    if (j > lastColumn)
                    {
                        lastColumn = j;
                    }

                    if (i > lastRow)
                    {
                        lastRow = i;
                    }
                }
            }
        }

        if (lastColumn >= 0)
        {
            lastColumn++;
        }

        if (lastRow >= 0)
        {
            lastRow++;
        }

        ComputeCellPosition(ref listHolder, lastRow, lastColumn, ref currentPointX, ref currentPointY, widthPicture, heightPicture, offsetY);

        // TimelineDirection 0 or 2 fill by rows, left to right; 1 fills by columns, top to bottom.
        if (PlaybackState2.TimelineDirection == 0 || PlaybackState2.TimelineDirection == 2)
        {
            for (int i = 0; i < ints.Length; i++)
            {
                for (int j = 0; j < ints[i].Length; j++)
                {
                    // Only 1 and 4 cells take a frame; 2 and 0 cells skip it, so pictureIndex ends
                    // at the CountRowsWithoutFour total.
                    if (ints[i][j] == 1)
                    {
                        ((PictureSizeVTM)listHolder.Items[pictureIndex++]).rect = CreateCellRectangle(widthPicture, heightPicture, i, j, offsetY);
                    }
                    else if (ints[i][j] == 4)
                    {
                        // A 4 cell spans two cells each way plus the gap between them; e.g. width
                        // 100 and GapWidth 5 give 205.
                        Rectangle bounds = CreateCellRectangle(widthPicture, heightPicture, i, j, offsetY);
                        ((PictureSizeVTM)listHolder.Items[pictureIndex++]).rect = new Rectangle(
                            bounds.X,
                            bounds.Y,
                            bounds.Width * 2 + PlaybackState2.GapWidth,
                            bounds.Height * 2 + PlaybackState2.GapHeight
                            );
                    }
                }
            }
        }
        else if (PlaybackState2.TimelineDirection == 1)
        {
            // Walks column by column, each top to bottom; both loops run to ints.Length, which
            // matches the square 12 by 12 grids ComputeOffset builds. Any TimelineDirection other
            // than 0, 1 or 2 leaves every rect unchanged.
            for (int j = 0; j < ints.Length; j++)
            {
                for (int i = 0; i < ints.Length; i++)
                {
                    if (ints[i][j] == 1)
                    {
                        ((PictureSizeVTM)listHolder.Items[pictureIndex++]).rect = CreateCellRectangle(widthPicture, heightPicture, i, j, offsetY);
                    }
                    else if (ints[i][j] == 4)
                    {
                        // Same double-size rectangle as in the row-order branch.
                        Rectangle bounds = CreateCellRectangle(widthPicture, heightPicture, i, j, offsetY);
                        ((PictureSizeVTM)listHolder.Items[pictureIndex++]).rect = new Rectangle(
                            bounds.X,
                            bounds.Y,
                            bounds.Width * 2 + PlaybackState2.GapWidth,
                            bounds.Height * 2 + PlaybackState2.GapHeight
                            );
                    }
                }
            }
        }
    }

    /// <summary>
    /// The tile matrix of preset layout 1 to 30 as a 12 by 12 grid, the size DesignerForm and the
    /// settings keep: 1 is a picture, 4 the top-left cell of a double-size picture and 2 the three
    /// cells it covers, 0 an empty cell. Each preset spans ResolveMargin columns and ClassifyKind
    /// rows and holds ResolveSpacing pictures. Any other index gives an empty grid.
    /// </summary>
    public static int[][] ComputeOffset(int layout)
    {
        // The 12 rows are built before the index check, so even an invalid layout returns a full
        // grid.
        int[][] result = new int[12][];
        for (int i = 0; i < result.Length; i++)
        {
            result[i] = new int[12];
        }
        if (layout < 1 || layout > Templates.Length)
        {
            return result;
        }
        // For example, "4211/2211" places a double-size picture in the top-left and four single
        // pictures in columns 2 and 3 of rows 0 and 1.
        string[] rows = Templates[layout - 1].Split('/');
        for (int i = 0; i < rows.Length; i++)
        {
            for (int j = 0; j < rows[i].Length; j++)
            {
                // A digit character minus '0' is its value, e.g. '4' gives 4; cells past a row's
                // string stay 0, so each preset fills the top-left corner of the grid.
                result[i][j] = rows[i][j] - '0';
            }
        }
        return result;
    }

    // One row per '/', one digit per cell.
    private static readonly string[] Templates =
    {
        "4211/2211",
        "1421/1221/1111",
        "1111/1421/1221/1111",
        "4211/2211/1142/1122",
        "4242/2222/1111/1111",
        "42142/22122/11111/11111",
        "1142/1122/4211/2211",
        "424242/222222/111111/111111",
        "111111/424242/222222/111111/111111",
        "42111/22111/11142/11122/42111/22111",
        "421111/221111/114211/112211/111142/111122",
        "42/22/11/11",
        "11/42/22/11/11",
        "4242/2222/1111/1111/1111",
        "424242/222222/111111/111111/424242/222222",
        "1111/4211/2211/1142/1122/1111",
        "4242/2222/1111/1111/4242/2222",
        "111111/424242/222222/111111/111111/111111",
        "4242/2222/1111/1111/1111/4242/2222",
        "4211/2211/1111/1111",
        "424242/222222/424242/222222/111111",
        "4211/2211/1111/1111/1142/1122",
        "1111/4242/2222/1111/4242/2222/1111",
        "424242/222222/111111/111111/111111/111111",
        "1111/4242/2222/1111/1111",
        "1111/1111/4242/2222/1111/1111",
        "424242/222222/111111/424242/222222/111111/111111",
        "4242/2222/1111",
        "0420/1221/1111/1111",
        "042420/022220/111111/111111/111111"
    };
}
