/*
 * Maps each pieces value to its loaded texture; Setup names each file after its value, so renaming
 * a value changes which file is read.
 */
using System.Collections.Generic;

namespace chess.texture {
  class PieceTextureHandler {
    public static Dictionary<pieces, Texture> pieceTextures;
  }
  public enum pieces { 
    WHITE_PAWN,
    WHITE_ROOK,
    WHITE_BiSHOP, 
    WHITE_KNIGHT,
    WHITE_KING, 
    WHITE_QUEEN,
    BLACK_PAWN, 
    BLACK_ROOK,
    BLACK_BiSHOP, 
    BLACK_KNIGHT,
    BLACK_KING,
    BLACK_QUEEN, 
    BLANK, 
    MOVE_MARKER, 
    SELECTOR,
    SELECTED
  }
}
