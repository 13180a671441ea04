using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

public partial class ThumbnailGenerator
{
    /// <summary>
    /// Строит лист превью, раскладывая изображение по ячейкам сетки
    /// </summary>
    /// <param name="e">Источник изображения</param>
    /// <param name="i">Длительность</param>
    /// <returns>Готовый лист</returns>
    public static Bitmap TileImage(Bitmap e, double i) {
        if (e == null) {
            return null;
        }

        int sourceWidth = GetImageWidth(e);
        int sourceHeight = GetImageHeight(e);
        double aspect = (double)sourceWidth / (double)sourceHeight;
        int headerHeight = MeasureTextHeight();
        // Without looping the duration is split into XTiles*YTiles+1 equal steps and the
        // first cell starts one step in, so neither the very start nor the very end is used. For
        // example, a duration of 100 with a 3x3 grid gives a step of 10 and cell times 10 through
        // 90.
        double step = i / (PlaybackState2.XTiles * PlaybackState2.YTiles + 1);
        double time = step;
        int rows = PlaybackState2.YTiles;
        double startOffset = 0d;

        // In looping mode cells are SpecificStep apart starting at SpecificBeg, and the row count
        // follows from the duration rather than YTiles. The XTiles and SpecificStep checks
        // keep the division below from dividing by zero.
        if (PlaybackState2.SpecificTime && PlaybackState2.SpecificStep != 0 && PlaybackState2.XTiles != 0) {
            startOffset = PlaybackState2.SpecificBeg;
            rows = (int)RoundUp((i - startOffset) / (PlaybackState2.SpecificStep * PlaybackState2.XTiles));
            step = PlaybackState2.SpecificStep;
            time = startOffset;
            // Drops a row when the last full row would start past the duration by more than one
            // step.
            if (!(PlaybackState2.XTiles * (rows - 1) * PlaybackState2.SpecificStep + step - startOffset <= i + PlaybackState2.SpecificStep)) {
                rows--;
            }
        }

        ResetTileState();

        int sheetWidth, sheetHeight, cellWidth, cellHeight;
        // Screen fitting is only done when neither AsOriginal nor SpecificTime is set. It first sizes
        // cells to the work area width, then shrinks both sides by the same scale if the grid plus
        // header would be taller than the primary screen.
        if (PlaybackState2.FitScreen && !PlaybackState2.AsOriginal && !PlaybackState2.SpecificTime) {
            Rectangle workArea = GetScreenBounds(GetCurrentScreen());
            sheetWidth = workArea.Width;
            Rectangle screenBounds = Screen.PrimaryScreen.Bounds;
            sheetHeight = screenBounds.Height;
            // GapWidth is the horizontal gap, taken XTiles+1 times, and ThreadCount is the
            // outer margin. The same terms must appear in the sheet size and in the cell position
            // below, or the cells drift.
            cellWidth = (sheetWidth - PlaybackState2.GapWidth * (PlaybackState2.XTiles + 1) - PlaybackState2.ThreadCount) / PlaybackState2.XTiles;
            cellHeight = (int)(cellWidth / aspect);
            double gridHeight = cellHeight * PlaybackState2.YTiles + PlaybackState2.GapHeight * (PlaybackState2.YTiles + 1) + PlaybackState2.ThreadCount;
            if (gridHeight <= sheetHeight - headerHeight) {
                sheetHeight = (int)gridHeight + headerHeight;
                sheetWidth = cellWidth * PlaybackState2.XTiles + PlaybackState2.GapWidth * (PlaybackState2.XTiles + 1) + PlaybackState2.ThreadCount;
            } else {
                // The scale is the height left for cells per row divided by the current cell
                // height. Flooring both sides can make the grid slightly narrower than the work
                // area.
                double scale = (double)(sheetHeight - headerHeight - PlaybackState2.GapHeight * (PlaybackState2.YTiles + 1) - PlaybackState2.ThreadCount) / (double)PlaybackState2.YTiles / cellHeight;
                cellWidth = (int)Math.Floor(cellWidth * scale);
                cellHeight = (int)Math.Floor(cellHeight * scale);
                sheetWidth = cellWidth * PlaybackState2.XTiles + PlaybackState2.GapWidth * (PlaybackState2.XTiles + 1) + PlaybackState2.ThreadCount;
                sheetHeight = cellHeight * PlaybackState2.YTiles + PlaybackState2.GapHeight * (PlaybackState2.YTiles + 1) + PlaybackState2.ThreadCount + headerHeight;
            }
        } else {
            if (PlaybackState2.AutoHeight) {
                cellWidth = PlaybackState2.TileWidth;
                cellHeight = (int)(cellWidth / aspect);
            } else {
                cellWidth = PlaybackState2.TileWidth;
                cellHeight = PlaybackState2.TileHeight;
            }
            // AsOriginal overrides both sizing modes and draws cells at the source size.
            if (PlaybackState2.AsOriginal) {
                cellWidth = sourceWidth;
                cellHeight = sourceHeight;
            }
            sheetWidth = cellWidth * PlaybackState2.XTiles + PlaybackState2.GapWidth * (PlaybackState2.XTiles + 1) + PlaybackState2.ThreadCount;
            // Uses rows, not YTiles, so a looping sheet gets exactly as many rows as the
            // duration needs.
            sheetHeight = cellHeight * rows + PlaybackState2.GapHeight * (rows + 1) + PlaybackState2.ThreadCount;
            sheetHeight += headerHeight;
        }

        ReleaseSheet();
        PlaybackState2.ThumbnailBitmap = new Bitmap(sheetWidth, sheetHeight);
        PlaybackState2.ThumbnailGraphics = Graphics.FromImage((Image)PlaybackState2.ThumbnailBitmap);
        PlaybackState2.ThumbnailGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
        DrawBackground(ref PlaybackState2.ThumbnailGraphics, sheetWidth, sheetHeight, true);

        PlaybackState2.PendingCount = PlaybackState2.GapWidth <= 8 ? 8 : PlaybackState2.GapWidth + 1;
        PlaybackState2.RetryCount = 8;
        int top = ResolveValue(headerHeight);

        int column = -1;
        int row = -1;
        bool markerDrawn = false;

        for (int rowIndex = 0; rowIndex < rows; rowIndex++) {
            row++;
            column = -1;
            for (int colIndex = 0; colIndex < PlaybackState2.XTiles; colIndex++) {
                // Cells past the duration stay empty. Since column is not advanced, the rest of
                // the row is skipped as well.
                if (time > i) {
                    continue;
                }
                column++;

                if (FeatureFlags.SeparateTiles) {
                    if (!FeatureFlags.KeepOriginalSize) {
                        PlaybackState2.BufferBitmap = new Bitmap(cellWidth, cellHeight);
                    } else {
                        PlaybackState2.BufferBitmap = new Bitmap(sourceWidth, sourceHeight);
                    }
                    PlaybackState2.BufferGraphics = Graphics.FromImage((Image)PlaybackState2.BufferBitmap);
                    PlaybackState2.BufferGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                }

                double cellTime = time;
                time += step;
                Bitmap frame = (Bitmap)e.Clone();

                ResetTileState();
                // Half of ThreadCount is the offset on each side, and top moves the grid below the
                // header.
                Rectangle cell = new Rectangle(column * cellWidth + PlaybackState2.GapWidth * (column + 1) + PlaybackState2.ThreadCount / 2, top + row * cellHeight + PlaybackState2.GapHeight * (row + 1) + PlaybackState2.ThreadCount / 2, cellWidth, cellHeight);
                ClipTile(cell);

                if (PlaybackState2.DropShadow) {
                    DrawBevelBox(cell);
                }

                if (PlaybackState2.GrayScale) {
                    Bitmap processed = CloneBitmap(frame, 0f, 1f);
                    DrawClippedFrame(ref PlaybackState2.ThumbnailGraphics, ref processed, cell, true);
                    processed.Dispose();
                } else {
                    DrawClippedFrame(ref PlaybackState2.ThumbnailGraphics, ref frame, cell, true);
                }

                if (PlaybackState2.StrokeInside) {
                    DrawBorder(ref PlaybackState2.ThumbnailGraphics, cell);
                }

                if (PlaybackState2.TimeStamp) {
                    DrawTextOverlay(ref PlaybackState2.ThumbnailGraphics, cell, cellTime);
                }

                if (PlaybackState2.AnimatedPNG && PlaybackState2.LayoutManager != null && !markerDrawn) {
                    // The marker goes on cell number AnimatedTileNum, counted from one, or on the last
                    // cell if that is never reached. markerDrawn keeps it to a single marker.
                    if (PlaybackState2.XTiles * rowIndex + colIndex == PlaybackState2.AnimatedTileNum - 1
                        || (rowIndex == rows - 1 && colIndex == PlaybackState2.XTiles - 1)) {
                        markerDrawn = true;
                        PlaybackState2.ThumbnailGraphics.DrawImage((Bitmap)MainForm.ActiveDialog.ImportImageB.Image.Clone(), cell.X, cell.Y);
                    }
                }

                // Each clone is disposed per cell, so only one copy of the source is alive at a
                // time.
                frame.Dispose();
                GC.Collect();

                if (PlaybackState2.BufferBitmap != null) {
                    PlaybackState2.BufferBitmap.Dispose();
                }
            }
        }

        if (PlaybackState2.WaterMark) {
            DrawAdjustedImage(ref PlaybackState2.ThumbnailGraphics, sheetWidth, sheetHeight);
        }

        LayoutFields(headerHeight, sheetWidth, sheetHeight, string.Concat((object)sourceWidth, (object)Module1.gk<string>(939475467u), (object)sourceHeight), i);

        if (PlaybackState2.StrokeOutside) {
            DrawInsetRectangle(new Rectangle(0, 0, sheetWidth - 1, sheetHeight - 1), top);
        }

        // The result is a clone, so the caller still has its image after ReleaseRenderers runs.
        Bitmap result = (Bitmap)PlaybackState2.ThumbnailBitmap.Clone();
        ReleaseRenderers();
        return result;
    }
}
