namespace chess.texture {
  class TextureLoaders {

  /// <summary>
  /// The location argument is ignored, and every result is 16x16.
  /// </summary>
  public static Texture loadFromPlainPPM(string location) {
    Texture rtVal = new Texture();
  
    rtVal.width = 16;
    rtVal.height = 16;
    return rtVal;
  }
  }
}
