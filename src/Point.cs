/*
 * Point is a mutable board square whose equality is by coordinates, so Board can test the cursor
 * against the selection with == and the pieces can return move lists as Point arrays.
 */
using System;

class Point {
    public int x;
    public int y;
    public Point(int x, int y) {
      this.x = x;
      this.y = y;
    }
    // secret feature i forgor to mention: overrides == 
    public override bool Equals(Object o) {

      if (o == null) {
        if (x == -1 && y == -1) {
          return true;
        }
        return false;
      }
      if (GetType() != o.GetType()) {
        return base.Equals(o);
      }
      Point p1 = (Point)o;
      return p1.x == x && p1.y == y;
    }
    /// <summary>
    /// The null tests use "is null" because == here would call this operator again; two nulls count
    /// as equal and one null as unequal.
    /// </summary>
    public static bool operator==(Point p1, Point p2) {
      if (p1 is null || p2 is null) {
        return p1 is null && p2 is null;
      }
      return p1.x == p2.x && p1.y == p2.y;
    }
    public static bool operator!=(Point p1, Point p2) {
      if (p1 is null || p2 is null) {
        return !(p1 is null && p2 is null);
      }
      return !(p1.x == p2.x && p1.y == p2.y);
    }
}
