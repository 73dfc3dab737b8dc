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

		// Columns 1 to 4 get one, three, five and seven pawns centred on row 3, making a triangle
		// of sixteen pawns whose widest side is column 4.
		for (int divider = 1; divider <= 4; divider++) {
            if(divider == 1){
                this.getBoard()[1,3].GetComponent<CellHandler>().hasPawn = true;
                continue;
            }
            if(divider == 2){
                for (int initial = 2; initial <= 4; initial++) {
					this.getBoard () [divider, initial].GetComponent<CellHandler> ().hasPawn = true;
				}
                continue;
            }

            if(divider == 3){
                 for (int initial = 1; initial <= 5; initial++) {
					this.getBoard () [divider, initial].GetComponent<CellHandler> ().hasPawn = true;
				}
                continue;
            }

            if(divider == 4){
                // Rows 0 and 6 exist only in columns 2-4, so this loop relies on column 4 covering
                // every row.
                for (int initial = 0; initial <= 6; initial++) {
					this.getBoard () [divider, initial].GetComponent<CellHandler> ().hasPawn = true;
				}
                continue;
            }
			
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
		// Cleared first so that only the triangle set up in generateMap holds pawns.
		ch.hasPawn = false;
	}
	
}
