/*
 * Builds the same 33-cell plus-shaped grid with every cell empty, then places 6 pawns: a cross
 * centred on (2,3) with an extra pawn at (4,3). Start must allocate gameBoard before generateMap,
 * because setAtCordinate writes each new cell into it. The hasPawn flags set afterwards are read
 * when each cell's Start spawns its pawn.
 */
using UnityEngine;

public class CrossBoard : Board
{
    private void Start()
    {
        cellPrefab = Resources.Load<GameObject>("Cell");

        gameBoard = new GameObject[mapSizeX, mapSizeY];

        generateMap();
    }

    private void generateMap()
    {
        for (int x = 0; x < mapSizeX; x++)
        {
            if(x < 2 || x > 4)
            {
                for(int y = 2; y < 5; y++)
                {
                    setAtCordinate(x, y);
                }
            }
            else
            {
                for (int y = 0; y < mapSizeY; y++)
                {
                    setAtCordinate(x, y);
                }
            }
        }

            // Pawns at (1,3), (2,2), (2,3), (2,4), (3,3) and (4,3) make six, matching the
            // pawnCount the menu sets for this layout.
            getBoard()[1, 3].GetComponent<CellHandler>().hasPawn = true;


            getBoard()[2, 2].GetComponent<CellHandler>().hasPawn = true;
            getBoard()[2, 3].GetComponent<CellHandler>().hasPawn = true;
            getBoard()[2, 4].GetComponent<CellHandler>().hasPawn = true;

            getBoard()[3, 3].GetComponent<CellHandler>().hasPawn = true;
            getBoard()[4, 3].GetComponent<CellHandler>().hasPawn = true;

    }

    private void setAtCordinate(int x, int y)
    {
        GameObject go = Instantiate(cellPrefab, new Vector3(x, 0, y), Quaternion.identity);

        gameBoard[x, y] = go;
        gameBoard[x, y].transform.parent = transform;
        gameBoard[x, y].gameObject.name = "Cell ( x: " + x + " y: " + y + " )";

        CellHandler cell = go.GetComponentInChildren<CellHandler>();
        cell.cellX = x; cell.cellY = y;
        cell.map = this;
        cell.hasPawn = false;
    }
}
