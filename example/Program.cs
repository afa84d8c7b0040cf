// Does Unity's part: builds the scenes; a typed line is a 0.5 s frame.
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds a small Level1 scene by hand and plays it from text lines. Play maps each line to one key
/// press or one collision event, runs one 0.5 s frame while Level1 is active, and then prints the
/// state.
/// </summary>
public class Game
{
    public BtnLoadsScene menu = new GameObject().AddComponent<BtnLoadsScene>();
    public StartGame startGame = new GameObject().AddComponent<StartGame>();
    public Collider finishLine = new GameObject { tag = "Finish" }.AddComponent<Collider>();
    /// <summary>
    /// One ground collision, tagged "Ground", is shared by the "ground" and "air" lines.
    /// </summary>
    Collision ground = new() { gameObject = new() { tag = "Ground" } };
    public Starsmile_move move;
    public FinishLevel finish;
    public Rigidbody body;

    public static string Scene => SceneManager.GetActiveScene().name;

    public Game()
    {
        // Play steps frames only in Level1, so lines given before "play" run no frame.
        SceneManager.LoadScene("MainMenu");
        var starsmile = startGame.player = new();
        body = starsmile.AddComponent<Rigidbody>();
        move = starsmile.AddComponent<Starsmile_move>();
        // Frame skips disabled behaviours, so move gets no Start or Update while it stays
        // disabled.
        move.enabled = false;
        move.legsBefore = new();
        startGame.countdown3 = new();
        finish = starsmile.AddComponent<FinishLevel>();
        finish.sceneString = "Level2";
        // Only these objects start inactive; legsBefore and countdown3 stay active.
        Array.ForEach(new[] { move.legsAfter = new(), finish.popperParticlesOne = new(), finish.popperParticlesTwo = new(), startGame.countdown2 = new(), startGame.countdown1 = new(), startGame.countdownGo = new() }, hidden => hidden.SetActive(false));
    }

    public void Play(params string[] lines)
    {
        foreach (var line in lines)
        {
            switch (line)
            {
                case "play": menu.LoadScene("Level1"); break;
                // Frame clears these keys, but outside Level1 no frame runs, so key presses pile
                // up until one does.
                case "a": Input.keys.Add(KeyCode.A); break;
                case "d": Input.keys.Add(KeyCode.D); break;
                case "space": Input.keys.Add(KeyCode.Space); break;
                case "ground": move.OnCollisionStay(ground); break;
                case "air": move.OnCollisionExit(ground); break;
                // This object has no tag, only the name DeathPlane.
                case "deathplane": move.OnCollisionEnter(new() { gameObject = new("DeathPlane") }); break;
                case "finish": finish.OnTriggerEnter(finishLine); break;
            }
            // The frame runs after the line's event, so a key typed on a line is seen in that same
            // frame.
            if (Scene == "Level1")
            {
                MonoBehaviour.Frame(0.5f, startGame, move, finish);
            }
            var at = move.transform.position;
            Console.WriteLine($"{Scene} x={at.x} z={at.z} lane={move.steps} vy={body.velocity.y} running={move.enabled} poppers={finish.popperParticlesOne.activeSelf}");
        }
    }

    static void Main()
    {
        var game = new Game();
        // ReadLine gives null at end of input, which ends the loop.
        while (Console.ReadLine() is string line)
        {
            game.Play(line);
        }
    }
}
