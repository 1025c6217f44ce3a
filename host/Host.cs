// The console host: does Unity's part for the game's scripts. It builds the three scenes that the
// scripts load in code, wires the scripts' fields, runs frames of 0.02 s and delivers the player's
// clicks and the physics contacts typed on its input. It does no script's work.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Stubs;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Host
{
    const float FrameTime = 0.02f;

    /// <summary>Starts the game in "Loading", which goes on to "MainMenu".</summary>
    public Host()
    {
        // Reset must come first: it clears the objects, saved settings and ad flags left by an
        // earlier Host in the same process, and the tests start one Host per test.
        Engine.Reset();
        Engine.build = Build;
        // LoadScene only marks the scene as next. The first frame builds Loading, whose Build
        // queues MainMenu. The second frame builds MainMenu and runs its Awake and Start, so the
        // menu is live when the constructor returns.
        SceneManager.LoadScene("Loading");
        Frames(2);
    }

    public void Run(TextReader input)
    {
        string line;
        // Reading stops at the end of input, or once Application.Quit has set Engine.quit; any
        // lines after that are not read.
        while (!Engine.quit && (line = input.ReadLine()) != null)
            Do(line);
    }

    public void Do(string line)
    {
        // Empty entries are dropped, so extra spaces do no harm and a blank line does nothing.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        // Any failure is printed with its line, and the run goes on with the next line. That
        // covers a missing word (IndexOutOfRangeException), a number that does not parse, an
        // unknown name, or an exception thrown inside a script.
        try
        {
            switch (words[0])
            {
                case "click": Click(words[1], words.ElementAtOrDefault(2)); break;
                case "enter": Contact(words, "OnTriggerEnter"); break;
                case "exit": Contact(words, "OnTriggerExit"); break;
                case "hit": Contact(words, "OnCollisionEnter"); break;
                // Seconds become whole frames, rounded half to even: wait 0.1 runs 5 frames, wait
                // 0.03 gives 1.5 and runs 2, wait 0.01 gives 0.5 and runs none, and a negative
                // time runs none.
                case "wait": Frames((int)MathF.Round(Number(words[1]) / FrameTime)); break;
                // Only the world position is set: the rotation is kept, and no script is told of
                // the move.
                case "place": Find(words[1]).transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4])); break;
                case "show": Show(words.Length > 1 ? Find(words[1]) : null); break;
                default: throw new ArgumentException("unknown command");
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("cannot follow '" + line + "': " + e.Message);
        }
    }

    public GameObject Find(string name)
    {
        // Searches the open scene in creation order, inactive objects included; templates are not
        // in the list, so they cannot be found.
        return Engine.objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);
    }

    static float Number(string text)
    {
        // Invariant culture, so a dot is the decimal point on any machine.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static void Frames(int count)
    {
        // A frame first builds any scene queued by LoadScene, so a load asked for in one frame
        // takes effect at the start of the next.
        for (int i = 0; i < count; i++)
            Engine.Frame(FrameTime);
    }

    /// <summary>A button press: the public method of the first script of that type in the scene.</summary>
    static void Click(string call, string number)
    {
        var names = call.Split('.');
        // The first object in creation order with a component of that class name wins. Inactive
        // objects are not skipped, so a script on a hidden object can still be clicked.
        var script = Engine.objects.Select(o => o.GetComponent(names[0])).FirstOrDefault(c => c != null) ?? throw new ArgumentException("no script " + names[0]);
        // GetMethod without binding flags finds public methods only.
        var method = script.GetType().GetMethod(names[1]) ?? throw new ArgumentException("no method " + call);
        // Every parameter gets the same number, converted to its type: click PlayerAI.adjSpeed 20
        // passes 20. A method with no parameters ignores the number; one with parameters but no
        // number fails, because Number is given null.
        var args = method.GetParameters().Select(p => Convert.ChangeType(Number(number), p.ParameterType)).ToArray();
        // DoNotWrapExceptions lets a script's exception reach Do's catch with its own message, not
        // wrapped in a TargetInvocationException.
        method.Invoke(script, System.Reflection.BindingFlags.DoNotWrapExceptions, null, args, null);
    }

    /// <summary>A contact on OBJECT from a collider on a new object named OTHER, with TAG.</summary>
    void Contact(string[] words, string message)
    {
        var target = Find(words[1]);
        // The other object is new on every contact and stays in the open scene, so repeated
        // contacts add more objects with the same name.
        var other = new GameObject(words[2]) { tag = words.ElementAtOrDefault(3) ?? "Untagged" };
        var collider = other.AddComponent<Collider>();
        // A collision receives a Collision naming the other object; a trigger receives the new
        // Collider itself. SendMessage delivers nothing if the target is inactive.
        target.SendMessage(message, message == "OnCollisionEnter" ? new Collision { gameObject = other } : collider);
    }

    static void Show(GameObject shown)
    {
        if (shown == null)
            Console.WriteLine("scene " + Engine.scene + ", time scale " + Time.timeScale.ToString(CultureInfo.InvariantCulture) + ", audio " + (AudioListener.pause ? "paused" : "on"));
        else
            Console.WriteLine(shown.name + (shown.activeSelf ? " on" : " off") + " at " + shown.transform.position + " facing " + shown.transform.forward);
    }

    /// <summary>
    /// The engine calls this at the start of a frame, after clearing the old scene's objects; a
    /// name other than these three leaves the scene empty.
    /// </summary>
    void Build(string scene)
    {
        // "Loading" holds no script of the game's; it goes straight on to the menu.
        if (scene == "Loading")
            SceneManager.LoadScene("MainMenu");
        else if (scene == "MainMenu")
            BuildMainMenu();
        else if (scene == "levels")
            BuildLevels();
    }

    static GameObject Make(string name, bool on = true, float x = 0, float y = 0, float z = 0)
    {
        var made = new GameObject(name);
        // While a scene is being built, SetActive prints nothing, so objects made off at build
        // time do not show up in the output.
        made.SetActive(on);
        made.transform.position = new Vector3(x, y, z);
        return made;
    }

    static T Script<T>(string name) where T : MonoBehaviour, new()
    {
        // The object gets the name passed in, which Find uses; Click instead looks the script up
        // by its class name.
        return Make(name).AddComponent<T>();
    }

    /// <summary>A template to copy (a prefab in Unity): it lies outside the scene.</summary>
    static GameObject Template(string name)
    {
        var template = new GameObject(name);
        // The constructor has just added the object to the open scene. Removing it keeps it out of
        // frames, Find and clicks, while Instantiate can still copy its name and tag.
        Engine.objects.Remove(template);
        return template;
    }

    static Image ButtonImage(string name)
    {
        return Make(name).AddComponent<Image>();
    }

    static void BuildMainMenu()
    {
        var menu = Script<MainMenu>("MainMenu");
        menu.QuitPanel = Make("QuitPanel", false);
        menu.menu_panel = Make("menu_panel", false);
        menu.levelsPanel = Make("levelsPanel", false);
        menu.levelsPanels2 = Make("levelsPanels2", false);
        menu.levelsPanel3 = Make("levelsPanel3", false);
        menu.loadingPanel = Make("loadingPanel", false);
        // An empty array: the menu is given no level buttons.
        menu.Lev_Btn = new Button[0];
        menu.busSelection = Make("busSelection", false);
        menu.busSlct = Make("busSlct", false);
        menu.bus2 = Make("bus2");
        menu.lockImg = Make("lockImg");

        var sound = Script<SoundOnOffUi>("SoundOnOffUi");
        sound.SoundButton = ButtonImage("SoundButton").gameObject;
        sound.SoundOnSprite = new Sprite { name = "SoundOnSprite" };
        sound.SoundOffSprite = new Sprite { name = "SoundOffSprite" };

        // One lock image for each level after the first.
        Script<LevelManager>("LevelManager").LockImages = Enumerable.Range(0, 20).Select(i => Make("LockImages[" + i + "]")).ToArray();
    }

    static void BuildLevels()
    {
        // MainUi starts before LevelHandler, whose Start then holds the time until the instructions are read.
        var ui = Script<MainUi>("MainUi");
        ui.pause_panel = Make("pause_panel", false);
        ui.youWon = Make("youWon", false);
        ui.loadingPanel = Make("loadingPanel", false);

        // Created after MainUi, and the engine calls Awake and Start in the order objects were
        // made.
        var handler = Script<LevelHandler>("LevelHandler");
        // Twenty-one level objects, indexes 0 to 20, all off when built.
        handler.levels = Enumerable.Range(0, 21).Select(i => Make("levels[" + i + "]", false)).ToArray();
        handler.inst1 = Make("inst1", false);
        handler.inst2 = Make("inst2", false);

        var player = Make("Player");
        player.tag = "Player";

        var cameras = Script<CameraChange>("CameraChange");
        cameras.frontCam = Make("frontCam", false);
        cameras.upperCam = Make("upperCam", false);
        cameras.passengerCam = Make("passengerCam", false);
        cameras.drivingCam = Make("drivingCam", false);
        // Placed at the player's position plus the follow offset, so with the player at the origin
        // the camera starts where CameraFollow aims it.
        cameras.maincam = Make("maincam", true, 0, 3, -8);
        cameras.maincam2 = Make("maincam2");
        cameras.Sittingpassengers = Make("Sittingpassengers", false);
        cameras.Sittingpassengers3 = Make("Sittingpassengers3", false);
        var follow = cameras.maincam.AddComponent<CameraFollow>();
        follow.target = player.transform;
        follow.offset = new Vector3(0, 3, -8);

        // The AI bus starts turned away from its first waypoint.
        var bus = Make("bus");
        // Faces -Z while wayPoint0 lies at +Z, so the bus must turn all the way round.
        bus.transform.rotation = Quaternion.LookRotation(new Vector3(0, 0, -1));
        var ai = bus.AddComponent<PlayerAI>();
        ai.wayPointParents = Make("wayPointParents").transform;
        // A 20-unit square on the ground; the array order is the order the waypoints are visited.
        var corners = new[] { new Vector3(0, 0, 20), new Vector3(20, 0, 20), new Vector3(20, 0, 0), new Vector3(0, 0, 0) };
        for (int i = 0; i < corners.Length; i++)
            Make("wayPoint" + i, true, corners[i].x, corners[i].y, corners[i].z).transform.SetParent(ai.wayPointParents);

        var losePanel = Make("losePanel", false);
        var truck = Make("truck", true, 50, 0, 10);
        // The truck faces +X.
        truck.transform.rotation = Quaternion.LookRotation(new Vector3(1, 0, 0));
        truck.AddComponent<CarControls>();
        var effect = truck.AddComponent<Effect>();
        effect.bus = bus;
        effect.truck = truck;
        effect.bomb = Make("bomb", false);
        effect.bomb.AddComponent<ObjectLosePanel>().losePanel = losePanel;
        effect.sound = Make("crashSound", false);
        effect.music = Make("music");

        var station = Script<StationCollider>("station");
        station.windowButton = Make("windowButton", false);
        station.stationarrow = Make("stationarrow");
        var left = Script<LeftStation>("stationExit");
        left.Losepanel = losePanel;
        left.leftStationPanel = Make("leftStationPanel", false);

        var turn = Script<ColliderTurn>("turn");
        turn.slider = Make("slider");
        turn.slider2 = Make("slider2", false);
        turn.slider2.AddComponent<RuleBreakLose>().losePanel = losePanel;

        var signal = Script<SignalLight>("signal");
        signal.redlight = Make("redlight", false);
        signal.yellowlight = Make("yellowlight", false);
        signal.greenlight = Make("greenlight");

        var rotation = Script<Rotation>("rotation");
        rotation.bus = Make("controlBus", true, 100, 0, 0);
        var control = rotation.bus.AddComponent<BusControl>();
        // Disabled, so the engine runs neither its Start nor its Update until a script enables it.
        control.enabled = false;
        control.target = Make("controlBusTarget", true, 150, 0, 50).transform;

        var tag = Script<Tag>("tag");
        tag.play = Make("play", true, -50, 0, 0);
        var mover = tag.play.AddComponent<Myscript>();
        // Disabled as well, so the mover stays put until a script enables it.
        mover.enabled = false;
        mover.target = Make("playTarget", true, -40, 0, 10).transform;
        mover.speed = 5;

        var debris = Script<PrefabKura>("debris");
        // Clones are made at this position, which the debris test checks.
        debris.transform.position = new Vector3(5, 0, 30);
        debris.shaapar = Template("shaapar");
        debris.box = Template("box");
        debris.drum = Template("drum");
        debris.shaapar2 = Template("shaapar2");
        debris.shaapar3 = Template("shaapar3");
        debris.sound = Make("debrisSound", false);

        var forklift = Script<PlayerScript>("forklift");
        forklift.lifter_button = ButtonImage("lifter_button").gameObject;
        forklift.forkjack = Make("forkjack");
        // The Animator stub only stores the bools that the forklift script sets.
        forklift.forkjack.AddComponent<Animator>();
        forklift.forksup = new Sprite { name = "forksup" };
        forklift.forksdown = new Sprite { name = "forksdown" };
    }
}
