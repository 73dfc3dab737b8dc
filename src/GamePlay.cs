/*
 * Spawns the board prefab chosen by the static boardType, which the menu sets before loading this
 * scene; being static, it keeps its value across the scene load. Each branch loads a prefab from
 * Resources under Games/ and instantiates it at the origin. That board's own Start then builds the
 * cells and pawns. A boardType that matches no branch spawns nothing.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour
{
    public static BoardType boardType;

    private GameObject board;

    /// <summary>
    /// Start runs once per object and the branches are exclusive, so this component spawns at most
    /// one board per scene load.
    /// </summary>
    private void Start()
    {
        if (boardType == BoardType.standard)
        {
            if(board != null)
            {
                Destroy(board);
            }
            // board holds the loaded prefab asset, not the instance that Instantiate returns.
            board = Resources.Load<GameObject>("Games/StandardBoard");
            Instantiate(board, new Vector3(0, 0, 0), Quaternion.identity);
        }


        else if(boardType == BoardType.arrow)
        {
            if (board != null)
            {
                Destroy(board);
            }
            board = Resources.Load<GameObject>("Games/ArrowBoard");
            Instantiate(board, new Vector3(0, 0, 0), Quaternion.identity);
        }
        else if (boardType == BoardType.cross)
        {
            if (board != null)
            {
                Destroy(board);
            }
            board = Resources.Load<GameObject>("Games/CrossBoard");
            Instantiate(board, new Vector3(0, 0, 0), Quaternion.identity);
        }
        else if(boardType == BoardType.diamond)
        {
            if (board != null)
            {
                Destroy(board);
            }
            board = Resources.Load<GameObject>("Games/DiamondBoard");
            Instantiate(board, new Vector3(0, 0, 0), Quaternion.identity);
        }
        else if (boardType == BoardType.plus)
        {
            if (board != null)
            {
                Destroy(board);
            }
            board = Resources.Load<GameObject>("Games/PlusBoard");
            Instantiate(board, new Vector3(0, 0, 0), Quaternion.identity);
        }
        else if (boardType == BoardType.pyramid)
        {
            if (board != null)
            {
                Destroy(board);
            }
            board = Resources.Load<GameObject>("Games/PyramidBoard");
            Instantiate(board, new Vector3(0, 0, 0), Quaternion.identity);
        }
        else if (boardType == BoardType.fireplace)
        {
            if (board != null)
            {
                Destroy(board);
            }
            board = Resources.Load<GameObject>("Games/FireplaceBoard");
            Instantiate(board, new Vector3(0, 0, 0), Quaternion.identity);
        }
    }

  
}
