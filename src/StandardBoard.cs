/*
 * Builds the plus-shaped grid of cells when the scene starts: columns 2 to 4 are full height and
 * the other columns are limited to rows 2 to 4.
 */
using UnityEngine;

public class StandardBoard : Board {
	// Start is called before the first frame update
	void Start () {
		cellPrefab = Resources.Load<GameObject> ("Cell");
		gameBoard = new GameObject[mapSizeX, mapSizeY];
		generateMap ();
	}

	private void generateMap () {
		for (int x = 0; x < mapSizeX; x++) {
			if (x < 2 || x > 4) {
				for (int y = 2; y < 5; y++) {
					setAtCordinate (x, y);
				}
			} else {
				for (int y = 0; y < mapSizeY; y++) {
					setAtCordinate (x, y);
				}
			}
		}
	}

	private void setAtCordinate (int x, int y) {
		GameObject go = Instantiate (
			cellPrefab,
			new Vector3 (x, 0, y), Quaternion.identity
		);
		gameBoard [x, y] = go;
		gameBoard [x, y].transform.parent = gameObject.transform;

		gameBoard [x, y].gameObject.name = "Cell ( x: " + x.ToString () + " y: " + y.ToString () + " )";

		CellHandler cell = go.GetComponentInChildren<CellHandler> ();
		cell.cellX = x;
		cell.cellY = y;

		cell.map = this;

		// Only the centre cell is cleared; every other cell keeps the hasPawn value its prefab
		// gives it.
		if (x == 3 && y == 3) {
			cell.hasPawn = false;
		}
	}
}
