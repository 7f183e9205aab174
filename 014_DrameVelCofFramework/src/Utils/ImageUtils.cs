/*
 * Scales an image to a given size by drawing it onto a new bitmap with nearest-neighbour sampling
 * and no smoothing. The caller owns the returned bitmap and must dispose it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DrameVel.Cof.Framework.Utils {
  public static class ImageUtils {
    public static Image ResizeImage(Image iImage, Size iNewSize) {
      var vResizedImage = new Bitmap(iNewSize.Width, iNewSize.Height);
      using (Graphics vReizedGraphics = Graphics.FromImage(vResizedImage)) {
        vReizedGraphics.SmoothingMode = SmoothingMode.None;
        vReizedGraphics.InterpolationMode = InterpolationMode.NearestNeighbor;
        // The half-pixel offset makes nearest-neighbour sampling use pixel centres, which avoids a
        // half-pixel shift at the edges.
        vReizedGraphics.PixelOffsetMode = PixelOffsetMode.Half;

        vReizedGraphics.DrawImage(iImage, new Rectangle(0, 0, iNewSize.Width, iNewSize.Height));
      }

      return vResizedImage;
    }
  }
}
