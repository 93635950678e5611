// Play: builds what each level's scripts need of their scene. Every other name the scripts look up
// is a blank placeholder of the engine stand-in. A loader runs before the level's components awake,
// so the values an inspector would hold are set first.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Levels
{
    /// <summary>
    /// The object whose script gets the level's taps.
    /// </summary>
    public static GameObject controller;

    /// <summary>
    /// Each level name maps to a builder in SceneManager.loaders, and Application.LoadLevel only
    /// accepts names found there, so this must run before the first level is loaded. Registering a
    /// name again replaces its builder.
    /// </summary>
    public static void Register()
    {
        SceneManager.loaders["0_MainMenu"] = () =>
        {
            // The main menu gets its stage and a BgSound object with BgSoundController.
            Stage<MainMenu>("MainMenu");
            Make("BgSound", 0, 0).AddComponent<BgSoundController>();
        };
        SceneManager.loaders["1_Selection"] = () =>
        {
            // The laoding object is created inactive and handed to the selection controller's
            // field.
            Stage<SelectionScript>("Selection").laoding = Make("laoding", 0, 0, false);
            // The five stage buttons start with their tk2dButton disabled, so a tap on one is
            // refused until something enables it.
            foreach (string stage in new[] { "MeltingScrap", "IronSheetMaking", "CarAssembling", "EngineWork", "PaintAndFinishing" })
                Button(stage, false);
            // The lock sprites are named Lock1 to Lock5, matching the five stages above.
            for (int i = 1; i <= 5; i++)
                Make("Lock" + i, 0, 0).AddComponent<SpriteRenderer>();
            // blueBar starts with an x scale of 0, so it has no width.
            Make("blueBar", 0, 0).transform.localScale = new Vector3(0, 1, 1);
        };
        SceneManager.loaders["2_MeltingScrap"] = () =>
        {
            Stage<MeltingScrap>("MeltingScrap");
            // No button of this level can be tapped at the start.
            Buttons(false, "DownButton", "megnetGreen", "UpButton");
            // The crane waits on the left and its magnet is raised, where moveLeft and moveUp leave them.
            Make("crane", -4.88f, -0.51f);
            Make("magnet", 2.241f, 0.768f);
        };
        SceneManager.loaders["3_MeltingScrap2"] = () =>
        {
            Stage<MeltingScrap2>("MeltingScrap2");
            // DownButton is the only button of this level enabled at the start.
            Button("DownButton", true);
            Buttons(false, "megnetGreen", "UpButton", "ForwardButton", "BackButton", "stoveButton");
        };
        SceneManager.loaders["4_IronSheetMaking"] = () =>
        {
            Stage<IronSheetMaking>("IronSheetMaking");
            // woal is the only enabled button at the start; the four movement buttons are
            // disabled.
            Button("woal", true);
            Buttons(false, "DownButton", "ForwardButton", "UpButton", "BackButton");
        };
        // The larger levels are built by the named methods below.
        SceneManager.loaders["5_CutSheets"] = CutSheets;
        SceneManager.loaders["6_AssembingScene"] = Assembling;
        SceneManager.loaders["7_EngineAssembling"] = Engine;
        SceneManager.loaders["8_PaintScene"] = Paint;
        SceneManager.loaders["9_MiniGame"] = () =>
        {
            Stage<MiniGame>("MiniGame");
            string[] outlines = { "staring", "Right side seats", "Left side seats", "gear board", "front mirror", "Dash board", "back seats" };
            for (int i = 0; i < outlines.Length; i++)
            {
                // Slot i sits at x = i*2 - 6 and y = 4, so i = 0 is at -6 and i = 6 at 6. With
                // unit boxes, two colliders overlap only when their centres are less than 1 apart
                // on each axis, so slots 2 apart never touch each other. Parts are 8 units lower,
                // so no slot touches a part until a part is moved.
                Make(outlines[i], i * 2 - 6, 4).AddComponent<BoxCollider2D>().gameObject.AddComponent<MiniGameTriggers>();
                GameObject part = Make(outlines[i] + " (1)", i * 2 - 6, -4);
                part.AddComponent<BoxCollider2D>();
                // Only the last part, "back seats (1)", can be dragged at the start.
                if (i == 6)
                    part.AddComponent<MiniGameDrag>();
            }
        };
        SceneManager.loaders["10_TyreScene"] = () =>
        {
            TyreScene tyres = Stage<TyreScene>("TyreScene");
            // The array is filled in name order: i = 0 gives tyre1_1, i = 3 gives tyre2_2 and i =
            // 7 gives tyre4_2.
            tyres.tyres = new GameObject[8];
            for (int i = 0; i < 8; i++)
            {
                tyres.tyres[i] = Make("tyre" + (i / 2 + 1) + "_" + (i % 2 + 1), 0, 0, false);
                // Every tyre starts inactive, with its Animator disabled.
                tyres.tyres[i].AddComponent<Animator>().enabled = false;
            }
            Button("Tanki", false);
            for (int i = 1; i <= 4; i++)
                Make("sideCar" + i, 0, 0).AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        };
        // The final scene needs nothing beyond its stage.
        SceneManager.loaders["11_FinalScene"] = () => Stage<FinalScene>("FinalScene");
    }

    static void CutSheets()
    {
        CutSheets cut = Stage<CutSheets>("Cut_Sheets");
        // The three welding buttons start inactive; the controller holds them by field, not by
        // name.
        cut.weldingBackButton = Make("weldingButton", 0, 0, false);
        cut.weldingSideButton = Make("weldingButton (1)", 0, 0, false);
        cut.weldingFrontButton = Make("weldingButton (2)", 0, 0, false);
        // Only the three "2" buttons start enabled; the fourteen below start disabled.
        Buttons(true, "2", "2_2", "2__2");
        Buttons(false, "3", "4", "5", "6", "7", "8", "1", "3_3", "4_4", "1_1", "3__3", "4__4", "5__5", "1__1");
        // Welders stand 2 units apart at y = -4. Only the back welder's collider is on, so the
        // side and front welders take no part in the collision step until their colliders are
        // enabled.
        Welder("BackLaserMachiner", "DottedLine", -12, true);
        Welder("SideLaserMachiner", "DottedLine2", -14, false);
        Welder("FrontLaserMachine", "DottedLine3", -16, false);
        // The dots each welder counts, far from where the welders work.
        Dot("nod", "DottedLine", 0, 20);
        // DottedLine has 80 dots (nod plus 79 numbered), DottedLine2 has 66 and DottedLine3 has
        // 83.
        for (int i = 1; i <= 79; i++)
            Dot("nod (" + i + ")", "DottedLine", i, 20);
        for (int i = 1; i <= 66; i++)
            Dot("nod_ (" + i + ")", "DottedLine2", i, 30);
        for (int i = 1; i <= 83; i++)
            Dot("nod_1 (" + i + ")", "DottedLine3", i, 40);
    }

    /// <summary>
    /// The welder gets the tag of its dotted line, so it shares a tag with the dots it counts.
    /// </summary>
    static void Welder(string name, string tag, float x, bool colliderOn)
    {
        GameObject welder = Make(name, x, -4);
        welder.tag = tag;
        welder.AddComponent<DottedLineCollision>();
        welder.AddComponent<BoxCollider2D>().enabled = colliderOn;
    }

    static void Dot(string name, string tag, int i, float y)
    {
        // Dots fill rows of 40 spaced 2 apart, starting from x = -40; each further 40 goes 2
        // higher. Example: i = 79 gives x = 39*2 - 40 = 38 and y = base + 2, and DottedLine3's i =
        // 83 gives base + 4.
        GameObject dot = Make(name, i % 40 * 2 - 40, y + i / 40 * 2);
        dot.tag = tag;
        dot.AddComponent<BoxCollider2D>();
        // The dots are invisible, but their colliders still count.
        dot.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
    }

    static void Assembling()
    {
        Stage<AssemblingScene>("AssemblingScene");
        string[] back = { "back bonut", "back light left side", "back light Righ side", "Back mirror" };
        string[] tags = { "backBonet", "BackLightLeft", "BackLightRight", "BackMirror" };
        string[] others =
        {
            "back red light back left side icon", "front  Light right side", "mirror right side", "mirror Left side", "Right side door", "left side door",
            "front view black layer", "Layer 1 copy 4", "Layer 1 copy 2", "front light right side", "front light left side",
            "front view car mirror Right side", "front view car mirror left side", "front lights middel black layer", "front mirror"
        };
        // There are 19 slots: the 4 back parts followed by the 15 others, so i = 4 takes others[0]
        // and i = 18 takes others[14]. Slots run from x = -18 to 18 at y = 4, with their parts 8
        // units lower.
        for (int i = 0; i < 19; i++)
        {
            string name = i < 4 ? back[i] : others[i - 4];
            GameObject slot = Make(name, i * 2 - 18, 4);
            slot.AddComponent<BoxCollider2D>();
            slot.AddComponent<AssemblingTriggers>();
            GameObject part = Make(name + " (1)", i * 2 - 18, -4);
            part.AddComponent<BoxCollider2D>();
            // Only the four back parts share a tag with their slot and can be dragged.
            if (i < 4)
            {
                slot.tag = part.tag = tags[i];
                part.AddComponent<AssemblingDrag>();
            }
        }
    }

    static void Engine()
    {
        EngineAssembling engine = Stage<EngineAssembling>("Engine_Assembling");
        engine.Buttons = new GameObject[4];
        string[] buttons = { "engine button", "current button", "oil button", "water button" };
        for (int i = 0; i < 4; i++)
        {
            // The four buttons start both inactive and with their tk2dButton disabled.
            engine.Buttons[i] = Button(buttons[i], false);
            engine.Buttons[i].SetActive(false);
        }
        Button("batteryClip", false);
        string[] slots = { "wires", "engine", "a_c", "battery", "red wire", "blue wire", "oilSlot", "waterSlot", "gunSlot" };
        string[] parts = { "wires (1)", "engine (1)", "a_c (1)", "battery (1)", "red wire (1)", "blue wire (1)", "oilBottle", "WaterBottle", "gun" };
        string[] tags = { "oil", "water", "gun" };
        for (int i = 0; i < slots.Length; i++)
        {
            // The drill's slot is at the nut, where the gun works.
            GameObject slot = i == 8 ? Make(slots[i], -1.5f, 0.54f) : Make(slots[i], i * 2 - 8, 4);
            slot.AddComponent<BoxCollider2D>();
            slot.AddComponent<EngineRoomTriggers>();
            // The gun part starts at x = 10, to the right of every other part.
            GameObject part = i == 8 ? Make(parts[i], 10, 0.26f) : Make(parts[i], i * 2 - 8, -4);
            part.AddComponent<BoxCollider2D>();
            // Only the last three pairs are tagged: i = 6 gets oil, 7 gets water and 8 gets gun.
            if (i >= 6)
                slot.tag = part.tag = tags[i - 6];
        }
    }

    static void Paint()
    {
        PaintScene paint = Stage<PaintScene>("PaintScene");
        string[] guns = { "paintGun", "paintGunPurple", "paintGunOrange", "paintGunRed", "paintGunGreen" };
        paint.gun = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // The five guns start inactive at x = -4, -2, 0, 2 and 4, at y = -4.
            paint.gun[i] = Make(guns[i], i * 2 - 4, -4, false);
            paint.gun[i].AddComponent<BoxCollider2D>();
        }
        // Only the back group starts active; the side and front groups are handed to the
        // controller inactive.
        GameObject[] groups = { Make("BackButtons", 0, 0), Make("SideButtons", 0, 0, false), Make("FrontButtons", 0, 0, false) };
        paint.sideButtons = groups[1];
        paint.frontButtons = groups[2];
        // Each face's colour buttons: "back button 1" to 4 pick the gun of that number.
        string[] faces = { "back", "side", "front" };
        for (int f = 0; f < 3; f++)
            for (int i = 1; i <= 4; i++)
                Button(faces[f] + " button " + i, true).transform.parent = groups[f].transform;
        string[] greys = { "backGrey", "sideGrey", "frontGrey" };
        for (int i = 0; i < 3; i++)
        {
            // The grey faces sit at x = -4, 0 and 4 at y = 3, above the guns.
            GameObject grey = Make(greys[i], i * 4 - 4, 3);
            grey.AddComponent<BoxCollider2D>();
            grey.AddComponent<PaintTriggers>();
        }
    }

    /// <summary>
    /// What every level holds: its main camera, an AudioScript with a blank clip for each of its
    /// clip fields, a TsAdsManager, and the controller.
    /// </summary>
    static T Stage<T>(string name) where T : MonoBehaviour
    {
        // The camera is at (0, 0, -10). Camera.main returns the first camera on an active object,
        // and Drag turns world points into mouse positions through it.
        Make("Main Camera", 0, 0).AddComponent<Camera>().transform.localPosition = new Vector3(0, 0, -10);
        AudioScript audio = Make("Audio", 0, 0).AddComponent<AudioScript>();
        // Every public AudioClip field gets a clip named after the field and 1 second long. A
        // non-looping source playing one of them reports isPlaying until Time.time passes its
        // start by 1.
        foreach (FieldInfo f in typeof(AudioScript).GetFields())
            if (f.FieldType == typeof(AudioClip))
                f.SetValue(audio, new AudioClip(f.Name, 1));
        TsAdsManager ads = Make("AdsManager", 0, 0).AddComponent<TsAdsManager>();
        ads.PSBannerID = "banner-unit";
        ads.PSInterstitialID = "interstitial-unit";
        ads.PSUnityID = "unity-game";
        ads.BannerPosition = AMPosition.Top;
        ads.GameAccount = AccountName.JalvaNex;
        ads.GooglePackage = "com.example.carfactory";
        // The controller is made last, and each level's Stage call replaces the object that Tap
        // sends messages to.
        controller = Make(name, 0, 0);
        return controller.AddComponent<T>();
    }

    static GameObject Make(string name, float x, float y, bool active = true)
    {
        GameObject go = new GameObject(name);
        // The position is local, but these objects have no parent at creation, so it is also their
        // world position.
        go.transform.localPosition = new Vector3(x, y, 0);
        go.SetActive(active);
        return go;
    }

    static GameObject Button(string name, bool enabled)
    {
        GameObject go = Make(name, 0, 0);
        // The enabled flag is what Tap checks before passing a message on.
        go.AddComponent<tk2dButton>().enabled = enabled;
        return go;
    }

    static void Buttons(bool enabled, params string[] names)
    {
        foreach (string name in names)
            Button(name, enabled);
    }
}
