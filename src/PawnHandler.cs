/*
 * Handles pawn selection and move detection against the board in the static map, which spawning
 * cells set. Clicking a pawn either selects it, or clears an existing selection. Selecting
 * computes its jump targets into the four static arrays, then marks and colours those cells.
 * hasValidMove scans the board for any pawn able to jump. Because it shares hasMove with
 * selection, it overwrites the target arrays, so selection recomputes them afterwards. CellHandler
 * later reads the targets and calls the static clearing helpers.
 */
using UnityEngine;

public class PawnHandler : MonoBehaviour
{
    public static Board map;
    public static int selectedX = -1;
    public static int selectedY = -1;
    /// <summary>
    /// Landing cells {x, y} for the selected pawn's jumps: right and left change y by +2 and -2, up
    /// and down change x by -2 and +2. {-1,-1} means no jump.
    /// </summary>
    public static int[] selectedRight = { -1, -1 };
    public static int[] selectedLeft = { -1, -1 };
    public static int[] selectedUp = { -1, -1 };
    public static int[] selectedDown = { -1, -1 };

    public int pawnX;
    public int pawnY;

    /// <summary>
    /// Clicks do nothing once no pawn can jump. hasSelected runs first and, when a cell is
    /// selected, loads its coordinates into selectedX/Y, which the else branch uses to unselect it.
    /// So clicking any pawn while one is selected only clears the selection.
    /// </summary>
    private void OnMouseDown()
    {
        bool valid = hasValidMove();

        if (!hasSelected()  && valid)
        {                 
            map.getBoard()[pawnX, pawnY].GetComponentInChildren<PawnHandler>().GetComponentInChildren<Renderer>().material.color = UnityEngine.Color.green;
            selectedX = pawnX; selectedY = pawnY;
            map.getBoard()[pawnX, pawnY].GetComponent<CellHandler>().isSelected = true;

            // Recomputes the targets for this pawn, since hasValidMove left the arrays holding
            // those of the last pawn it examined. A selected pawn with no jump gets no marks.
            hasMove(pawnX, pawnY);
            selectTargets();
            showSuggestion();
        }
        else if(valid)
        {
            map.getBoard()[selectedX, selectedY].GetComponentInChildren<PawnHandler>().GetComponentInChildren<Renderer>().material.color = UnityEngine.Color.black;
            map.getBoard()[selectedX, selectedY].GetComponent<CellHandler>().isSelected = false;
            selectedX = -1; selectedY = -1;
            removeSuggestion();
            unselectTargets();

        }
    }
    /// <summary>
    /// True for cells of the plus shape: inside 0..6 and outside the 2 by 2 corners. Example: (1,3)
    /// is valid; (1,1) and (0,7) are not.
    /// </summary>
    private bool hasValidCordinate(int x, int y)
    {
        if(x < 0 || x > 6 || y < 0 || y > 6)
        {
            return false;
        }

        if(x < 2 || x > 4)
        {
            if(y < 2 || y > 4)
            {
                return false;
            }
        }

        return true;
    }
    /// <summary>
    /// Visits only cells of the plus shape and stops at the first pawn that has a jump; returns
    /// false when no pawn has one.
    /// </summary>
    public bool hasValidMove()
    {
        for(int x = 0; x < 7; x++)
        {
            if(x < 2 || x > 4)
            {
                for(int y = 2; y < 5; y++)
                {
                    if (map.getBoard()[x, y] != null)
                    {
                        CellHandler cell = map.getBoard()[x, y].GetComponent<CellHandler>();

                        if (cell != null)
                        {
                            if (cell.hasPawn && hasMove(x, y))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            else
            {
                for(int y = 0; y < 7; y++)
                {
                    if (map.getBoard()[x, y] != null && map.getBoard()[x, y].GetComponent<CellHandler>().hasPawn && hasMove(x, y))
                    {
                        return true;
                    }
                }
            }

        }

        return false;
    }

    /// <summary>
    /// A jump needs the landing cell two steps away to exist and be empty, and the cell between to
    /// hold a pawn. The tile's own cell is not checked, so callers pass occupied cells. Each row
    /// and column of the shape is one contiguous run, so the middle of two valid cells is valid and
    /// its lookup is never null. Example: from (3,1) with (3,2) occupied and (3,3) empty,
    /// selectedRight becomes (3,3).
    /// </summary>
    private bool hasMove(int tileX,int tileY)
    {
        int plusY = tileY + 2;
        int minusY = tileY - 2;
        int plusX = tileX + 2;
        int minusX = tileX - 2;

        bool right = false;
        bool left = false;
        bool up = false;
        bool down = false;

        resetSelected();

        if (hasValidCordinate(tileX, plusY))
        {
            if(!(map.getBoard()[tileX, plusY].GetComponent<CellHandler>().hasPawn) && map.getBoard()[tileX, tileY + 1].GetComponent<CellHandler>().hasPawn)
            {
                selectedRight[0] = tileX; selectedRight[1] = plusY;
                right = true;
            }
        }

        if (hasValidCordinate(tileX, minusY))
        {
            if (!(map.getBoard()[tileX, minusY].GetComponent<CellHandler>().hasPawn) && map.getBoard()[tileX, tileY - 1].GetComponent<CellHandler>().hasPawn)
            {
                selectedLeft[0] = tileX; selectedLeft[1] = minusY;
                left = true;
            }
        }

        if (hasValidCordinate(minusX, tileY))
        {
            if (!(map.getBoard()[minusX, tileY].GetComponent<CellHandler>().hasPawn)  && map.getBoard()[tileX - 1, tileY].GetComponent<CellHandler>().hasPawn)
            {
                selectedUp[0] = minusX; selectedUp[1] = tileY;
                up = true;
            }
        }

        if (hasValidCordinate(plusX, tileY))
        {
            if (!(map.getBoard()[plusX, tileY].GetComponent<CellHandler>().hasPawn) && map.getBoard()[tileX + 1, tileY].GetComponent<CellHandler>().hasPawn)
            {
                selectedDown[0] = plusX; selectedDown[1] = tileY;
                down = true;
            }
        }

        return right || left || up || down;

    }

    /// <summary>
    /// Scans x then y and returns the first cell flagged isSelected, writing its coordinates into
    /// selectedX/Y as a side effect.
    /// </summary>
    private bool hasSelected()
    {
        for(int x = 0; x < 7; x++)
        {
            for(int y = 0; y < 7; y++)
            {
                if(map.getBoard()[x, y] != null)
                {
                    if(map.getBoard()[x, y].GetComponent<CellHandler>().isSelected)
                    {
                        selectedX = x;
                        selectedY = y;

                        return true;
                    }
                }
            }
        }

        return false;
    }

    public static void selectTargets()
    {
        if(selectedRight[0] != -1 && selectedRight[1] != -1)
        {
            map.getBoard()[selectedRight[0], selectedRight[1]].GetComponent<CellHandler>().isMarked = true;
        }
        if (selectedLeft[0] != -1 && selectedLeft[1] != -1)
        {
            map.getBoard()[selectedLeft[0], selectedLeft[1]].GetComponent<CellHandler>().isMarked = true;
        }
        if (selectedUp[0] != -1 && selectedUp[1] != -1)
        {
            map.getBoard()[selectedUp[0], selectedUp[1]].GetComponent<CellHandler>().isMarked = true;
        }
        if (selectedDown[0] != -1 && selectedDown[1] != -1)
        {
            map.getBoard()[selectedDown[0], selectedDown[1]].GetComponent<CellHandler>().isMarked = true;
        }

    }

    /// <summary>
    /// Clears the marks on every existing cell, then the target arrays, so the next selection
    /// starts with no targets.
    /// </summary>
    public static void unselectTargets()
    {
        for (int x = 0; x < 7; x++)
        {
            for (int y = 0; y < 7; y++)
            {
                if (map.getBoard()[x, y] != null)
                {
                    map.getBoard()[x,y].GetComponent<CellHandler>().isMarked = false;
                }
            }
        }

        resetSelected();
    }

    public static void resetSelected()
    {
        selectedRight[0] = -1; selectedRight[1] = -1;
        selectedLeft[0] = -1; selectedLeft[1] = -1;
        selectedUp[0] = -1; selectedUp[1] = -1;
        selectedDown[0] = -1; selectedDown[1] = -1;
    }

    /// <summary>
    /// Colours the cell's own renderer, not its pawn's, magenta when marked; removeSuggestion sets
    /// every cell back to white regardless of marks.
    /// </summary>
    public static void showSuggestion()
    {
        for (int x = 0; x < 7; x++)
        {
            for (int y = 0; y < 7; y++)
            {
                if (map.getBoard()[x, y] != null)
                {
                    if(map.getBoard()[x, y].GetComponent<CellHandler>().isMarked)
                    {
                        map.getBoard()[x, y].GetComponent<Renderer>().material.color = UnityEngine.Color.magenta;
                    }
                }
            }
        }
    }

    public static void removeSuggestion()
    {
        for (int x = 0; x < 7; x++)
        {
            for (int y = 0; y < 7; y++)
            {
                if (map.getBoard()[x, y] != null)
                {
                    map.getBoard()[x, y].GetComponent<Renderer>().material.color = UnityEngine.Color.white;
                }
            }
        }
    }
}
