/*
 * Shows the pawn count from Board's static state each frame and switches to a game-over message
 * once Board.isGameOver is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreHandler : MonoBehaviour {
    public Text scoreText;

    // Start is called before the first frame update
    void Start () {
        
    }

    public void updateScore (int score) {
        scoreText.text = "pawn left : " + score.ToString ();
    }

    void Update()
    {
        if (scoreText != null) {
			if(Board.isGameOver){
                scoreText.text = "game over".ToUpper();
                // One pawn left counts as a win; more than one is a loss.
                if(Board.pawnCount > 1){
                    scoreText.text += "\nYon loose";
                }else {
                    scoreText.text += "\nYon Won!!!";
                }

			} else {
		scoreText.text = "Pawn Left :  " + Board.pawnCount.ToString ();
			}
        

        }
    }
}
