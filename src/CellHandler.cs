/*
 * Represents one board cell and performs jumps. At start, a cell flagged hasPawn spawns its pawn
 * as a child and publishes its board to PawnHandler.map. Releasing the mouse over a cell compares
 * it with the selection and the landing targets PawnHandler left in its statics. On a match, the
 * direction's updatePawn method moves the pawn, clears the jumped cell and pawnCount drops by one.
 * Each release then clears the selection and highlights, and sets Board.isGameOver once no pawn
 * can jump.
 */
using UnityEngine;

public class CellHandler : MonoBehaviour
{
    public int cellX;
    public int cellY;
    /// <summary>
    /// The default is overwritten by each board's setAtCordinate; the move checks read this flag,
    /// not whether a pawn object is present.
    /// </summary>
    public bool hasPawn = true;
    /// <summary>
    /// Set while this cell is a landing target of the selected pawn; showSuggestion colours marked
    /// cells.
    /// </summary>
    public bool isMarked;
    public bool isSelected;
    public Board map;
    /// <summary>
    /// Last released cell, shared by all cells; -1 means none, and movePawn restores -1 when it
    /// finishes.
    /// </summary>
    public static int clickedCellX = -1;
    public static int clickedCellY = -1;

    [SerializeField] public GameObject pawnPrefab;

    private void FixedUpdate()
    {

    }

    /// <summary>
    /// Runs after the board's generateMap has set hasPawn, so the flag reflects the layout. The
    /// pawn is parented to the cell so that GetComponentInChildren on the cell finds it, and each
    /// spawning cell writes the same board into PawnHandler.map.
    /// </summary>
    private void Start()
    {
        if (hasPawn)
        {
            GameObject go = Instantiate(pawnPrefab, new Vector3(cellX, 0, cellY), Quaternion.identity);

            go.transform.parent = transform;
            go.gameObject.name = "Pawn ( x: " + cellX + " y: " + cellY + " )";
            go.GetComponent<PawnHandler>().pawnX = cellX;
            go.GetComponent<PawnHandler>().pawnY = cellY;

            PawnHandler.map = map;
        }
    }

    private void OnMouseUp()
    {        
        clickedCellX = cellX;
        clickedCellY = cellY;
        
        movePawn();

        // Any PawnHandler can answer this, since hasValidMove scans the whole board through the
        // static map rather than looking at its own pawn.
        if(!FindObjectOfType<PawnHandler>().hasValidMove())
        {
            Board.isGameOver = true;
        }
    }


    /// <summary>
    /// Completes or cancels a selection. If a pawn is selected and its cell still carries
    /// isSelected, the clicked cell is compared with each of the four stored targets. The targets
    /// lie in different directions, so at most one matches and a click makes at most one jump.
    /// Example: with (3,1) selected and selectedRight = (3,3), releasing over (3,3) jumps over
    /// (3,2) and pawnCount drops by one.
    /// </summary>
    private void movePawn()
    {

        if (PawnHandler.selectedX != -1 || PawnHandler.selectedY != -1)
        {
            if (map.getBoard()[PawnHandler.selectedX, PawnHandler.selectedY].GetComponent<CellHandler>().isSelected)
            {
                  
                if (PawnHandler.selectedRight[0] != -1 && PawnHandler.selectedRight[1] != -1)
                {
                    if (PawnHandler.selectedRight[0] == clickedCellX && PawnHandler.selectedRight[1] == clickedCellY)
                    {
                        moveFromTo(PawnHandler.selectedX, PawnHandler.selectedY, clickedCellX, clickedCellY, Direction.right);
                        Board.pawnCount--;
                        SoundHandler.audioSrc.Play();
                    }
                }
                if (PawnHandler.selectedLeft[0] != -1 && PawnHandler.selectedLeft[1] != -1)
                {
                    if (PawnHandler.selectedLeft[0] == clickedCellX && PawnHandler.selectedLeft[1] == clickedCellY)
                    {
                        moveFromTo(PawnHandler.selectedX, PawnHandler.selectedY, clickedCellX, clickedCellY, Direction.left);
                        Board.pawnCount--;
                        SoundHandler.audioSrc.Play();
                    }
                }
                if (PawnHandler.selectedUp[0] != -1 && PawnHandler.selectedUp[1] != -1)
                {
                    if (PawnHandler.selectedUp[0] == clickedCellX && PawnHandler.selectedUp[1] == clickedCellY)
                    {
                        moveFromTo(PawnHandler.selectedX, PawnHandler.selectedY, clickedCellX, clickedCellY, Direction.up);
                        Board.pawnCount--;
                        SoundHandler.audioSrc.Play();
                    }
                }
                if (PawnHandler.selectedDown[0] != -1 && PawnHandler.selectedDown[1] != -1)
                {
                    if (PawnHandler.selectedDown[0] == clickedCellX && PawnHandler.selectedDown[1] == clickedCellY)
                    {
                        moveFromTo(PawnHandler.selectedX, PawnHandler.selectedY, clickedCellX, clickedCellY, Direction.down);
                        Board.pawnCount--;
                        SoundHandler.audioSrc.Play();
                    }
                }
            }
        }

        // After a jump, the pawn has been reparented to the landing cell, so the search under the
        // start cell no longer reaches it. On a click elsewhere, this turns the selected pawn
        // black again and clears its cell's flag.
        if (PawnHandler.selectedX != -1 && PawnHandler.selectedY != -1)
        {
            PawnHandler pawn = map.getBoard()[PawnHandler.selectedX, PawnHandler.selectedY].GetComponentInChildren<PawnHandler>();

            if (pawn != null)
            {
                pawn.GetComponentInChildren<Renderer>().material.color = UnityEngine.Color.black;
                map.getBoard()[PawnHandler.selectedX, PawnHandler.selectedY].GetComponent<CellHandler>().isSelected = false;
            }
            
        }

        // Every release ends the selection: cell colours reset, marks and targets are cleared, and
        // both coordinate pairs go back to -1.
        PawnHandler.removeSuggestion();
        PawnHandler.unselectTargets();

        clickedCellX = -1;
        clickedCellY = -1;
        PawnHandler.selectedX = -1;
        PawnHandler.selectedY = -1;

    }

    /// <summary>
    /// Right and left move along the grid's y index, up and down along x.
    /// </summary>
    private void moveFromTo(int startX ,int startY, int endX, int endY, Direction direction)
    {
  
        if (direction == Direction.right)
        {
            updatePawnRight(startX, startY, endX, endY);
        }

        if (direction == Direction.left)
        {
            updatePawnLeft(startX, startY, endX, endY);
        }
        if (direction == Direction.up)
        {
            updatePawnUp(startX, startY, endX, endY);
        }
        if (direction == Direction.down)
        {
            updatePawnDown(startX, startY, endX, endY);
        }
        

    }

    /// <summary>
    /// Jumps from (startX,startY) to (startX,startY+2) over (startX,startY+1). Cells sit at world
    /// (x,0,y), so the pawn moves +2 on world z. The move is relative, so the pawn stays on its
    /// grid coordinate only because it spawned on its cell and each jump moves exactly two units.
    /// </summary>
    private void updatePawnRight(int startX, int startY, int endX, int endY)
    {
        PawnHandler pawn = map.getBoard()[startX, startY].GetComponentInChildren<PawnHandler>();
        PawnHandler pawnMiddle = map.getBoard()[startX, (startY + 1)].GetComponentInChildren<PawnHandler>();

        pawn.GetComponentInChildren<Renderer>().material.color = UnityEngine.Color.black;
        pawn.transform.position += new Vector3(0, 0, 2);

        pawn.pawnX = endX;
        pawn.pawnY = endY;

        // Reparenting makes the landing cell the one whose GetComponentInChildren finds this pawn
        // in later moves.
        pawn.transform.SetParent(map.getBoard()[endX, endY].GetComponent<CellHandler>().transform);

        map.getBoard()[startX, startY].GetComponent<CellHandler>().isSelected = false;
        map.getBoard()[startX, startY].GetComponent<CellHandler>().hasPawn = false;

        // The jumped pawn is shifted 100 units on every axis and its PawnHandler component is
        // destroyed; the move logic relies on the cleared hasPawn flag below.
        pawnMiddle.transform.position += new Vector3(100, 100, 100);
        Destroy(pawnMiddle);
        map.getBoard()[startX, (startY + 1)].GetComponent<CellHandler>().hasPawn = false;
        map.getBoard()[startX, (startY + 1)].GetComponent<CellHandler>().isSelected = false;

        map.getBoard()[endX, endY].GetComponent<CellHandler>().isSelected = false;
        map.getBoard()[endX, endY].GetComponent<CellHandler>().hasPawn = true;
    }

    /// <summary>
    /// Mirror of the right jump: the jumped cell is (startX,startY-1) and the pawn moves -2 on
    /// world z.
    /// </summary>
    private void updatePawnLeft(int startX, int startY, int endX, int endY)
    {
        PawnHandler pawn = map.getBoard()[startX, startY].GetComponentInChildren<PawnHandler>();
        PawnHandler pawnMiddle = map.getBoard()[startX, (startY - 1)].GetComponentInChildren<PawnHandler>();

        pawn.GetComponentInChildren<Renderer>().material.color = UnityEngine.Color.black;
        pawn.transform.position += new Vector3(0, 0, -2);

        pawn.pawnX = endX;
        pawn.pawnY = endY;

        pawn.transform.SetParent(map.getBoard()[endX, endY].GetComponent<CellHandler>().transform);

        map.getBoard()[startX, startY].GetComponent<CellHandler>().isSelected = false;
        map.getBoard()[startX, startY].GetComponent<CellHandler>().hasPawn = false;

        map.getBoard()[startX, (startY - 1)].GetComponent<CellHandler>().isSelected = false;

        pawnMiddle.transform.position += new Vector3(100, 100, 100);
        Destroy(pawnMiddle);
        map.getBoard()[startX, (startY - 1)].GetComponent<CellHandler>().hasPawn = false;
        map.getBoard()[startX, (startY - 1)].GetComponent<CellHandler>().isSelected = false;

        map.getBoard()[endX, endY].GetComponent<CellHandler>().isSelected = false;
        map.getBoard()[endX, endY].GetComponent<CellHandler>().hasPawn = true;
    }

    /// <summary>
    /// Up decreases the x index: the jumped cell is (startX-1,startY) and the pawn moves -2 on
    /// world x.
    /// </summary>
    private void updatePawnUp(int startX, int startY, int endX, int endY)
    {
        PawnHandler pawn = map.getBoard()[startX, startY].GetComponentInChildren<PawnHandler>();
        PawnHandler pawnMiddle = map.getBoard()[(startX - 1), startY].GetComponentInChildren<PawnHandler>();

        pawn.GetComponentInChildren<Renderer>().material.color = UnityEngine.Color.black;
        pawn.transform.position += new Vector3(-2, 0, 0);

        pawn.pawnX = endX;
        pawn.pawnY = endY;

        pawn.transform.SetParent(map.getBoard()[endX, endY].GetComponent<CellHandler>().transform);

        map.getBoard()[startX, startY].GetComponent<CellHandler>().isSelected = false;
        map.getBoard()[startX, startY].GetComponent<CellHandler>().hasPawn = false;

        pawnMiddle.transform.position += new Vector3(100, 100, 100);
        Destroy(pawnMiddle);
        map.getBoard()[(startX - 1), startY].GetComponent<CellHandler>().hasPawn = false;
        map.getBoard()[(startX - 1), startY].GetComponent<CellHandler>().isSelected = false;

        map.getBoard()[endX, endY].GetComponent<CellHandler>().isSelected = false;
        map.getBoard()[endX, endY].GetComponent<CellHandler>().hasPawn = true;
    }

    /// <summary>
    /// Down increases x: the jump passes over (startX+1,startY) and moves the pawn +2 on world x.
    /// </summary>
    private void updatePawnDown(int startX, int startY, int endX, int endY)
    {
        PawnHandler pawn = map.getBoard()[startX, startY].GetComponentInChildren<PawnHandler>();
        PawnHandler pawnMiddle = map.getBoard()[(startX + 1), startY].GetComponentInChildren<PawnHandler>();

        pawn.GetComponentInChildren<Renderer>().material.color = UnityEngine.Color.black;
        pawn.transform.position += new Vector3(2, 0, 0);

        pawn.pawnX = endX;
        pawn.pawnY = endY;

        pawn.transform.SetParent(map.getBoard()[endX, endY].GetComponent<CellHandler>().transform);

        map.getBoard()[startX, startY].GetComponent<CellHandler>().isSelected = false;
        map.getBoard()[startX, startY].GetComponent<CellHandler>().hasPawn = false;

        pawnMiddle.transform.position += new Vector3(100, 100, 100);
        Destroy(pawnMiddle);
        map.getBoard()[(startX + 1), startY].GetComponent<CellHandler>().hasPawn = false;
        map.getBoard()[(startX + 1), startY].GetComponent<CellHandler>().isSelected = false;

        map.getBoard()[endX, endY].GetComponent<CellHandler>().isSelected = false;
        map.getBoard()[endX, endY].GetComponent<CellHandler>().hasPawn = true;
    }
}
