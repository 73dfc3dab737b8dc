/*
 * Holds one grid coordinate paired with a move direction; ToString formats all three as text.
 */
using UnityEngine;

public class ValidCordinates : MonoBehaviour {
	public int x;
	public int y;
	public Direction direction;

	public ValidCordinates (int x, int y, Direction direction) {
		this.x = x;
		this.y = y;
		this.direction = direction;
	}

	public override string ToString () {
		return "x: " + x.ToString () + " y: " + y.ToString () + " dir: " + direction.ToString ();
	}
}
