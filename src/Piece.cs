using chess.texture;
/// <summary>
/// Base for all pieces. getPossiblePos returns a fixed-size array that may hold nulls and off-board
/// points, and callers filter them.
/// </summary>
abstract class Piece {
  public Side side = Side.WHITE; // 0 is whie, 1 is black
  public char name;  // char to represent it on the board.
  public chess.texture.pieces type;

  public abstract Point[] getPossiblePos(Board b, int xP, int yP);
  
  // 1 if the piece is blocking
  // 2 if there is a piece
  // 0 otherwise  
  protected int movAllow(Board b, Point movTo) {
    // Returns 1 if the square is off the board, 0 if it is empty, and 2 if a piece stands there.
    if (movTo.x < 0 || movTo.x > 7 || movTo.y < 0 || movTo.y > 7) {
      // out of bounds  
      return 1;
    }
    else if (b.getPiece(movTo.x, movTo.y) == null) {
      // this is fine, continue
      return 0;
    }
    else {
      // a peace is in the way  
      return 2; 
    }
  }
  public enum Side {
    WHITE,
    BLACK,
    NONE
  }
}
class Bishop : Piece {
  /// <summary>
  /// Each diagonal fills one half of a 14-slot array: up-right and up-left use slots 0..6,
  /// down-left and down-right use slots 7..13. The two arrays are joined into 28 slots.
  /// </summary>
  public override Point[] getPossiblePos(Board b, int xP, int yP) {
    // one array for each diagonal, the rising (up-right, down-left) and the falling one
    Point[] risingMov = new Point[14];
    Point[] fallingMov = new Point[14];
    // move RIGHT and UP
    int allowDir = 0;
    int counter = 0;
    for (int i = 1; i < 8; i++) {
      // A point is recorded only while every earlier square on the ray was empty. The first
      // occupied square is recorded too, because the check runs before allowDir is updated.
      if (allowDir == 0) {
        risingMov[counter] = new Point(xP+i, yP-i);
      }
      if (allowDir < 2) {
        allowDir = movAllow(b, new Point(xP + i, yP - i));
      }
      // The ray stops at the board edge, so at most 7 steps are ever taken.
      if ((movAllow(b, new Point(xP + i, yP - i)) == 1)) {
        break;
      }
      counter += 1;
    }
    // move LEFT and UP
    allowDir = 0;
    counter = 0; 
    for (int i = 1; i < 8; i++) {
      if (allowDir == 0) {
        fallingMov[counter] = new Point(xP - i, yP - i);
      } 
      if (allowDir < 2) {
        allowDir = movAllow(b, new Point(xP - i, yP - i));
      }
      if (movAllow(b, new Point(xP - i, yP - i)) == 1) {
        break;
      }
      counter += 1;
    }
    // move LEFT and DOWN
    allowDir = 0;
    counter = 7;
    for (int i = 1; i < 8; i++) {
       if (allowDir == 0) {
        risingMov[counter] = new Point(xP-i, yP + i);
       }
       if (allowDir < 2) {
        allowDir = movAllow(b, new Point(xP - i, yP + i));
       }
      if (movAllow(b, new Point(xP - i, yP + i)) == 1) {
        break;
      }
      counter += 1;
    }
    // move right and down
    allowDir = 0;
    counter = 7;
    for (int i = 1; i < 8; i++) {
       if (allowDir == 0) {
         fallingMov[counter] = new Point(xP + i, yP + i);
       }
       if (allowDir < 2) {
        allowDir = movAllow(b, new Point(xP + i, yP + i));
      }
      if (movAllow(b, new Point(xP + i, yP + i)) == 1) {
        break;
      }
      counter += 1;
    }
 
    Point[] rtVal = new Point[risingMov.Length + fallingMov.Length];
    for (int i = 0; i < risingMov.Length + fallingMov.Length; i++) {
      if (i < risingMov.Length) {
        rtVal[i] = risingMov[i];
      } else {
        rtVal[i] = fallingMov[i-risingMov.Length];
      }
    }
    return rtVal;
  }
}

class King : Piece {
  public override Point[] getPossiblePos(Board b, int xP, int yP) {
    // All eight neighbours are listed without bounds or occupancy checks, so off-board squares are
    // left for callers to drop.
    Point[] points = new Point[8];
    points[0] = new Point(xP-1, yP);
    points[1] = new Point(xP+1, yP);
    points[2] = new Point(xP, yP-1);
    points[3] = new Point(xP, yP+1);
    points[4] = new Point(xP-1, yP+1);
    points[5] = new Point(xP+1, yP-1);
    points[6] = new Point(xP+1, yP+1);
    points[7] = new Point(xP-1, yP-1);
    return points;
  }
}

class Knight : Piece {
  public override Point[] getPossiblePos(Board b, int xP, int yP) {
    // basically turn into

    // x
    // x 
    //   x x x
    //
    Point[] points = new Point[8];
    points[0] = new Point(xP-1, yP-2);
    points[1] = new Point(xP-2, yP-1);
    points[2] = new Point(xP+1, yP-2);
    points[3] = new Point(xP+2, yP-1);
    points[4] = new Point(xP-1, yP+2);
    points[5] = new Point(xP-2, yP+1);
    points[6] = new Point(xP+1, yP+2);
    points[7] = new Point(xP+2, yP+1);

    return points; 
  }
}

class Pawn : Piece {
  public override Point[] getPossiblePos(Board b, int xP, int yP) {
    // Slot 0 is the single step, slot 1 is a two-step for the side that is not WHITE, and slot 2
    // is set only on rows 1 and 6.
    Point[] rtVal = new Point[3];


    // pieces are stupid so need y dir multiplier
    int yDir = 1;
    // WHITE moves toward smaller y, so from (4,6) slot 0 is (4,5).
    if (side == Side.WHITE) {
      yDir = -1;
    } 
    else {
      rtVal[1] = new Point(xP, yP + 2); 
    }
    if (yP == 1 || yP == 6) {
      rtVal[2] = new Point(xP, yP+2 *yDir);
    }
    rtVal[0] = new Point(xP, yP+1 *yDir);
    return rtVal;
  }
}

class Queen : Piece {
  public override Point[] getPossiblePos(Board b, int xP, int yP) {
    // a queen moves as a rook and a bishop together
    Point[] rookMov = new Rook().getPossiblePos(b, xP, yP);
    Point[] bishopMov = new Bishop().getPossiblePos(b, xP, yP);
    Point[] rtVal = new Point[rookMov.Length + bishopMov.Length];
    rookMov.CopyTo(rtVal, 0);
    bishopMov.CopyTo(rtVal, rookMov.Length);
    return rtVal;
  }
}

class Rook : Piece {
  public override Point[] getPossiblePos(Board b, int xP, int yP) {
    // The four rays share one 14-slot array, each in its own slots: left and right in 0..6, up and
    // down in 7..13. Each ray ends on the first piece it meets. The array may contain nulls.
    Point[] rtVal = new Point[14];

    // check for 
    // L dir
    for (int x = xP-1; x >= 0; x--) {
      rtVal[xP-1-x]= new Point(x, yP);   
      if (b.getPiece(x, yP) != null) {
        // piece there so break
        break;
      }
      }
    // R dir
    for (int x = xP+1; x < 8; x++) {
      rtVal[x-1] = new Point(x, yP);   
      if (b.getPiece(x, yP) != null) {
        // piece there so break
          break;
        }
      }
    // T dir
    for (int y = yP-1; y >= 0; y--) {
      rtVal[y+7] = new Point(xP, y);   
      if (b.getPiece(xP, y) != null) {
        // piece there so break
        break;
      }
      }
    for (int y = yP+1; y < 8; y++) {
      rtVal[y+6] = new Point(xP, y);   
      if (b.getPiece(xP, y) != null) {
        // piece there so break
        break;
      }
      }

    return rtVal;
  }
}
