namespace chess.texture {
  class Texture {
    public int width;
    public int height;
    // row by row from the top-left, made when the first pixel is set
    private TexColor[] pixels;

    /// <summary>
    /// Returns the pixel that setPixel stored at (x, y).
    /// </summary>
    public TexColor getPixel(int x, int y) {
      return pixels[x + y * width];
    }
    public void setPixel(int x, int y, TexColor pixel) {
      if (pixels == null) {
        pixels = new TexColor[width * height];
      }
      pixels[x + y * width] = pixel;
    }

    public void draw() {
      draw(0, 0);
    }
    /// <summary>
    /// Does nothing, so textures are drawn only through Engine.DrawTexture.
    /// </summary>
    public void draw(int xP, int yP) {
      
    }
  }
}
