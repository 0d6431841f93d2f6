/*
 * Builds the engine and fills the static key layout and texture table, then passes control to the
 * menu loop, which runs until the player quits.
 */
using System;
using System.Collections.Generic;
using chess.engine;
using chess.Options;
using chess.texture;

namespace chess {
  class Chess {

    public static void Main() {
      Engine engine = Setup();
      Menu menu = new Menu();

      menu.showMenu(ref engine);
      
    }

    /// <summary>
    /// Builds the engine, the key layout and the piece textures that the game draws and reads with.
    /// </summary>
    public static Engine Setup() {
      // 8 cells of 4 by 2 characters
      GameParams gameParams = new GameParams();
      gameParams.winWidth = 32;
      gameParams.winHeight = 16;
      Engine engine = new Engine(gameParams);

      Controls layout = new Controls();
      layout.up = ConsoleKey.UpArrow;
      layout.down = ConsoleKey.DownArrow;
      layout.left = ConsoleKey.LeftArrow;
      layout.right = ConsoleKey.RightArrow;
      layout.enter = ConsoleKey.Enter;
      layout.cancel = ConsoleKey.Escape;
      // This has to be set before any key is read, since OptionsHandler.GetInput reads it.
      OptionsHandler.layout = layout;

      PieceTextureHandler.pieceTextures = new Dictionary<pieces, Texture>();
      // Every pieces value loads a file named after it under the app folder, for example
      // textures/SELECTOR.ppm, so a missing file makes ReadAllLines throw and start-up stops.
      foreach (pieces value in Enum.GetValues<pieces>()) {
        PieceTextureHandler.pieceTextures[value] =
          TextureLoaders.loadFromPlainPPM(AppContext.BaseDirectory + "textures/" + value + ".ppm");
      }
      return engine;
    }
  }
}
