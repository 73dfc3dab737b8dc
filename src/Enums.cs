/*
 * Direction names the four grid moves; BoardType names board layouts.
 */
using UnityEngine;

public enum Direction {
	right,
	left,
	up,
	down
}

public enum BoardType {
	standard,
	fireplace,
	cross,
	plus,
	arrow,
	pyramid,
	diamond,

}
