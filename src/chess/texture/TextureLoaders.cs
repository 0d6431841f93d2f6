using System;
using System.Collections.Generic;
using System.IO;

namespace chess.texture {
  class TextureLoaders {

  /// <summary>
  /// Reads a plain PPM (P3) file: "P3", width, height, maxval, then an R G B triple for each pixel,
  /// row by row from the top-left. '#' starts a comment that runs to the end of its line.
  /// </summary>
  public static Texture loadFromPlainPPM(string location) {
    List<string> tokens = new List<string>();
    foreach (string line in File.ReadAllLines(location)) {
      int comment = line.IndexOf('#');
      string text = comment < 0 ? line : line.Substring(0, comment);
      tokens.AddRange(text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
    }
    Texture rtVal = new Texture();
  
    rtVal.width = int.Parse(tokens[1]);
    rtVal.height = int.Parse(tokens[2]);
    int max = int.Parse(tokens[3]);
    int next = 4;
    for (int y = 0; y < rtVal.height; y++) {
      for (int x = 0; x < rtVal.width; x++) {
        TexColor col = new TexColor();
        col.setColorWithMax(int.Parse(tokens[next]), int.Parse(tokens[next + 1]),
          int.Parse(tokens[next + 2]), max);
        rtVal.setPixel(x, y, col);
        next += 3;
      }
    }
    return rtVal;
  }
  }
}
