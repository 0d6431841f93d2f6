using System;
using chess.texture;

partial class Board {
  public Point curPos;
  public Point selPos;
  public Piece.Side curTurn;
  private chess.engine.Engine engine;

  /// <summary>
  /// Stores the engine so later marker drawing and getWidth/getHeight can use it, so this must run
  /// before HandleSelect can draw markers.
  /// </summary>
  public void DrawBoard(ref chess.engine.Engine engine) {
    this.engine = engine;
    int width = getWidth();
    int height = getHeight();
    engine.DrawTexture(PieceTextureHandler.pieceTextures[pieces.SELECTOR], curPos.x * width, curPos.y * height);
    if (selPos != null) {
      engine.DrawTexture(PieceTextureHandler.pieceTextures[pieces.SELECTED], selPos.x * width, selPos.y * height);
    }
  }
  public void HandleInput(chess.Options.Controls.actions input) {
    if (input == chess.Options.Controls.actions.NONE) {
      return;
    }
    // A fresh Point is built so an out-of-range step leaves curPos untouched.
    Point newPos = new Point(curPos.x, curPos.y);
    if (input == chess.Options.Controls.actions.UP) {
      newPos.y--;
    }
    if (input == chess.Options.Controls.actions.DOWN) {
      newPos.y++;
    }
    if (input == chess.Options.Controls.actions.LEFT) { 
      newPos.x--;
    }
    if (input == chess.Options.Controls.actions.RIGHT) {
      newPos.x++;
    }   
    // Check if new pos is valid
    if (newPos.x >= 0 && newPos.x < 8 && newPos.y >= 0 && newPos.y < 8) {
      // if it is valid move there
      curPos = newPos;
    }
    // SELECT and CANCEL match none of the direction branches, so newPos equals curPos and the
    // cursor stays put.
    if (input == chess.Options.Controls.actions.SELECT) {
      HandleSelect();
    }
    if (input == chess.Options.Controls.actions.CANCEL) {
      selPos = null;
    }
  }

  /// <summary>
  /// Returns the side whose opponent's king is no longer on the board, or NONE.
  /// </summary>
  public Piece.Side checkForWin() {
    Console.WriteLine(getPiece(4, 0)?.type);
    if (!Array.Exists(board, p => p?.type == pieces.WHITE_KING)) {
      return Piece.Side.BLACK;
    }
    if (!Array.Exists(board, p => p?.type == pieces.BLACK_KING)) {
      return Piece.Side.WHITE;
    } 
    return Piece.Side.NONE; 
  }

  /// <summary>
  /// The first press records the cursor square and shows its moves. The next press moves the piece
  /// there if that square is in its move list and holds no piece of its side, and it always clears
  /// the selection.
  /// </summary>
  public void HandleSelect() {
    // no selpos, so first time they select
    if (selPos == null) {
      selPos = new Point(curPos.x, curPos.y);
      Piece p = getPiece(selPos.x, selPos.y);
      if (p != null) {
        DrawMovMarker(p.getPossiblePos(this, selPos.x, selPos.y));
      }
    } else {
      // second (or more time they select)
      Piece p = getPiece(selPos.x, selPos.y);

      // Selecting an empty square, an opponent's piece, or the same square again drops the
      // selection without a move, and so does a target holding a piece of the side to move.
      if (p == null || p.side != curTurn || curPos == selPos ||
          getPiece(curPos.x, curPos.y)?.side == curTurn) {
        selPos = null;
        return;
      }
      Point[] possPos = p.getPossiblePos(this, selPos.x, selPos.y);
      for (int i = 0; i < possPos.Length; i++) {
        if (possPos[i] == null) {
          continue;
        }
        // At most one move is made, so the break stops a duplicate target from flipping the turn
        // twice.
        if (possPos[i].x == curPos.x && possPos[i].y == curPos.y) {
          // possible move, move piece.
          movePiece(selPos, curPos);
          // change turns
          if (curTurn == Piece.Side.WHITE) {
            curTurn = Piece.Side.BLACK;
          } else {
            curTurn = Piece.Side.WHITE;
          }
          break;
        }
      }
      selPos = null;
      ClearMovMarker();
    }
  }

  /// <summary>
  /// Null entries and off-board points are skipped, because move lists are padded with nulls and
  /// may hold squares outside 0..7.
  /// </summary>
  public void DrawMovMarker(Point[] points) {
    for (int i = 0; i < points.Length; i++) {
      if (points[i] == null) {
        continue;
      }
      if (points[i].x < 0 || points[i].x > 7 || points[i].y < 0 || points[i].y > 7) {
        continue;
      }
      engine.DrawTexture(
        PieceTextureHandler.pieceTextures[pieces.MOVE_MARKER],
        points[i].x * getWidth(), points[i].y * getHeight());
    }
  }


  public void ClearMovMarker() {
  }

  /// <summary>
  /// Squares are stored row-major: (x, y) maps to x + y*8, so (3, 2) is index 19. x and y must be
  /// 0..7.
  /// </summary>
  public Piece getPiece(int x, int y) {
    return board[x+y*8];
  }
  public void setPiece(Piece p, int x, int y) {
    board[x + y * 8] = p;
  }

  /// <summary>
  /// The end square is overwritten first, so any piece there is removed. Then start is emptied.
  /// </summary>
  public void movePiece(Point start, Point end) {
    setPiece(getPiece(start.x, start.y), end.x, end.y);
    setPiece(null, start.x, start.y);
  }

  public int getWidth() {
    return engine.GetWinWidth()/8;
  }
  public int getHeight() {
    return engine.GetWinHeight()/8;
  }
}
