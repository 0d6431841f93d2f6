using chess.texture;

partial class Board {
  private Piece[] board = new Piece[64];

  /// <summary>
  /// Sets up the starting position: black's back row on y = 0 and its pawns on y = 1, white's
  /// pawns on y = 6 and its back row on y = 7.
  /// </summary>
  public Board() {
    for (int x = 0; x < 8; x++) {
      place(new Pawn(), Piece.Side.BLACK, pieces.BLACK_PAWN, x, 1);
      place(new Pawn(), Piece.Side.WHITE, pieces.WHITE_PAWN, x, 6);
    }
    placeBackRow(Piece.Side.BLACK, 0, pieces.BLACK_ROOK, pieces.BLACK_KNIGHT, pieces.BLACK_BiSHOP,
      pieces.BLACK_QUEEN, pieces.BLACK_KING);
    placeBackRow(Piece.Side.WHITE, 7, pieces.WHITE_ROOK, pieces.WHITE_KNIGHT, pieces.WHITE_BiSHOP,
      pieces.WHITE_QUEEN, pieces.WHITE_KING);
  }

  // rook, knight, bishop, queen, king, bishop, knight, rook from x = 0 to 7
  private void placeBackRow(Piece.Side side, int y, pieces rook, pieces knight, pieces bishop,
      pieces queen, pieces king) {
    place(new Rook(), side, rook, 0, y);
    place(new Knight(), side, knight, 1, y);
    place(new Bishop(), side, bishop, 2, y);
    place(new Queen(), side, queen, 3, y);
    place(new King(), side, king, 4, y);
    place(new Bishop(), side, bishop, 5, y);
    place(new Knight(), side, knight, 6, y);
    place(new Rook(), side, rook, 7, y);
  }

  private void place(Piece p, Piece.Side side, pieces type, int x, int y) {
    p.side = side;
    p.type = type;
    setPiece(p, x, y);
  }
}
