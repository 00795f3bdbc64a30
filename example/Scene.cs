// The engine's part for scene 0, in place of Unity: it creates the scene's objects, sends the frame and trigger
// messages and feeds the typed input.
using System.Globalization;
using UnityEngine;
using pumpkin.display;
using pumpkin.events;
using pumpkin.text;

/// <summary>
/// Load, Frame and Run are the entry points; Run turns one text command into input, events or
/// frames and answers with Status.
/// </summary>
public static class Scene {

    public static void Load()
    {
        // New objects add themselves to this shared list; without clearing, a reload would keep
        // the old objects and Find would return them first.
        GameObject.scene.Clear();
        // Left at 0 after a LoadLevel(0), every later Frame would rebuild the scene again.
        Application.levelToLoad = -1;

        GameObject character = new GameObject("Char");
        character.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
        character.AddComponent<Collider>();
        character.AddComponent<charMovement>();
        GameObject foot = new GameObject("footCollider");
        foot.AddComponent<Collider>();
        foot.AddComponent<footCollide>();
        GameObject front = new GameObject("loseTrigger");
        front.AddComponent<Collider>();
        front.AddComponent<loseTrigger>();
        GameObject bottom = new GameObject("gameOverTrig");
        bottom.AddComponent<Collider>();
        bottom.AddComponent<GameOverTrig>();
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<XAxisFollow>().target = character.transform;
        // Its Awake sets the instance that Overlay reads, so Overlay fails before the Awake pass
        // below.
        camera.AddComponent<MovieClipOverlayCameraBehaviour>();
        new GameObject("MainMenu").AddComponent<MainMenu>();
        GameObject platform = new GameObject("Platform");
        platform.tag = "Platform";
        platform.AddComponent<Collider>();

        // Every object gets Awake before any gets Start, each pass in creation order.
        Send("Awake");
        Send("Start");
    }

    public static void Frame()
    {
        Send("FixedUpdate");
        Send("Update");
        // Input is cleared after the messages, so a click or tap counts for exactly one frame.
        Input.mouseButtonDown = false;
        Input.touches = new Touch[0];
        // The reload waits until this frame's messages are done, so the new scene has had only
        // Awake and Start; any index other than 0 is ignored.
        if (Application.levelToLoad == 0)
        {
            Load();
        }
    }

    public static string Run(string command)
    {
        string[] words = command.Split(' ');
        switch (words[0])
        {
            // A count that is not a number falls to default; 0 or a negative count runs no frame
            // and only reports.
            case "frames" when words.Length == 2 && int.TryParse(words[1], out int count):
                for (int i = 0; i < count; i++)
                {
                    Frame();
                }
                break;
            case "click":
                Input.mouseButtonDown = true;
                Frame();
                break;
            case "tap":
                Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
                Frame();
                break;
            // words[1] is the event type and words[2] the name of an overlay child; the event is
            // dispatched with no frame run.
            case "ui" when words.Length == 3 && Overlay().getChildByName(words[2]) != null:
                Overlay().getChildByName(words[2]).dispatchEvent(new MouseEvent(words[1]));
                break;
            // The guard covers both words: 'enter footCollider Platform' sends OnTriggerEnter with
            // Platform's Collider, running no frame.
            case "enter" or "exit" when words.Length == 3 && GameObject.Find(words[1]) != null && ColliderOf(words[2]) != null:
                GameObject.Find(words[1]).SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", ColliderOf(words[2]));
                break;
            default:
                return "unknown command: " + command;
        }
        return Status();
    }

    private static void Send(string message)
    {
        foreach (GameObject gameObject in GameObject.scene)
        {
            gameObject.SendMessage(message);
        }
    }

    private static MovieClip Overlay()
    {
        // Takes the stage's first child as the menu clip; it throws when instance is unset or the
        // stage is empty.
        return (MovieClip)MovieClipOverlayCameraBehaviour.instance.stage.getChildAt(0);
    }

    private static Collider ColliderOf(string name)
    {
        GameObject gameObject = GameObject.Find(name);
        return gameObject == null ? null : gameObject.GetComponent<Collider>();
    }

    private static string Status()
    {
        MovieClip ui = Overlay();
        DisplayObject button = ui.getChildByName("startBtn");
        DisplayObject hint = ui.getChildByName("guides");
        GameObject character = GameObject.Find("Char");
        Rigidbody body = character.GetComponent<Rigidbody>();
        charMovement movement = character.GetComponent<charMovement>();
        // Invariant culture keeps '.' as the decimal mark; free is True once constraints are None,
        // and a missing named child or object throws.
        return string.Format(CultureInfo.InvariantCulture,
            "score={0} menu={1} title={2} cover={3} button={4:0.00} hint={5}/{6:0.00} x={7:0.00} vy={8:0.00} camera={9:0.00} game={10} lose={11} spin={12:0.00} free={13} best={14}",
            ((TextField)ui.getChildByName("txt")).text, button.visible, ui.getChildByName("title").visible,
            ui.getChildByName("cover").visible, button.scaleX, hint.visible, hint.alpha, character.transform.position.x,
            body.velocity.y, GameObject.Find("Main Camera").transform.position.x, movement.isGame, movement.isLose,
            body.angularVelocity.z, body.constraints == RigidbodyConstraints.None, PlayerPrefs.GetInt("BestScore"));
    }
}
