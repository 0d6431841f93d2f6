namespace chess.engine {
  class GameParams {
    /// <summary>
    /// These values are not read by Engine.
    /// </summary>
    public int winWidth;
    public int winHeight;
    public string name;
  }
}
