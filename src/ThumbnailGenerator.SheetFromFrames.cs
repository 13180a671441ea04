/*
 * Renders a contact-sheet bitmap from an array of frame bitmaps and a parallel list of markers,
 * sizing tiles and the sheet from the first frame's aspect ratio and the PlaybackState2 settings.
 * ComposeTiles works out the layout and creates the shared sheet bitmap and graphics in
 * PlaybackState2. It then draws each cell through DrawTile and finishes with FinishSheet.
 * FinishSheet adds the watermark, title line and outer border, then returns a copy of the sheet
 * and releases the renderers, so all three use the same ThumbnailGraphics.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public partial class ThumbnailGenerator {
    /// <summary>
    /// Builds the contact sheet from the frames and their markers. Frames and markers are indexed
    /// together as row * XTiles + column, so both need at least YTiles * XTiles
    /// entries. Returns null when frames is null.
    /// </summary>
    public static Bitmap ComposeTiles(string title, Bitmap placeholder, Bitmap[] frames, List<ContactSheetForm.Marker> markers, double limit) {
        if (frames == null) {
            return null;
        }

        int frameWidth = 0;
        int frameHeight = 0;
        // The first frame alone sets the frame size and the aspect ratio used for every tile.
        frameWidth = GetImageWidth(frames[0]);
        frameHeight = GetImageHeight(frames[0]);
        double aspect = (double)frameWidth / (double)frameHeight;

        int headerHeight = MeasureTextHeight();
        double position = 0d;
        // Seeding position from the first marker means the limit check before the first tile tests
        // that marker.
        position = markers[0].Position;

        int rows = PlaybackState2.YTiles;
        ResetTileState();

        int sheetWidth;
        int sheetHeight;
        int tileWidth;
        int tileHeight;

        // Fixed tile sizes are used unless both FitScreen and AutoHeight are set. When
        // AsOriginal is set, the first frame's own size is used instead.
        if (!PlaybackState2.FitScreen || !PlaybackState2.AutoHeight) {
            tileWidth = PlaybackState2.TileWidth;
            tileHeight = PlaybackState2.TileHeight;
            if (PlaybackState2.AsOriginal) {
                tileWidth = frameWidth;
                tileHeight = frameHeight;
            }
            // Width is tiles plus one GapWidth gap on each side of every column plus
            // ThreadCount. For example, 4 columns of 160 with a gap of 5 and ThreadCount 10 give
            // 640 + 25 + 10 = 675.
            sheetWidth = tileWidth * PlaybackState2.XTiles + PlaybackState2.GapWidth * (PlaybackState2.XTiles + 1) + PlaybackState2.ThreadCount;
            sheetHeight = tileHeight * rows + PlaybackState2.GapHeight * (rows + 1) + PlaybackState2.ThreadCount;
            sheetHeight += headerHeight;
        } else if (PlaybackState2.AsOriginal) {
            tileWidth = PlaybackState2.TileWidth;
            tileHeight = (int)(tileWidth / aspect);
            // The tile width is fixed here, and the height follows the first frame's aspect: a
            // 160-wide tile of a 16:9 frame is (int)(160 / 1.777…) = 90 high.
            sheetWidth = tileWidth * PlaybackState2.XTiles + PlaybackState2.GapWidth * (PlaybackState2.XTiles + 1) + PlaybackState2.ThreadCount;
            sheetHeight = tileHeight * PlaybackState2.YTiles + PlaybackState2.GapHeight * (PlaybackState2.YTiles + 1) + PlaybackState2.ThreadCount + headerHeight;
        } else {
            // The width comes from the current screen but the height from the primary screen. On
            // one monitor both are the same display.
            Rectangle screenBounds = GetScreenBounds(GetCurrentScreen());
            sheetWidth = screenBounds.Width;
            Rectangle primaryBounds = Screen.PrimaryScreen.Bounds;
            sheetHeight = primaryBounds.Height;
            // For example, a 1920-wide screen with 4 columns, GapWidth 5 and ThreadCount 10 gives
            // (1920 - 25 - 10) / 4 = 471 after integer division, and a 16:9 aspect makes the tile
            // 264 high.
            tileWidth = (sheetWidth - PlaybackState2.GapWidth * (PlaybackState2.XTiles + 1) - PlaybackState2.ThreadCount) / PlaybackState2.XTiles;
            tileHeight = (int)(tileWidth / aspect);
            double neededHeight = tileHeight * PlaybackState2.YTiles + PlaybackState2.GapHeight * (PlaybackState2.YTiles + 1) + PlaybackState2.ThreadCount;
            // Continuing the example, 3 rows with GapHeight 5 need 792 + 20 + 10 = 822. That fits
            // under 1080 minus a 20-pixel header, so the sheet becomes 842 high and is recomputed
            // as 1919 wide.
            if (neededHeight <= sheetHeight - headerHeight) {
                sheetHeight = (int)neededHeight + headerHeight;
                sheetWidth = tileWidth * PlaybackState2.XTiles + PlaybackState2.GapWidth * (PlaybackState2.XTiles + 1) + PlaybackState2.ThreadCount;
            } else {
                // When the rows don't fit, scale is the available height per row divided by the
                // current tile height. With 5 rows, 1020 pixels remain, or 204 per row, so
                // 264-high tiles shrink by about 0.77. The width uses the same factor to keep the
                // aspect.
                double scale = (double)(sheetHeight - headerHeight - PlaybackState2.GapHeight * (PlaybackState2.YTiles + 1) - PlaybackState2.ThreadCount) / (double)PlaybackState2.YTiles / tileHeight;
                tileHeight = (int)Math.Floor(tileHeight * scale);
                tileWidth = (int)Math.Floor(tileWidth * scale);
                sheetWidth = tileWidth * PlaybackState2.XTiles + PlaybackState2.GapWidth * (PlaybackState2.XTiles + 1) + PlaybackState2.ThreadCount;
                sheetHeight = tileHeight * PlaybackState2.YTiles + PlaybackState2.GapHeight * (PlaybackState2.YTiles + 1) + PlaybackState2.ThreadCount + headerHeight;
            }
        }

        // The previous sheet is released before PlaybackState2.ThumbnailBitmap and
        // ThumbnailGraphics are replaced.
        ReleaseSheet();
        PlaybackState2.ThumbnailBitmap = new Bitmap(sheetWidth, sheetHeight);
        PlaybackState2.ThumbnailGraphics = Graphics.FromImage((Image)PlaybackState2.ThumbnailBitmap);
        PlaybackState2.ThumbnailGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
        DrawBackground(ref PlaybackState2.ThumbnailGraphics, sheetWidth, sheetHeight, true);

        // The pending count is one more than the GapWidth gap, with a minimum of 8.
        if (PlaybackState2.GapWidth > 8) {
            PlaybackState2.PendingCount = PlaybackState2.GapWidth + 1;
        } else {
            PlaybackState2.PendingCount = 8;
        }
        PlaybackState2.RetryCount = 8;

        int top = ResolveValue(headerHeight);
        double stamp = position;

        int col = -1;
        int row = -1;
        for (int r = 0; r < rows; r++) {
            row++;
            col = -1;
            for (int c = 0; c < PlaybackState2.XTiles; c++) {
                // Position is only updated after this check, so once it goes above limit, every
                // remaining tile in all rows is skipped. As a result, col and row match c and r
                // for every tile that is drawn.
                if (!(position <= limit)) {
                    continue;
                }
                col++;

                if (FeatureFlags.SeparateTiles) {
                    if (!FeatureFlags.KeepOriginalSize) {
                        PlaybackState2.BufferBitmap = new Bitmap(tileWidth, tileHeight);
                    } else {
                        PlaybackState2.BufferBitmap = new Bitmap(frameWidth, frameHeight);
                    }
                    PlaybackState2.BufferGraphics = Graphics.FromImage((Image)PlaybackState2.BufferBitmap);
                    PlaybackState2.BufferGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                }

                int index = r * PlaybackState2.XTiles + c;
                // The marker at the same row-major index as the frame gives the tile's position.
                // This position is also the value the next tile's limit check tests.
                position = markers[index].Position;
                stamp = position;

                Bitmap frame;
                // A position of -1 selects the placeholder, but only when one was supplied.
                // Otherwise the real frame is used.
                if (position != -1d || placeholder == null) {
                    // Drawing works on a clone, so the caller's frames stay intact. The clone is
                    // disposed once the tile is drawn.
                    frame = (Bitmap)frames[index].Clone();
                } else {
                    frame = (Bitmap)placeholder.Clone();
                }

                ResetTileState();
                // Each cell sits after col tiles and col + 1 gaps, shifted by half of ThreadCount.
                // For example, column 1 with 160-wide tiles, GapWidth 5 and ThreadCount 10 starts
                // at x = 160 + 10 + 5 = 175.
                Rectangle cell = new Rectangle(col * tileWidth + PlaybackState2.GapWidth * (col + 1) + PlaybackState2.ThreadCount / 2, top + row * tileHeight + PlaybackState2.GapHeight * (row + 1) + PlaybackState2.ThreadCount / 2, tileWidth, tileHeight);
                ClipTile(cell);

                DrawTile(ref frame, cell, stamp, markers[index].IsActive);

                frame.Dispose();
                GC.Collect();
                if (PlaybackState2.BufferBitmap != null) {
                    PlaybackState2.BufferBitmap.Dispose();
                }
            }
        }

        return FinishSheet(title, headerHeight, sheetWidth, sheetHeight, frameWidth, frameHeight, limit, top);
    }

    /// <summary>
    /// Draws one frame into its cell of the sheet, with the cell's effects and its time stamp.
    /// </summary>
    internal static void DrawTile(ref Bitmap frame, Rectangle cell, double stamp, bool active) {
        if (PlaybackState2.DropShadow) {
            DrawBevelBox(cell);
        }

        if (PlaybackState2.GrayScale) {
            // The adjusted copy is drawn instead of the frame and is disposed right away, so the
            // passed frame is left unchanged.
            Bitmap adjusted = CloneBitmap(frame, 0f, 1f);
            DrawClippedFrame(ref PlaybackState2.ThumbnailGraphics, ref adjusted, cell, true);
            adjusted.Dispose();
        } else {
            DrawClippedFrame(ref PlaybackState2.ThumbnailGraphics, ref frame, cell, true);
        }

        if (PlaybackState2.StrokeInside) {
            DrawBorder(ref PlaybackState2.ThumbnailGraphics, cell);
        }

        if (PlaybackState2.TimeStamp) {
            // The -1 placeholder stamp is shown as zero. An overlay is drawn only for active
            // markers.
            if (stamp == -1d) {
                stamp = 0d;
            }
            if (active) {
                DrawTextOverlay(ref PlaybackState2.ThumbnailGraphics, cell, stamp);
            }
        } else {
            // With time stamps off, the cell and its raw stamp, which may still be -1, are
            // recorded in PlaylistEntries instead of drawn.
            PlaybackState2.PlaylistEntries.Add(new CaptureRegion(cell, stamp));
        }
    }

    /// <summary>
    /// Ends a sheet: watermark, title lines and border are drawn, and a copy of the sheet is
    /// returned.
    /// </summary>
    internal static Bitmap FinishSheet(string title, int headerHeight, int sheetWidth, int sheetHeight, int frameWidth, int frameHeight, double limit, int top) {
        if (PlaybackState2.WaterMark) {
            DrawAdjustedImage(ref PlaybackState2.ThumbnailGraphics, sheetWidth, sheetHeight);
        }

        if (title == null) {
            // With no title, the field layout gets a width-and-height text built from the first
            // frame's size.
            LayoutFields(headerHeight, sheetWidth, sheetHeight, string.Concat((object)frameWidth, (object)Module1.gj<string>(3816897525u), (object)frameHeight), limit);
        } else {
            DrawTextLine(title, headerHeight, sheetWidth, sheetHeight, string.Concat((object)frameWidth, (object)Module1.gm<string>(3584165180u), (object)frameHeight), limit);
        }

        if (PlaybackState2.StrokeOutside) {
            // The rectangle is one pixel smaller in each direction so its right and bottom edges
            // fall inside the bitmap.
            DrawInsetRectangle(new Rectangle(0, 0, sheetWidth - 1, sheetHeight - 1), top);
        }

        // The copy is taken before ReleaseRenderers, so the returned bitmap stays usable after the
        // shared sheet objects are released.
        Bitmap result = (Bitmap)PlaybackState2.ThumbnailBitmap.Clone();
        ReleaseRenderers();
        return result;
    }
}
