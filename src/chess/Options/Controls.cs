/*
 * Holds the key bound to each action and turns a pressed key into an action.
 */
using System;

namespace chess.Options {
  class Controls {
    public ConsoleKey up, down, left, right, enter, cancel;

    /// <summary>
    /// The bindings are checked in order up, down, left, right, enter, cancel, so a key bound twice
    /// gives the earlier action, and an unbound key gives NONE.
    /// </summary>
    public actions getKey(ConsoleKey pressed) {
      if (pressed == up) {
        return actions.UP;
      }
      if (pressed == down) {
        return actions.DOWN;
      }
      if (pressed == left) {
        return actions.LEFT;
      }
      if (pressed == right) {
        return actions.RIGHT;
      }
      if (pressed == enter) {
        return actions.SELECT;
      }
      if (pressed == cancel) {
        return actions.CANCEL;
        } 
      return actions.NONE;
    }

    public enum actions {
      UP,
      DOWN,
      LEFT,
      RIGHT,
      SELECT,
      CANCEL,
      NONE
    }
  }
}
