namespace chess.engine {
  class GameParams {
    /// <summary>
    /// The window size in characters, which Engine reports to Board.
    /// </summary>
    public int winWidth;
    public int winHeight;
    public string name;
  }
}
