/*
 * Tests that a plain PPM file loads its size and has its channels scaled from the file's maxval to
 * 0–255, and that the engine's console buffers write drawn texture blocks once and clip them at
 * the window's edge. The console tests send Console.Out to a StringWriter and restore it
 * afterwards, so other output is not mixed into the captured text.
 */
using System;
using System.IO;
using System.Linq;
using chess;
using chess.engine;
using chess.texture;
using Xunit;

public class DrawingTests {
  [Fact]
  public void PlainPPMLoadsItsSizeAndScalesByItsMaxval() {
    string file = Path.GetTempFileName();
    // Numbers after a '#' are comments and are skipped. Maxval is 15, so each channel becomes
    // value * 255 / 15: 15 gives 255 and 5 gives 85.
    File.WriteAllText(file, "P3\n# a comment 9 9\n2 1 15 # maxval\n15 0 5\n0 15 15\n");
    Texture tex = TextureLoaders.loadFromPlainPPM(file);
    File.Delete(file);

    Assert.Equal(2, tex.width);
    Assert.Equal(1, tex.height);
    Assert.Equal(new[] { 255, 0, 85 }, new[] { tex.getPixel(0, 0).r, tex.getPixel(0, 0).g, tex.getPixel(0, 0).b });
    Assert.Equal(new[] { 0, 255, 255 }, new[] { tex.getPixel(1, 0).r, tex.getPixel(1, 0).g, tex.getPixel(1, 0).b });
  }

  [Fact]
  public void SwapBuffersWritesTheDrawnBlocksOnceAndClipsAtTheWindow() {
    Engine engine = Chess.Setup();
    Texture selector = PieceTextureHandler.pieceTextures[pieces.SELECTOR];
    StringWriter console = new StringWriter();
    TextWriter stdout = Console.Out;
    Console.SetOut(console);
    // The selector shows as a 4-by-2 block at (4,2). At (30,15) only 2 columns and 1 row fit
    // inside the 32-by-16 window, so the rest is clipped.
    engine.DrawTexture(selector, 4, 2);
    engine.DrawTexture(selector, 30, 15);
    engine.SwapBuffers();
    string first = console.ToString();
    console.GetStringBuilder().Clear();
    // After a swap the buffer starts blank again, so a second swap with nothing drawn writes only
    // spaces.
    engine.SwapBuffers();
    Console.SetOut(stdout);

    // One cell is an ANSI 24-bit colour escape for yellow, a full block character and a reset.
    string block = "\u001b[38;2;255;255;0m\u2588\u001b[0m";
    string blank = new string(' ', 32);
    // Rows are joined with no newline, 32 cells each: rows 0–1 are blank, rows 2–3 hold the block,
    // rows 4–14 are blank and row 15 holds the clipped block.
    string drawn = "    " + block + block + block + block + new string(' ', 24);
    string expected = blank + blank + drawn + drawn;
    for (int y = 4; y < 15; y++) {
      expected += blank;
    }
    expected += new string(' ', 30) + block + block;
    Assert.Equal(expected, first);
    Assert.Equal(new string(' ', 32 * 16), console.ToString());
  }

  [Fact]
  public void DrawScreenWritesOneRowOfSpacesForEachLineOfTheConsole() {
    Engine engine = Chess.Setup();
    StringWriter console = new StringWriter();
    TextWriter stdout = Console.Out;
    Console.SetOut(console);
    engine.DrawScreen();
    Console.SetOut(stdout);

    // DrawScreen follows the live console size and ends each row with a newline, unlike
    // SwapBuffers.
    string row = new string(' ', Console.WindowWidth) + Environment.NewLine;
    Assert.Equal(string.Concat(Enumerable.Repeat(row, Console.WindowHeight)), console.ToString());
  }
}
