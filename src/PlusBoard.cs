/*
 * Builds a plus-shaped grid of cells when the scene starts and fills a smaller plus of pawns
 * around the centre. Start loads the Cell prefab and sizes gameBoard first. setAtCordinate creates
 * every cell empty, so pawns are set only after all cells exist.
 */
using UnityEngine;

public class PlusBoard : Board {
	// Start is called before the first frame update
	void Start () {
		cellPrefab = Resources.Load<GameObject> ("Cell");
		gameBoard = new GameObject[mapSizeX, mapSizeY];
		generateMap ();
	}

	private void generateMap () {
		for (int x = 0; x < mapSizeX; x++) {
			// Outer columns get only rows 2 to 4; columns 2 to 4 span the full height.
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

		for (int x = 1; x <= 5; x++) {
			if (x == 3) {
				for (int y = 1; y <= 5; y++) {
					this.getBoard () [x, y].GetComponent<CellHandler> ().hasPawn = true;
				}
				continue;
			}

			getBoard () [x, 3].GetComponent<CellHandler> ().hasPawn = true;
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
		cell.hasPawn = false;
	}
}
