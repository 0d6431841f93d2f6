using chess.engine;

namespace chess {
  class Chess {

    /// <summary>
    /// Builds the engine, then hands control to the menu loop until the player quits.
    /// </summary>
    public static void Main() {
      Engine engine = new Engine(new GameParams());
      Menu menu = new Menu();

      menu.showMenu(ref engine);
      
    }
  }
}
