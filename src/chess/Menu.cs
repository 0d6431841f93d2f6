/*
 * Clears the screen and waits for a key: select starts a new game, cancel quits, and any other key
 * redraws and waits again.
 */
using System;
using chess.engine;
using chess.Options;

namespace chess {
  // Menu class for handling menu's (shocker)
  class Menu { 
    
    public void showMenu(ref Engine engine) {
      bool exit = false;
      int option = 0;
      while(!exit) {
        // draw menu
        engine.DrawScreen();
        engine.SwapBuffers();

        // get input
        ConsoleKey val = Console.ReadKey(true).Key;
        option = HandleInput(OptionsHandler.GetInput(val));
        if (option == 0) {
          // pressed play
          Game g = new Game();
          g.StartGame(ref engine);
          // A finished or cancelled game comes back here, and the loop starts over.
          continue;
        } else if (option == 1) {
          exit = true;
        }
      }
    }

    /// <summary>
    /// Select gives 0 and cancel gives 1, which showMenu acts on; every other action gives -1.
    /// </summary>
    public int HandleInput(Controls.actions input) {
      if (input == Controls.actions.SELECT) {
        return 0;
      }
      if (input == Controls.actions.CANCEL) {
        return 1;
      }
      return -1;
    }
  }
}
