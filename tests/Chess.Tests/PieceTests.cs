/*
 * Tests the move lists that getPossiblePos returns for pieces on a starting board. Lists are
 * compared as sorted square strings, so order, null entries and off-board squares don't matter.
 */
using System.Collections.Generic;
using Xunit;

public class PieceTests {
  // the on-board squares of a move list, sorted
  private static List<string> squares(params Point[][] lists) {
    List<string> rtVal = new List<string>();
    foreach (Point[] list in lists) {
      foreach (Point p in list) {
        // Null and off-board points are dropped.
        if (p is not null && p.x >= 0 && p.x < 8 && p.y >= 0 && p.y < 8) {
          rtVal.Add("(" + p.x + "," + p.y + ")");
        }
      }
    }
    rtVal.Sort();
    return rtVal;
  }

  [Fact]
  public void PawnsStepTowardTheOtherSide() {
    Board board = new Board();
    Point[] white = board.getPiece(4, 6).getPossiblePos(board, 4, 6);
    Point[] black = board.getPiece(4, 1).getPossiblePos(board, 4, 1);
    // Only the entries shown are checked. White's pawn at (4,6) has (4,5) at index 0 and the
    // two-square step (4,4) at index 2.
    Assert.Equal(new Point(4, 5), white[0]);
    Assert.Equal(new Point(4, 4), white[2]);
    Assert.Equal(new Point(4, 2), black[0]);
    Assert.Equal(new Point(4, 3), black[1]);
    Assert.Equal(new Point(4, 3), black[2]);
  }

  [Fact]
  public void RookRaysEndOnTheFirstPieceTheyMeet() {
    Board board = new Board();
    Rook rook = new Rook();
    // The rook at (3,3) reaches all of row 3. Up the column it stops on black's pawn at (3,1), and
    // down it stops on white's pawn at (3,6). The square of the first piece met is part of each
    // ray.
    board.setPiece(rook, 3, 3);
    Assert.Equal(
      squares(new[] { new Point(0, 3), new Point(1, 3), new Point(2, 3), new Point(4, 3),
        new Point(5, 3), new Point(6, 3), new Point(7, 3), new Point(3, 2), new Point(3, 1),
        new Point(3, 4), new Point(3, 5), new Point(3, 6) }),
      squares(rook.getPossiblePos(board, 3, 3)));
  }

  [Fact]
  public void BishopRaysEndOnTheFirstPieceTheyMeet() {
    Board board = new Board();
    Bishop bishop = new Bishop();
    board.setPiece(bishop, 3, 3);
    // The diagonals from (3,3) end on the pawns at (5,1), (1,1), (0,6) and (6,6).
    Assert.Equal(
      squares(new[] { new Point(4, 2), new Point(5, 1), new Point(2, 2), new Point(1, 1),
        new Point(2, 4), new Point(1, 5), new Point(0, 6), new Point(4, 4), new Point(5, 5),
        new Point(6, 6) }),
      squares(bishop.getPossiblePos(board, 3, 3)));
  }

  [Fact]
  public void QueenMovesAsARookAndABishopTogether() {
    Board board = new Board();
    Queen queen = new Queen();
    board.setPiece(queen, 3, 3);
    List<string> moves = squares(queen.getPossiblePos(board, 3, 3));
    Assert.Equal(
      squares(new Rook().getPossiblePos(board, 3, 3), new Bishop().getPossiblePos(board, 3, 3)),
      moves);
    Assert.Contains("(7,3)", moves);
    Assert.Contains("(5,5)", moves);
  }
}
