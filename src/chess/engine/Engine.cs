using System;
using chess.texture;
namespace chess.engine {
  class Engine {
    private GameParams gameParams;

    public Engine(GameParams gameParams) {
      this.gameParams = gameParams;
    }

    /// <summary>
    /// The window size in characters, from the GameParams; Board's cell size is an eighth of it.
    /// </summary>
    public int GetWinWidth() {return gameParams.winWidth;}
    public int GetWinHeight() {return gameParams.winHeight;}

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
