/*
 * Runs one game: each pass draws the cursor and selection, shows the frame, reads one key and
 * hands it to the board, until a king is gone.
 */
using System;
using chess.engine;
using chess.Options;

namespace chess {
  class Game {
    public void StartGame(ref Engine engine) {
      Board board = new Board();
      board.curTurn = Piece.Side.WHITE;
      board.curPos = new Point(4, 4);
      board.selPos = null;

      engine.DrawScreen();

      bool end = false;
      while (!end) {
        // output
        board.DrawBoard(ref engine);
        engine.SwapBuffers();
        // Input

        Controls.actions input = chess.Options.Controls.actions.NONE;
        input = OptionsHandler.GetInput(Console.ReadKey(true).Key);
        // Cancel leaves the game at once and never reaches the board.
        if (input == chess.Options.Controls.actions.CANCEL) {
          return;
        }

        board.HandleInput(input);
        if (board.checkForWin() != Piece.Side.NONE) {
          end = true; 
        }
      }

        // After a win this waits for one more key before going back to the menu.
        Console.ReadKey(true);
    }
  }
}
