/*
 * Base for the board layouts: a 7 by 7 cell grid they fill, with static game-over and pawn-count
 * state.
 */
using UnityEngine;

public class Board : MonoBehaviour
{
    public static bool isGameOver = false;
    public static int pawnCount;
    protected int mapSizeX = 7;
    protected int mapSizeY = 7;
    protected GameObject[,] gameBoard;
    protected GameObject cellPrefab;


    public AudioSource sound;


    public GameObject[,] getBoard() { return gameBoard; }

    private void Start()
    {

    }
}
