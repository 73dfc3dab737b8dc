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
			// Columns 0-1 and 5-6 get only rows 2-4, columns 2-4 get every row, forming a cross;
			// this assumes a 7x7 map, so any other indices would go out of range or leave cells
			// null.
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

		// Column 3 gets pawns in rows 1-5 and row 3 gets pawns in columns 1-5, giving nine pawns;
		// (3,3) is set twice, which is harmless.
		for (int divider = 1; divider <= 5; divider++) {
			if (divider == 3) {
				for (int initial = 1; initial <= 5; initial++) {
					this.getBoard () [divider, initial].GetComponent<CellHandler> ().hasPawn = true;
				}
				continue;
			}

			getBoard () [divider, 3].GetComponent<CellHandler> ().hasPawn = true;
		}
	}

	private void setAtCordinate (int x, int y) {
		GameObject tmp = Instantiate (
			cellPrefab,
			new Vector3 (x, 0, y), Quaternion.identity
		);
		gameBoard [x, y] = tmp;
		gameBoard [x, y].transform.parent = gameObject.transform;

		gameBoard [x, y].gameObject.name = "Cell ( x: " + x.ToString () + " y: " + y.ToString () + " )";

		CellHandler ch = tmp.GetComponentInChildren<CellHandler> ();
		ch.cellX = x;
		ch.cellY = y;

		ch.map = this;
		// Every cell starts empty so only the layout loop above places pawns.
		ch.hasPawn = false;
	}
}
