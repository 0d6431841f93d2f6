using System;
using chess.texture;
namespace chess.engine {
  class Engine {
    private GameParams gameParams;
    // what is drawn until the next SwapBuffers, null where nothing is
    private TexColor[,] backBuffer;

    public Engine(GameParams gameParams) {
      this.gameParams = gameParams;
      backBuffer = new TexColor[gameParams.winWidth, gameParams.winHeight];
    }

    /// <summary>
    /// The window size in characters, from the GameParams; Board's cell size is an eighth of it.
    /// </summary>
    public int GetWinWidth() {return gameParams.winWidth;}
    public int GetWinHeight() {return gameParams.winHeight;}

    public void DrawPixel(TexColor col, int x, int y) {
      if (x >= 0 && x < GetWinWidth() && y >= 0 && y < GetWinHeight()) {
        backBuffer[x, y] = col;
      }
    }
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

    /// <summary>
    /// Writes the back buffer to the console, a set pixel as a block in its colour and an unset one
    /// as a space, then empties it.
    /// </summary>
    public void SwapBuffers() {
      for (int y = 0; y < GetWinHeight(); y++) {
        Console.SetCursorPosition(0, y);
        for (int x = 0; x < GetWinWidth(); x++) {
          if (backBuffer[x, y] is null) {
            Console.Write(" ");
          } else {
            System.Drawing.Color col = backBuffer[x, y].getSysColor();
            Console.Write("\u001b[38;2;" + col.R + ";" + col.G + ";" + col.B + "m\u2588\u001b[0m");
          }
          backBuffer[x, y] = null;
        }
      }
    }

    /// <summary>
    /// Fills the console with spaces, then returns the cursor home so drawing starts at the top
    /// left.
    /// </summary>
    public void DrawScreen() {
      for (int y = 0; y < Console.WindowHeight; y++) {
        for (int x = 0; x < Console.WindowWidth; x++) {
          Console.Write(" ");
        }
        Console.WriteLine();
      }
      Console.SetCursorPosition(0, 0);
    }
  }
}
