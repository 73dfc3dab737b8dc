/*
 * Builds the plus-shaped board of 33 cells on a 7 by 7 grid and places 17 pawns. Start loads the
 * Cell prefab, allocates the grid and calls generateMap. generateMap creates every cell empty
 * through setAtCordinate, then sets hasPawn on the chosen cells. Each cell's own Start spawns its
 * pawn later and reads that flag.
 */
using UnityEngine;

public class ArrowBoard : Board
{
    private void Start()
    {
        cellPrefab = Resources.Load<GameObject>("Cell");

        gameBoard = new GameObject[mapSizeX, mapSizeY];

        generateMap();
    }

    private void generateMap()
    {
        // Columns 2 to 4 get all seven rows and the other columns only rows 2 to 4, so the four 2
        // by 2 corners of gameBoard stay null.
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

        // Pawn count: 1 at (0,3), 3 in column 1, 5 in column 2, one each at (3,3) and (4,3), and 6
        // across columns 5 and 6. That gives 17, the value the menu stores in pawnCount for this
        // layout.
        for(int x = 0; x <= 3; x++)
        {
            if(x == 0)
            {
                getBoard()[x, 3].GetComponent<CellHandler>().hasPawn = true;
            }
            if (x == 1)
            {
                for(int y = 2; y <= 4; y++)
                {
                    getBoard()[x, y].GetComponent<CellHandler>().hasPawn = true;
                }
            }
            if (x == 2)
            {
                for (int y = 1; y <= 5; y++)
                {
                    getBoard()[x, y].GetComponent<CellHandler>().hasPawn = true;
                }
            }
        }
            getBoard()[3, 3].GetComponent<CellHandler>().hasPawn = true;
            getBoard()[4, 3].GetComponent<CellHandler>().hasPawn = true;
        for(int x = 5; x < mapSizeX; x++)
        {
            for(int y = 2; y <= 4; y++)
            {
                getBoard()[x, y].GetComponent<CellHandler>().hasPawn = true;
            }
        }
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
