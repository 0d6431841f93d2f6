/*
 * An RGB colour held as ints, scaled to 0..255 when loaded and clamped when turned into a console
 * colour.
 */
using System;

namespace chess.texture {
  class TexColor {
    public int r;
    public int g;
    public int b;

    /// <summary>
    /// Scales each channel from 0..max to 0..255.
    /// </summary>
    public void setColorWithMax(int r, int g, int b, int max) {
      // This is integer maths: 3 out of a max of 15 gives 3*255/15 = 51, and a max of 0 throws
      // DivideByZeroException.
      this.r = r * 255 / max;
      this.g = g * 255 / max;
      this.b = b * 255 / max;
    }

    public System.Drawing.Color getSysColor() {
      // Clamping matters after operator*: 200 scaled by 1.5 gives 300, which is drawn as 255.
      return System.Drawing.Color.FromArgb(
        Math.Clamp(r, 0, 255),
        Math.Clamp(g, 0, 255),
        Math.Clamp(b, 0, 255)
      );
    }

    public static TexColor operator*(TexColor vec1, float scalar) {
      TexColor te = new TexColor();
      te.r = (int)(vec1.r * scalar);
      te.g = (int)(vec1.g * scalar);
      te.b = (int)(vec1.b * scalar);
      return te;
    }

    public static bool operator==(TexColor col1, TexColor col2) {
      return (col1.r == col2.r && col1.g == col2.g && col1.b == col2.b);
    }

    public static bool operator!=(TexColor col1, TexColor col2) {
      return !(col1 == col2);
    }
  }
}
