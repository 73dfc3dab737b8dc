/*
 * Builds the plus-shaped grid full of pawns, then removes some to leave 24. setAtCordinate here
 * starts every cell with a pawn, so generateMap clears cells instead of setting them.
 */
using UnityEngine;

public class DiamondBoard : Board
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
            if (x < 2 || x > 4)
            {
                for (int y = 2; y < 5; y++)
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

        // Clearing the two outer corners at the end of each of the four arms plus the centre (3,3)
        // removes nine cells, leaving 33 - 9 = 24 pawns, the count the menu sets.
        getBoard()[0, 2].GetComponent<CellHandler>().hasPawn = false;
        getBoard()[0, 4].GetComponent<CellHandler>().hasPawn = false;

        getBoard()[2, 0].GetComponent<CellHandler>().hasPawn = false;
        getBoard()[2, 6].GetComponent<CellHandler>().hasPawn = false;

        getBoard()[3, 3].GetComponent<CellHandler>().hasPawn = false;

        getBoard()[4, 0].GetComponent<CellHandler>().hasPawn = false;
        getBoard()[4, 6].GetComponent<CellHandler>().hasPawn = false;

        getBoard()[6, 2].GetComponent<CellHandler>().hasPawn = false;
        getBoard()[6, 4].GetComponent<CellHandler>().hasPawn = false;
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
        // Starting full is what lets the clearing list in generateMap produce the layout; with
        // false here, the board would end up empty.
        cell.hasPawn = true;
    }
}
