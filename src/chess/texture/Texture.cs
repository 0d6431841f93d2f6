namespace chess.texture {
  class Texture {
    public int width;
    public int height;

    /// <summary>
    /// The coordinates are scaled by 5 before the lookup. Only the resulting index 2043 yields
    /// white and every other pixel is grey.
    /// </summary>
    public TexColor getPixel(int x, int y) {

      x *= 5;
      y *= 5;
      switch (x+y*width)
      {
        case 2043:
          TexColor col = new TexColor();
          col.r = 255;
          col.g = 255;
          col.b = 255;
          return col;
        default:
          TexColor col2 = new TexColor();
          col2.r = 100;
          col2.g = 100;
          col2.b = 100;
          return col2;
      }
    }
    public void setPixel(int x, int y, TexColor pixel) {}        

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
