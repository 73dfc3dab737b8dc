/*
 * Builds the same plus-shaped grid of cells, then fills pawn columns that widen toward x 4,
 * forming a pyramid. setAtCordinate clears each new cell, so the pawn loop must run after the
 * whole grid is built.
 */
using UnityEngine;

public class PyramidBoard : Board {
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

		// Column x 1 gets one pawn, x 2 three, x 3 five and x 4 seven, sixteen in all; x 4 reaches
		// y 6, so mapSizeY must exceed 6.
		for (int x = 1; x <= 4; x++) {
            if(x == 1){
                this.getBoard()[1,3].GetComponent<CellHandler>().hasPawn = true;
                continue;
            }
            if(x == 2){
                for (int y = 2; y <= 4; y++) {
					this.getBoard () [x, y].GetComponent<CellHandler> ().hasPawn = true;
				}
                continue;
            }

            if(x == 3){
                 for (int y = 1; y <= 5; y++) {
					this.getBoard () [x, y].GetComponent<CellHandler> ().hasPawn = true;
				}
                continue;
            }

            if(x == 4){
                for (int y = 0; y <= 6; y++) {
					this.getBoard () [x, y].GetComponent<CellHandler> ().hasPawn = true;
				}
                continue;
            }
			
		}
    }
    /// <summary>
    /// Parents the cell under this board and links its CellHandler back here with its grid
    /// coordinates.
    /// </summary>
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
