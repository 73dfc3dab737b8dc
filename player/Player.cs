// Stands in for Unity's player: it holds what the scenes and prefabs would, loads the menu, turns
// typed commands into button presses and clicks, runs the frames and prints the screen.
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Player
{
    private static readonly string[][] buttons =
    {
        new[] { "standardGame", "crossGame", "arrowGame", "diamondGame", "fireplaceGame", "plusGame", "pyramidGame", "exitGame" },
        new[] { "goBack" },
    };

    public static bool quit;

    private static string[] Buttons => buttons[SceneManager.GetActiveScene().buildIndex];

    static Player()
    {
        Application.quitting += () => quit = true;
    }

    public static void Main()
    {
        Start();
        Console.WriteLine(Screen());
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            Command(line);
            Console.WriteLine(Screen());
        }
    }

    /// <summary>Registers the prefabs and the two scenes, then loads the menu.</summary>
    public static void Start()
    {
        quit = false;
        GameObject pawn = new GameObject("Pawn");
        pawn.AddComponent<PawnHandler>();
        pawn.AddComponent<Renderer>().material.color = Color.black;
        GameObject cell = new GameObject("Cell");
        cell.AddComponent<Renderer>();
        cell.AddComponent<CellHandler>().pawnPrefab = pawn;
        Resources.assets["Cell"] = cell;
        AddBoard<StandardBoard>("StandardBoard");
        AddBoard<ArrowBoard>("ArrowBoard");
        AddBoard<CrossBoard>("CrossBoard");
        AddBoard<DiamondBoard>("DiamondBoard");
        AddBoard<PlusBoard>("PlusBoard");
        AddBoard<PyramidBoard>("PyramidBoard");
        AddBoard<Fireplace>("FireplaceBoard");
        // A blank placeholder: the game's sound file is not here.
        Resources.assets["Audio/pawnTaken"] = new AudioClip { name = "pawnTaken" };

        SceneManager.scenes = new Action[] { BuildMenu, BuildGame };
        SceneManager.LoadScene(0);
        Settle();
    }

    private static void AddBoard<T>(string name) where T : Board, new()
    {
        GameObject board = new GameObject(name);
        board.AddComponent<T>();
        Resources.assets["Games/" + name] = board;
    }

    private static void BuildMenu()
    {
        new GameObject("Menu").AddComponent<MenuHandler>();
    }

    private static void BuildGame()
    {
        new GameObject("GamePlay").AddComponent<GamePlay>();
        GameObject score = new GameObject("Score");
        score.AddComponent<ScoreHandler>().scoreText = score.AddComponent<Text>();
        GameObject sound = new GameObject("Sound");
        sound.AddComponent<SoundHandler>();
        GameObject speaker = new GameObject("Speaker");
        speaker.transform.parent = sound.transform;
        speaker.AddComponent<AudioSource>().clip = Resources.Load<AudioClip>("Audio/pawnTaken");
        new GameObject("Back").AddComponent<MenuHandler>();
    }

    /// <summary>Runs frames until one starts no new behaviour.</summary>
    private static void Settle()
    {
        while (MonoBehaviour.RunFrame())
        {
        }
    }

    /// <summary>A button of the active scene by its method's name, or "click X Y" on a hole.</summary>
    public static void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 1 && Buttons.Contains(words[0]))
        {
            Object.FindObjectOfType<MenuHandler>().gameObject.SendMessage(words[0]);
        }
        else if (words.Length == 3 && words[0] == "click" && int.TryParse(words[1], out int x) && int.TryParse(words[2], out int y))
        {
            Click(x, y);
        }
        else
        {
            Console.WriteLine("commands: " + string.Join(" ", Buttons) + " click X Y");
        }
        Settle();
    }

    private static GameObject Hole(Board board, int x, int y)
    {
        return board == null || x < 0 || x > 6 || y < 0 || y > 6 ? null : board.getBoard()[x, y];
    }

    /// <summary>As the raycast delivers it: to the pawn on the hole if there is one, else to the hole.</summary>
    private static void Click(int x, int y)
    {
        GameObject hole = Hole(Object.FindObjectOfType<Board>(), x, y);
        if (hole == null)
        {
            return;
        }
        GameObject target = hole.GetComponentInChildren<PawnHandler>()?.gameObject ?? hole;
        target.SendMessage("OnMouseDown");
        target.SendMessage("OnMouseUp");
    }

    /// <summary>The board from y 6 down to 0, read from the renderers' colours, then the score; in the menu its buttons.</summary>
    public static string Screen()
    {
        Board board = Object.FindObjectOfType<Board>();
        if (board == null)
        {
            return "buttons: " + string.Join(" ", Buttons);
        }
        StringBuilder screen = new StringBuilder();
        for (int y = 6; y >= 0; y--)
        {
            for (int x = 0; x < 7; x++)
            {
                GameObject hole = Hole(board, x, y);
                PawnHandler pawn = hole?.GetComponentInChildren<PawnHandler>();
                if (hole == null)
                {
                    screen.Append(' ');
                }
                else if (pawn != null)
                {
                    screen.Append(pawn.GetComponent<Renderer>().material.color == Color.green ? '@' : 'o');
                }
                else
                {
                    screen.Append(hole.GetComponent<Renderer>().material.color == Color.magenta ? '*' : '.');
                }
            }
            screen.AppendLine();
        }
        return screen.Append(Object.FindObjectOfType<ScoreHandler>().scoreText.text).ToString();
    }
}
