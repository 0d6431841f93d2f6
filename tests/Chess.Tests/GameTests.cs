/*
 * Tests drive a Board through the same turns Game's loop takes: draw the board, map a key to an
 * action through OptionsHandler, then hand that action to HandleInput. Chess.Setup fills the
 * static window, key bindings and piece textures first. The tests cover the starting position,
 * cursor clamping, the rules for selecting and moving, win detection, the menu's return codes and
 * which binding wins when one key has several.
 */
using System;
using chess;
using chess.engine;
using chess.Options;
using chess.texture;
using Xunit;

// the game keeps its layout and textures in static fields, and the drawing tests take Console.Out
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
  /// <summary>
  /// xUnit makes a new instance for each test, so Setup runs before every test.
  /// </summary>
  private Engine engine = Chess.Setup();

  // a match as Game.StartGame begins it
  private Board newMatch() {
    Board board = new Board();
    // The Board constructor only places pieces, so the turn, cursor and selection are set here by
    // hand.
    board.curTurn = Piece.Side.WHITE;
    board.curPos = new Point(4, 4);
    board.selPos = null;
    return board;
  }

  // turns of Game's loop: draw the board, then hand it the key
  private void press(Board board, params ConsoleKey[] keys) {
    foreach (ConsoleKey key in keys) {
      // Each key is preceded by a draw, as in Game's loop.
      board.DrawBoard(ref engine);
      board.HandleInput(OptionsHandler.GetInput(key));
    }
  }

  [Fact]
  public void SetupBuildsTheWindowTheKeysAndEveryTexture() {
    Assert.Equal(32, engine.GetWinWidth());
    Assert.Equal(16, engine.GetWinHeight());
    Assert.Equal(Controls.actions.UP, OptionsHandler.GetInput(ConsoleKey.UpArrow));
    Assert.Equal(Controls.actions.DOWN, OptionsHandler.GetInput(ConsoleKey.DownArrow));
    Assert.Equal(Controls.actions.LEFT, OptionsHandler.GetInput(ConsoleKey.LeftArrow));
    Assert.Equal(Controls.actions.RIGHT, OptionsHandler.GetInput(ConsoleKey.RightArrow));
    Assert.Equal(Controls.actions.SELECT, OptionsHandler.GetInput(ConsoleKey.Enter));
    Assert.Equal(Controls.actions.CANCEL, OptionsHandler.GetInput(ConsoleKey.Escape));
    // Every value of the pieces enum has a texture.
    Assert.Equal(Enum.GetValues<pieces>().Length, PieceTextureHandler.pieceTextures.Count);
  }

  [Fact]
  public void NewBoardHoldsTheStartingPosition() {
    Board board = new Board();
    Assert.IsType<Rook>(board.getPiece(0, 0));
    Assert.Equal(pieces.BLACK_QUEEN, board.getPiece(3, 0).type);
    Assert.Equal(pieces.BLACK_KING, board.getPiece(4, 0).type);
    Assert.Equal(Piece.Side.BLACK, board.getPiece(4, 0).side);
    Assert.Equal(pieces.BLACK_PAWN, board.getPiece(2, 1).type);
    Assert.Equal(pieces.WHITE_PAWN, board.getPiece(5, 6).type);
    Assert.IsType<Bishop>(board.getPiece(5, 7));
    Assert.Equal(pieces.WHITE_BiSHOP, board.getPiece(5, 7).type);
    Assert.Equal(Piece.Side.WHITE, board.getPiece(6, 7).side);
    for (int x = 0; x < 8; x++) {
      // Row 4 of the starting position is empty.
      Assert.Null(board.getPiece(x, 4));
    }
  }

  [Fact]
  public void ArrowsMoveTheCursorAndStopAtTheEdge() {
    Board board = newMatch();
    // Up lowers y and Right raises x, so (4,4) becomes (5,3).
    press(board, ConsoleKey.UpArrow, ConsoleKey.RightArrow);
    Assert.Equal(new Point(5, 3), board.curPos);
    for (int i = 0; i < 8; i++) {
      // Eight more pairs would reach (13,-5), but the cursor stops at (7,0).
      press(board, ConsoleKey.UpArrow, ConsoleKey.RightArrow);
    }
    Assert.Equal(new Point(7, 0), board.curPos);
    for (int i = 0; i < 8; i++) {
      press(board, ConsoleKey.DownArrow, ConsoleKey.LeftArrow);
    }
    Assert.Equal(new Point(0, 7), board.curPos);
  }

  [Fact]
  public void SelectingAPieceThenAMarkedSquareMovesItAndPassesTheTurn() {
    Board board = newMatch();
    // white's knight from (6,7) to (5,5)
    press(board, ConsoleKey.RightArrow, ConsoleKey.RightArrow, ConsoleKey.DownArrow,
      ConsoleKey.DownArrow, ConsoleKey.DownArrow, ConsoleKey.Enter);
    // Two Rights and three Downs move the cursor from (4,4) to (6,7), where Enter selects white's
    // knight.
    Assert.Equal(new Point(6, 7), board.selPos);
    // Up, Up, Left moves the cursor to (5,5), an L-shaped knight move, and Enter moves the piece
    // there.
    press(board, ConsoleKey.UpArrow, ConsoleKey.UpArrow, ConsoleKey.LeftArrow, ConsoleKey.Enter);
    Assert.Equal(pieces.WHITE_KNIGHT, board.getPiece(5, 5).type);
    Assert.Null(board.getPiece(6, 7));
    Assert.Null(board.selPos);
    Assert.Equal(Piece.Side.BLACK, board.curTurn);
  }

  [Fact]
  public void EmptySquareOpponentsPieceOwnPieceOrSameSquareDropsTheSelection() {
    Board board = newMatch();
    // Enter on the empty (4,4) selects nothing, and Enter again on (4,3) still leaves no
    // selection.
    press(board, ConsoleKey.Enter, ConsoleKey.UpArrow, ConsoleKey.Enter);
    Assert.Null(board.selPos);

    // black's knight on (1,0) to (2,2) on white's turn
    press(board, ConsoleKey.UpArrow, ConsoleKey.UpArrow, ConsoleKey.UpArrow, ConsoleKey.LeftArrow,
      ConsoleKey.LeftArrow, ConsoleKey.LeftArrow, ConsoleKey.Enter);
    // The cursor goes from (1,0) to (2,2), but black's piece can't be moved on white's turn, so
    // nothing moves.
    press(board, ConsoleKey.DownArrow, ConsoleKey.DownArrow, ConsoleKey.RightArrow, ConsoleKey.Enter);
    Assert.Null(board.selPos);
    Assert.Equal(pieces.BLACK_KNIGHT, board.getPiece(1, 0).type);
    Assert.Null(board.getPiece(2, 2));

    // white's pawn on (2,6), Enter twice
    press(board, ConsoleKey.DownArrow, ConsoleKey.DownArrow, ConsoleKey.DownArrow,
      ConsoleKey.DownArrow, ConsoleKey.Enter, ConsoleKey.Enter);
    Assert.Null(board.selPos);
    Assert.Equal(pieces.WHITE_PAWN, board.getPiece(2, 6).type);
    Assert.Equal(Piece.Side.WHITE, board.curTurn);

    // white's knight on (1,7) onto white's pawn on (3,6)
    press(board, ConsoleKey.DownArrow, ConsoleKey.LeftArrow, ConsoleKey.Enter, ConsoleKey.UpArrow,
      ConsoleKey.RightArrow, ConsoleKey.RightArrow, ConsoleKey.Enter);
    Assert.Null(board.selPos);
    Assert.Equal(pieces.WHITE_KNIGHT, board.getPiece(1, 7).type);
    Assert.Equal(pieces.WHITE_PAWN, board.getPiece(3, 6).type);
    Assert.Equal(Piece.Side.WHITE, board.curTurn);
  }

  [Fact]
  public void CheckForWinAnswersNoneOrTheSideThatTookTheKing() {
    Board board = new Board();
    Assert.Equal(Piece.Side.NONE, board.checkForWin());
    // movePiece moves pieces directly and checks neither turn nor rules. White's king is put on
    // (4,3), and then black's queen from (3,0) takes it.
    board.movePiece(new Point(4, 7), new Point(4, 3));
    Assert.Equal(Piece.Side.NONE, board.checkForWin());
    board.movePiece(new Point(3, 0), new Point(4, 3));
    Assert.Equal(Piece.Side.BLACK, board.checkForWin());

    board = new Board();
    // White's rook is put straight onto black's king at (4,0).
    board.movePiece(new Point(0, 7), new Point(4, 0));
    Assert.Equal(Piece.Side.WHITE, board.checkForWin());
  }

  [Fact]
  public void MenuPlaysOnSelectQuitsOnCancelAndIgnoresTheRest() {
    Menu menu = new Menu();
    // HandleInput answers 0 for SELECT, 1 for CANCEL and -1 for any other action.
    Assert.Equal(0, menu.HandleInput(Controls.actions.SELECT));
    Assert.Equal(1, menu.HandleInput(Controls.actions.CANCEL));
    Assert.Equal(-1, menu.HandleInput(Controls.actions.UP));
    Assert.Equal(-1, menu.HandleInput(Controls.actions.NONE));
  }

  [Fact]
  public void ControlsGiveTheFirstBindingOfAKey() {
    // When two actions share a key, getKey answers the first one. With A bound to both up and down
    // it gives UP, and with Enter bound to both select and cancel it gives SELECT. A key with no
    // binding gives NONE.
    Controls controls = new Controls();
    controls.up = ConsoleKey.A;
    controls.down = ConsoleKey.A;
    controls.enter = ConsoleKey.Enter;
    controls.cancel = ConsoleKey.Enter;
    Assert.Equal(Controls.actions.UP, controls.getKey(ConsoleKey.A));
    Assert.Equal(Controls.actions.SELECT, controls.getKey(ConsoleKey.Enter));
    Assert.Equal(Controls.actions.NONE, controls.getKey(ConsoleKey.B));
  }
}
