/*
 * Menu button handlers. Each game button resets the game-over flag, stores the layout's starting
 * pawn count and board type, then loads the next scene in build order, where GamePlay reads the
 * type. Static fields survive the scene load, which is what makes this hand-off work.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuHandler : MonoBehaviour
{
    public void standardGame()
    {
        Board.isGameOver = false;
        // Each count must equal the pawns its layout places, since pawnCount is decremented once
        // per jump: 32 here, 6 cross, 17 arrow, 24 diamond, 11 fireplace.
        Board.pawnCount = 32;
        GamePlay.boardType = BoardType.standard;

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex+1);
    }
    public void crossGame()
    {
        Board.isGameOver = false;
        Board.pawnCount = 6;
        GamePlay.boardType = BoardType.cross;

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    public void arrowGame()
    {
        Board.isGameOver = false;
        Board.pawnCount = 17;
        GamePlay.boardType = BoardType.arrow;

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    public void diamondGame()
    {
        Board.isGameOver = false;
        Board.pawnCount = 24;
        GamePlay.boardType = BoardType.diamond;

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    public void fireplaceGame()
    {
        Board.isGameOver = false;
        Board.pawnCount = 11;
        GamePlay.boardType = BoardType.fireplace;

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    public void plusGame()
    {
        Board.isGameOver = false;
        Board.pawnCount = 9;
        GamePlay.boardType = BoardType.plus;

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    public void pyramidGame()
    {
        Board.isGameOver = false;
        Board.pawnCount = 16;
        GamePlay.boardType = BoardType.pyramid;

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    /// <summary>
    /// Loads the scene before this one in build order.
    /// </summary>
    public void goBack()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
    }

    public void exitGame()
    {
        // Application.Quit has no effect when running inside the editor.
        Application.Quit();
    }
}
