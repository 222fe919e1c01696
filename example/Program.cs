// The host's part, played by Unity in the real game: builds the game's scene in code, as the scene
// file and the inspector would, then runs one frame for each command read from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Instance fields of both visibilities, so Add and the set command can reach private
    /// serialized fields as well as public ones.
    /// </summary>
    const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    const string Help = "commands: press NAME | key K | move X Y | click X Y | set NAME active BOOL | set NAME COMPONENT FIELD VALUE | wait N | show";
    /// <summary>
    /// Only bit 8 is set (value 256); Tile puts every tile prefab on layer 8, so a Raycast with
    /// this mask tests (256 &amp; 1 &lt;&lt; 8) != 0 and matches tiles only.
    /// </summary>
    static readonly LayerMask tiles = 1 << 8;
    /// <summary>
    /// Registry behind Obj, press and set; prefabs and Instantiate clones are not in it, so
    /// commands cannot reach them by name.
    /// </summary>
    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

    public static void Main()
    {
        Build();
        Console.WriteLine(Help);
        string line;
        // ReadLine returns null at the end of input, which ends the program.
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>
    /// The scene object of that name; the first call makes it, empty and inactive unless asked.
    /// </summary>
    public static GameObject Obj(string name, bool active = false)
    {
        if (!named.TryGetValue(name, out GameObject go))
        {
            // The GameObject constructor adds the object to Engine.scene, so scene order (and so
            // script order in a frame) follows the order of first mention here.
            named[name] = go = new GameObject(name);
            go.SetActive(active);
        }
        return go;
    }

    /// <summary>
    /// Gives the named object a component, and sets its fields from name and value pairs.
    /// </summary>
    static T Add<T>(string name, params object[] fields) where T : Component
    {
        // The active flag only applies when the object is new; Template and Rotate call Obj(name)
        // first so their objects stay inactive when this runs.
        GameObject go = Obj(name, true);
        // Reuses an existing component, so repeated Add calls of one type on one name set fields
        // on the same instance.
        T component = go.GetComponent<T>() ?? go.AddComponent<T>();
        // Fields come in name and value pairs; every name must be a field of T and every value
        // must fit that field's type, or reflection throws.
        for (int i = 0; i < fields.Length; i += 2)
        {
            typeof(T).GetField((string)fields[i], Fields).SetValue(component, fields[i + 1]);
        }
        return component;
    }

    static Button Btn(string name, UnityAction onClick, bool locked = false)
    {
        // Locked buttons start with interactable false; the shop scripts' enable methods set it
        // back to true.
        Button button = Add<Button>(name, "interactable", !locked);
        button.onClick.AddListener(onClick);
        return button;
    }

    /// <summary>
    /// What a scene's button can do with no script: set objects active.
    /// </summary>
    static UnityAction Open(params string[] names)
    {
        // Obj creates any object not yet made as inactive, then the click activates it.
        return () => Array.ForEach(names, name => Obj(name).SetActive(true));
    }

    /// <summary>
    /// A prefab on the tiles layer, with a 1 x 1 collider.
    /// </summary>
    static GameObject Tile(string name, string tag)
    {
        // Removed from the scene, the tile itself never runs scripts or answers Raycast; only its
        // Instantiate clones do.
        GameObject tile = Engine.Prefab(new GameObject(name));
        tile.tag = tag;
        // Layer 8 is the bit held by tiles.
        tile.layer = 8;
        tile.AddComponent<Collider2D>();
        return tile;
    }

    /// <summary>
    /// An inactive template with its placement script, which places a tile with that tag.
    /// </summary>
    static void Template<T>(string name, string tag, int cost, params object[] fields) where T : Component
    {
        Obj(name);
        // The placed tile is named without Temp, for example corridorEhTemp gives corridorEh; the
        // three shared pairs come after the caller's, so they are set last.
        Add<T>(name, fields.Concat(new object[] { "finalObject", Tile(name.Replace("Temp", ""), tag), "cost", cost, "allTilesLayer", tiles }).ToArray());
    }

    static void Rotate(string holder, string up, string right, string down, string left)
    {
        Obj(holder);
        // The four templates must already exist with their scripts; a missing name would get a new
        // empty inactive object.
        Add<FourRotateScript>(holder, "UpTemp", Obj(up), "RightTemp", Obj(right), "DownTemp", Obj(down), "LeftTemp", Obj(left));
    }

    public static void Build()
    {
        Engine.scene.Clear();
        named.Clear();

        // With orthographicSize 4, ScreenToWorldPoint maps 2 * 4 / 800 = 0.01 units per pixel, so
        // a click at (900, 500) lands one unit right and up of the camera; the MainCamera tag is
        // what Camera.main looks for.
        Add<Camera>("CamObj", "orthographicSize", 4f).gameObject.tag = "MainCamera";
        Add<CameraController>("CamObj", "panLimit", new Vector2(20, 10));
        Add<PauseMenu>("gui");
        Add<MainTopPanelScript>("topPanel", "moneyInt", 5000);
        Add<SallaryScript>("SallaryParent");
        Add<StatScript>("StatsScriptHolder", "dangerLevel", 50f);
        CloseGrid closeGrid = Add<CloseGrid>("closeGridObject");
        // These Obj calls create the templates early as inactive, empty objects; the Template
        // calls below then add their scripts without activating them.
        EZbuyScript shop = Add<EZbuyScript>("EZbuyScriptObj", "corridorEtemp", Obj("corridorEhTemp"), "TcorridorEtemp", Obj("TcorridorEupTemp"),
            "BlastDoorHTemp", Obj("blastDoorHTemp"), "BlastDoorVTemp", Obj("blastDoorVTemp"), "BlastDoorTempScriptHolder", Obj("blastDoorRotateScriptHolder"));

        Btn("ShopBTN", Open("shopPanel"));
        Btn("SCPbtn", Open("scpPanel"));
        // A button with no listener.
        Add<Button>("PauseBTN");
        // The script is added to the same object before Btn adds the Button there.
        Btn("DestroyButton", Add<EnableDestroy>("DestroyButton").EnableDestroyMode);
        Btn("cancleGridButton", closeGrid.closeGrid);
        Btn("GateBtn", shop.BuyGate);
        Btn("EZbtn1", shop.BuyCorridor, true);
        Btn("EZbtn2", shop.BuyTCorridor, true);
        Btn("EZbtn3", shop.BuyPlusCorridor, true);
        Btn("EZbtn4", shop.BuyLCorridor, true);
        Btn("EZbtn5", shop.BuyOffice1, true);
        Btn("EZbtn6", shop.BuyOffice2, true);
        Btn("BlastDoorBtn", shop.BuyBlastDoor);
        Btn("LCbtn", Open("EZLCcheckpointTemp", "grid"), true);
        Btn("HCbtn", Open("HCLCcheckpointTemp", "grid"), true);
        Add<LCbuyScript>("LCbuyScriptObj", "LCbtns", new[] { Btn("LCcorridorBtn", Open("CorridorLChTemp", "grid"), true), Btn("LCofficeBtn", Open("OfficeLCTempScriptHolder", "grid"), true) });
        Add<HCbuyScript>("HCbuyScriptObj", "HCbtns", new[] { Btn("HCcorridorBtn", Open("CorridorHChTemp", "grid"), true) });
        Add<UnlockSCPsScript>("SCPsShopBody", "EZscpBTNs", new[] { Btn("SCP173btn", Open("SCP173rotateScriptHolder", "grid"), true) },
            "LCscpBTNs", new[] { Btn("SCP049btn", Open("SCP049rotateScriptHolder", "grid"), true) },
            "HCscpBTNs", new[] { Btn("SCP939btn", Open("SCP939rotateScriptHolder", "grid"), true) });

        // Needs GateBtn to have been given its Button earlier in Build, or theButton would be
        // null; the same holds for LCbtn, HCbtn and the SCP buttons.
        Template<TemplateCheckpointScript>("gateTemp", "gate", 100, "IsGate", true, "UnlockSCPsCatagory", 1, "DisableBTNwhenBought", true, "theButton", Obj("GateBtn").GetComponent<Button>(), "cancleWhenBought", true);
        Template<TemplateCheckpointScript>("EZLCcheckpointTemp", "checkpoint", 1000, "IsLCcheckpoint1", true, "UnlockSCPsCatagory", 2, "DisableBTNwhenBought", true, "theButton", Obj("LCbtn").GetComponent<Button>(), "cancleWhenBought", true);
        Template<TemplateCheckpointScript>("HCLCcheckpointTemp", "checkpoint", 1000, "IsLCcheckpoint2", true, "UnlockSCPsCatagory", 3, "DisableBTNwhenBought", true, "theButton", Obj("HCbtn").GetComponent<Button>(), "cancleWhenBought", true);
        Template<TemplateScript>("corridorEhTemp", "EZcorridorH", 50);
        Template<TemplateScript>("corridorEvTemp", "EZcorridorV", 50);
        Template<TemplateScript>("CorridorLChTemp", "LCcorridorH", 50);
        Template<TemplateScript>("CorridorHChTemp", "HCcorridorH", 50);
        Template<TemplateScript>("PlusCorridorETemp", "Untagged", 100);
        foreach (string turn in new[] { "up", "right", "down", "left" })
        {
            // Gives TcorridorEupTemp and its three turns, the names Rotate and the shop use.
            Template<TemplateScript>("TcorridorE" + turn + "Temp", "Untagged", 80);
            Template<TemplateScriptEoffice>("OfficeLC" + turn + "Temp", "LCofficeTag", 600, "SallaryNum", 60, "cancleWhenBought", true);
        }
        foreach (string turn in new[] { "", "2", "3", "4" })
        {
            // The empty suffix yields LcorridorETemp, the first of Rotate's four.
            Template<TemplateScript>("LcorridorE" + turn + "Temp", "Untagged", 60);
        }
        foreach (string office in new[] { "Office1ETemp", "Office1EhTemp", "Office2ETemp", "Office2EhTemp" })
        {
            Template<TemplateScriptEoffice>(office, "EZofficeTag", 500, "SallaryNum", 50, "cancleWhenBought", true);
        }
        foreach (string scp in new[] { "173", "049", "939" })
        {
            foreach (string turn in new[] { "Up", "Right", "Down", "Left" })
            {
                // For example SCP173roomTempUp, whose placed tile becomes SCP173roomUp.
                Template<TemplateScriptSCPs>("SCP" + scp + "roomTemp" + turn, "SCProom", 2000, "SallaryNum", 100, "increaseDangerBy", 10, "theButton", Obj("SCP" + scp + "btn").GetComponent<Button>(), "cancleWhenBought", true);
            }
            Rotate("SCP" + scp + "rotateScriptHolder", "SCP" + scp + "roomTempUp", "SCP" + scp + "roomTempRight", "SCP" + scp + "roomTempDown", "SCP" + scp + "roomTempLeft");
        }
        Template<TemplateScriptBlastDoorH>("blastDoorHTemp", "blastDoor", 300, "Horizontal", true, "SallaryNum", 20, "increaseDangerBy", 5);
        // Horizontal is left at its default, false.
        Template<TemplateScriptBlastDoorH>("blastDoorVTemp", "blastDoor", 300, "SallaryNum", 20, "increaseDangerBy", 5);
        Rotate("TcorridorScriptHolder", "TcorridorEupTemp", "TcorridorErightTemp", "TcorridorEdownTemp", "TcorridorEleftTemp");
        Rotate("LcorridorETempScriptHolder", "LcorridorETemp", "LcorridorE2Temp", "LcorridorE3Temp", "LcorridorE4Temp");
        Rotate("OfficeLCTempScriptHolder", "OfficeLCupTemp", "OfficeLCrightTemp", "OfficeLCdownTemp", "OfficeLCleftTemp");

        Obj("DestroyTemp");
        GameObject explosion = Engine.Prefab(new GameObject("explosion"));
        explosion.tag = "explosion";
        Add<DeleteScript>("DestroyTemp", "ExplosionObject", explosion, "allTilesLayer", tiles, "blastDoorRemovalDLincreaseBy", 5f,
            "EZofficeTemp", Obj("Office1ETemp"), "LCofficeTemp", Obj("OfficeLCupTemp"));
        // One boulder prefab, three active clones named boulder(Clone) placed on cells, each a
        // tile that Raycast can hit.
        GameObject boulder = Tile("boulder", "boulder");
        foreach (Vector3 cell in new[] { new Vector3(3, 3, 0), new Vector3(-4, -2, 0), new Vector3(6, -3, 0) })
        {
            UnityEngine.Object.Instantiate(boulder, cell, Quaternion.identity);
        }

        Enable_DisableCamMovement camMovement = Add<Enable_DisableCamMovement>("CamMovementBtns");
        Btn("EnableCamBtn", camMovement.EnableCamMovement);
        Btn("DisableCamBtn", camMovement.DisableCamMovement);
        Btn("DevMoneyBtn", Add<DevMoneyEnableing>("DevMoneyBtn").EnableDisableDevMoney);
        Add<InputField>("passwordSpace", "text", "");
        Obj("loginPanel", true);
        Btn("SubmitPasswordBtn", Add<devPasswordScript>("SubmitPasswordBtn", "password", "dev123").SubmitPassword);
        Add<AudioSource>("SoundFXholder");
        Add<Slider>("volumeSlider", "value", 1f);
        Add<Text>("percentageText");
        Add<VolumePercentageChangeScript>("VolumeSettings");
        Add<ChangeSFXvolume>("VolumeSettings");
        Add<AudioSource>("SoundBtn");
        // The clip's name is what AudioSource.PlayOneShot prints.
        Add<ButtonSound>("SoundBtn", "sound", new AudioClip { name = "click" });
        Btn("ButtonScriptBtn", Add<ButtonScript>("ButtonScriptBtn").button);
        Add<Image>("LoadingBar");
        Add<CircleLoadingScript>("radialLoadingBar", "currentAmount", 100f, "speed", 10f, "LoadingBar", Obj("LoadingBar").transform);
        Btn("ResetLoadingBtn", Add<TemporaryScript>("ResetLoadingBtn", "radialProgressBar", Obj("radialLoadingBar")).ResetLoadingCircle);
        FollowPanelScript follow = Add<FollowPanelScript>("FollowPanel");
        Btn("CloseFollowBtn", follow.CoseFollowPanel);
        Btn("YoutubeBtn", follow.OpenYoutube);
        Btn("PatreonBtn", follow.OpenPatreon);
        Btn("DiscordBtn", follow.OpenDiscord);
        Obj("Benchmark03");
        Add<TMPro.Examples.Benchmark03>("Benchmark03", "NumberOfNPC", 3, "TheFont", new Font { name = "TheFont", material = new Material { name = "TheFontMaterial" } });

        // Every other field that the inspector would fill points at the object named after it.
        foreach (GameObject go in named.Values.ToArray())
        {
            foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
            {
                foreach (FieldInfo field in script.GetType().GetFields(Fields))
                {
                    // Fields already set, and private ones without SerializeField, are left alone;
                    // value-type fields are never null, so they are never touched here.
                    if (field.GetValue(script) != null || !(field.IsPublic || field.IsDefined(typeof(SerializeField))))
                    {
                        continue;
                    }
                    if (field.FieldType == typeof(GameObject))
                    {
                        // A public GameObject field named grid, for example, gets the same grid
                        // object that the Open buttons activate.
                        field.SetValue(script, Obj(field.Name));
                    }
                    else if (typeof(Component).IsAssignableFrom(field.FieldType))
                    {
                        // Component fields get that component from the object named like the
                        // field, added if missing; arrays and other types stay null.
                        field.SetValue(script, Obj(field.Name).GetComponent(field.FieldType) ?? Obj(field.Name).AddComponent(field.FieldType));
                    }
                }
            }
        }
        // The scene starts: every script's Start runs before the player's first input.
        Engine.Frame();
    }

    /// <summary>
    /// Runs one command: its input goes to the next frame, which runs; wait N runs N frames.
    /// </summary>
    public static void Run(string line)
    {
        // Splitting with empty entries removed means an empty line yields no words, so
        // FirstOrDefault gives null, the default case prints Help and no frame runs.
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Every accepted command advances exactly one frame unless wait changes it.
        int frames = 1;
        try
        {
            switch (word.FirstOrDefault())
            {
                case "press":
                    // An unknown name throws KeyNotFoundException, which is printed below, and no
                    // frame runs.
                    named[word[1]].GetComponent<Button>().Click();
                    break;
                case "key":
                    // The name is kept as typed; GetKeyDown(KeyCode) lowercases, so key escape
                    // matches KeyCode.Escape but key Escape does not.
                    Input.PressKey(word[1]);
                    break;
                case "move":
                case "click":
                    // Screen pixels with the origin at the bottom left; the invariant culture
                    // makes 1.5 parse the same on every system.
                    Input.mousePosition = new Vector3(float.Parse(word[1], CultureInfo.InvariantCulture), float.Parse(word[2], CultureInfo.InvariantCulture), 0);
                    if (word[0] == "click")
                    {
                        Input.Click();
                    }
                    break;
                // A set with fewer than three words throws IndexOutOfRangeException here and is
                // reported like any other failure.
                case "set" when word[2] == "active":
                    named[word[1]].SetActive(bool.Parse(word[3]));
                    break;
                case "set":
                    // Matches on the short type name, so set topPanel MainTopPanelScript moneyInt
                    // 9000 finds that script; First throws if none match.
                    Component component = named[word[1]].GetComponents<Component>().First(c => c.GetType().Name == word[2]);
                    FieldInfo field = component.GetType().GetField(word[3], Fields);
                    // The value is the rest of the line joined back with spaces, so it may hold
                    // spaces; Convert.ChangeType handles strings and primitive types.
                    field.SetValue(component, Convert.ChangeType(string.Join(" ", word.Skip(4)), field.FieldType, CultureInfo.InvariantCulture));
                    break;
                case "wait":
                    // wait 0 or a negative count runs no frame.
                    frames = int.Parse(word[1]);
                    break;
                case "show":
                    break;
                default:
                    Console.WriteLine(Help);
                    return;
            }
        }
        catch (Exception e)
        {
            // A failed command runs no frame, so the game state is left as it was.
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
            return;
        }
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
        // word has at least one entry here, because an empty line returned through the default
        // case.
        if (word[0] == "show")
        {
            // The print follows the frame, so it shows the state after that frame.
            Show();
        }
    }

    /// <summary>
    /// What a player sees: the top panel's figures, then every active object with its position and
    /// the settings of its engine parts (UI, text, sound, camera).
    /// </summary>
    static void Show()
    {
        Console.WriteLine("money " + Obj("topPanel").GetComponent<MainTopPanelScript>().moneyInt + ", payroll " + Obj("SallaryParent").GetComponent<SallaryScript>().SallaryInt
            + ", danger " + Obj("StatsScriptHolder").GetComponent<StatScript>().dangerLevel + ", GridOn " + Obj("gui").GetComponent<PauseMenu>().GridOn);
        // Prefabs are out of the scene and inactive templates are skipped.
        foreach (GameObject go in Engine.scene.Where(go => go.activeSelf))
        {
            string line = go.name + " " + go.transform.position;
            // Transform is neither excluded type, so each line also shows a Transform entry.
            foreach (Component component in go.GetComponents<Component>().Where(c => !(c is MonoBehaviour || c is Collider2D)))
            {
                // DeclaredOnly leaves out inherited fields such as enabled and name, and statics
                // such as Camera's pixel sizes are excluded too.
                line += " " + component.GetType().Name + "(" + string.Join(", ", component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
                    .Select(f => f.Name + "=" + f.GetValue(component))) + ")";
            }
            Console.WriteLine(line);
        }
    }
}
