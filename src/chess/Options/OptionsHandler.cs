/*
 * Turns a key into an action through the shared layout.
 */
using System;

namespace chess.Options {
  class OptionsHandler {
    public static Controls layout;

    public static Controls.actions GetInput(ConsoleKey pressed) {
      // input
      return layout.getKey(pressed);
    }
  }
}
