using System;
using chess.texture;
namespace chess.engine {
  class Engine {
    /// <summary>
    /// The window size is reported as 0, so Board's cell size is 0 and every texture lands at the
    /// origin.
    /// </summary>
    public int GetWinWidth() {return 0;}
    public int GetWinHeight() {return 0;}

    public void DrawPixel(TexColor col, int x, int y) {}
    public void DrawTexture(Texture tex, int xP, int yP) {
      // The texture is walked column by column, and each pixel sits at its offset from (xP, yP).
      Console.SetCursorPosition(xP, yP);

      for (int x = 0; x < tex.width; x++) {
        for (int y = 0; y < tex.height; y++) {
          DrawPixel(tex.getPixel(x, y), xP + x, yP + y);
        }
      }
    }
    public void DrawTexture(Texture tex, int xP, int yP, TexColor alpha) {} 
    
    public void DrawBorder() {}

    public void SwapBuffers() {}

    /// <summary>
    /// Fills the console with spaces, then returns the cursor home so drawing starts at the top
    /// left.
    /// </summary>
    public void DrawScreen() {
      for (int x = 0; x < Console.WindowWidth; x++) {
        for (int y = 0; y < Console.WindowHeight; y++) {
          Console.Write(" ");
        }
        Console.WriteLine();
      }
      Console.SetCursorPosition(0, 0);
    }
  }
}
