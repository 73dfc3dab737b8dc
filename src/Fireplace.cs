/*
 * Builds the plus-shaped grid with empty cells, then fills the block of columns 0 to 3 and rows 2
 * to 4, except the centre (3,3). The Cell prefab is loaded from Resources before any cell is
 * created.
 */
using UnityEngine;

public class Fireplace : Board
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
        // Four columns times three rows is 12 cells; skipping (3,3) leaves 11, the pawnCount the
        // menu sets. Every cell in this block exists, since rows 2 to 4 are present in every
        // column.
        for (int x = 0; x < 4; x++)
        {
            for(int y = 2; y < 5; y++)
            {
                if (x != 3 || y != 3)
                {
                    getBoard()[x, y].GetComponent<CellHandler>().hasPawn = true;
                }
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
