/*
 * Builds each scene's objects in code when the engine loads a level: Register maps level names to
 * builder methods, and every builder begins with Start, which restarts the button grid and adds
 * the Controller. Small helpers nest, so one call can make an object, add a script with an
 * AudioSource and blank media, give it a grid cell written into its position fields by reflection,
 * and put a tap button or a GUITexture on that cell. Prefabs are wired into script fields as an
 * Inspector would, and spots lets the host find a placed object's cell by name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host's part: each scene's objects made in code, with the scripts, the Inspector values and the
/// prefabs that the scripts need. Art and sound are blank placeholders. Every tappable GUI button gets
/// its own place on a grid, kept by name so that a tap can be aimed at it.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Keyed by GameObject name, so a later object with the same name takes over the entry; TapOn
    /// and Hold throw KeyNotFoundException for a name never placed.
    /// </summary>
    static readonly Dictionary<string, Rect> spots = new Dictionary<string, Rect>();
    /// <summary>
    /// Next free cell; Start resets it to 0, so cells are unique only within one scene.
    /// </summary>
    static int slot;

    /// <summary>The other player rig, a prefab of the level: Player_Emitter with its bikes.</summary>
    public static GameObject rig;

    /// <summary>
    /// Keys must match the names given to Application.LoadLevel; a name with no builder leaves the
    /// engine with an empty scene.
    /// </summary>
    public static void Register()
    {
        Application.scenes["MainMenu"] = MainMenu;
        Application.scenes["Selection"] = Selection;
        Application.scenes["Location"] = Location;
        Application.scenes["Level"] = Level;
    }

    /// <summary>Taps the middle of the named object's button.</summary>
    public static void TapOn(string name)
    {
        Rect r = spots[name];
        // The rect is already in Tap's top-down GUI units, so its centre passes unchanged: cell 0
        // at (20, 20, 150, 80) is tapped at (95, 60).
        Engine.Tap(r.x + r.width / 2, r.y + r.height / 2);
    }

    /// <summary>Holds the mouse down on the named object's button until the host lets go.</summary>
    public static void Hold(string name)
    {
        Rect r = spots[name];
        // Mouse coordinates count up from the bottom, so y is flipped against a 1080-high screen:
        // cell 0's centre (95, 60) becomes (95, 1020). The button stays down until the host calls
        // Input.SetMouse(false).
        Input.mousePosition = new Vector3(r.x + r.width / 2, 1080 - r.y - r.height / 2);
        Input.SetMouse(true);
    }

    static GameObject Obj(string name, GameObject parent = null)
    {
        var g = new GameObject(name);
        if (parent) g.transform.parent = parent.transform;
        return g;
    }

    static T Add<T>(GameObject g) where T : Component, new() => g.AddComponent<T>();
    static T Make<T>(string name, GameObject parent = null) where T : Component, new() => Add<T>(Obj(name, parent));

    static T Sound<T>(string name, GameObject parent = null) where T : Component, new()
    {
        var g = Obj(name, parent);
        Add<AudioSource>(g);
        return Blank(Add<T>(g));
    }

    /// <summary>Fills the script's empty clip and texture fields with blank placeholders.</summary>
    static T Blank<T>(T c) where T : Component
    {
        // Only public fields typed exactly AudioClip or Texture and still null are filled; arrays
        // of clips and fields already set are left alone.
        foreach (var f in c.GetType().GetFields())
            if ((f.FieldType == typeof(AudioClip) || f.FieldType == typeof(Texture)) && f.GetValue(c) == null)
                f.SetValue(c, Activator.CreateInstance(f.FieldType));
        return c;
    }

    /// <summary>Sets the script's landscape and portrait rects to the next free place.</summary>
    static T Place<T>(T c) where T : Component
    {
        // Cells are 150x80 on a 158x90 pitch, twelve to a row, from (20, 20): slot 13 is column 1
        // of row 1, so (178, 110, 150, 80).
        var r = new Rect(20 + slot % 12 * 158, 20 + slot / 12 * 90, 150, 80);
        slot++;
        spots[c.gameObject.name] = r;
        // Public fields such as xPositionLandScape and ySizePortrait get the cell when the script
        // declares them, and must be float since the value is a boxed float; ?. skips names a
        // script lacks, so it keeps its own rect.
        foreach (var (field, value) in new[] { ("xPosition", r.x), ("yPosition", r.y), ("xSize", r.width), ("ySize", r.height) })
            foreach (var side in new[] { "LandScape", "Portrait" })
                c.GetType().GetField(field + side)?.SetValue(c, value);
        return c;
    }

    /// <summary>A GUI button over the object that sends it "Button".</summary>
    static T Tap<T>(T c) where T : Component
    {
        // The button script sits on the same object and takes the next cell; the original script
        // is returned so calls can chain.
        Place(Add<Location_Button_Next_GUI>(c.gameObject));
        return c;
    }

    /// <summary>The script's place, with a GUITexture over it.</summary>
    static T Textured<T>(T c) where T : Component
    {
        // Place runs first, so the GUITexture covers the script's own cell, with y flipped to
        // count up from the bottom: cell 0 gives an inset of (20, 980, 150, 80).
        Rect r = spots[Place(c).gameObject.name];
        Add<GUITexture>(c.gameObject).pixelInset = new Rect(r.x, 1080 - r.y - r.height, r.width, r.height);
        return c;
    }

    static void Fill(object script, string prefix, GameObject[] items)
    {
        // Fields are named prefix plus a two-digit index from 01, e.g. Player_01 to Player_10; for
        // a missing name GetField returns null and SetValue then throws.
        for (int i = 0; i < items.Length; i++)
            script.GetType().GetField(prefix + (i + 1).ToString("00")).SetValue(script, items[i]);
    }

    static GameObject[] Ten(Func<int, GameObject> make)
    {
        var items = new GameObject[10];
        for (int i = 0; i < 10; i++) items[i] = make(i + 1);
        return items;
    }

    static void Start()
    {
        slot = 0;
        Make<Controller>("Controller");
        // Level 0 keeps this readout apart from Location's per-level price readouts, numbered 1 to
        // 12; the Controller comes first in each scene, and its Awake reads saved values only once
        // per process.
        Place(Make<Location_Info_Price>("Coins")).level = 0;
    }

    static void MainMenu()
    {
        Start();
        Tap(Sound<MainMenu_Button_Quit>("Quit"));
    }

    static void Selection()
    {
        Start();
        Sound<Player_Moto_Holder>("Player_Object_Holder");
        GameObject[] bikes = Ten(n =>
        {
            var bike = GameObject.Prefab("Player_" + n.ToString("00"));
            Add<Player_Moto_Selection>(bike);
            Make<Moto_Selection>("Model", bike);
            return bike;
        });
        // Right gets its own Selection_Button_Right_GUI instead of the generic button that Tap
        // adds; Left and Play use Tap.
        var right = Sound<Selection_Button_Right>("Right");
        Fill(right, "Player_", bikes);
        Place(Add<Selection_Button_Right_GUI>(right.gameObject));
        Fill(Tap(Sound<Selection_Button_Left>("Left")), "Player_", bikes);
        Tap(Make<Selection_Button_Play>("Play"));
        Textured(Sound<Selection_Button_Home>("Home"));
    }

    /// <summary>The dialog that offers a rewarded video: Yes, or close.</summary>
    public static GameObject Question()
    {
        var question = GameObject.Prefab("Question");
        // Yes and Exit are children of the dialog prefab, yet their buttons take cells on the grid
        // of the scene that calls Question.
        var yes = Tap(Make<Question_WatchMovie_Button_Yes>("Question_Yes", question));
        yes.unityAds = GameObject.Prefab("UnityAds");
        yes.reward = GameObject.Prefab("Reward");
        Add<AudioSource>(yes.reward);
        Add<Reward>(yes.reward);
        Tap(Make<Config_Button_Exit>("Question_Exit", question));
        return question;
    }

    static GameObject Loading()
    {
        var loading = GameObject.Prefab("Loading");
        Place(Make<Loading_Info_Time>("Loading_Info_Time", loading));
        Place(Make<Loading_Info_Criminals>("Loading_Info_Criminals", loading));
        return loading;
    }

    static void Location()
    {
        Start();
        // One dialog and one loading screen are shared by every button of this scene that holds
        // them.
        GameObject question = Question(), loading = Loading();
        Make<Location_Selection>("Location_Selection");
        // Every level gets a price readout and a Select button; levels 2 to 12 also get Buy, and
        // only 2 to 8 a BuyNow1, which is placed on the grid but has no tap button.
        for (int n = 1; n <= 12; n++)
        {
            Place(Make<Location_Info_Price>("Price_" + n)).level = n;
            var select = Tap(Sound<Location_Button_Select>("Select_" + n));
            select.level = n;
            select.loading = loading;
            if (n == 1) continue;
            var buy = Tap(Sound<Location_Button_Buy>("Buy_" + n));
            buy.level = n;
            buy.question = question;
            if (n > 8) continue;
            var buyNow = Place(Sound<Location_Button_BuyNow1>("BuyNow1_" + n));
            buyNow.level = n;
            buyNow.question = question;
        }
        // BuyNow's rewardedVideo is the same question dialog that the Buy buttons hold.
        Textured(Make<Location_BuyNow>("BuyNow")).rewardedVideo = question;
        Tap(Make<Location_Button_Play>("Play")).loading = loading;
        Tap(Make<Location_Button_Back>("Back"));
        Textured(Sound<Location_Button_Home>("Home"));
        Tap(Sound<Location_Button_CrossPromotion>("CrossPromotion"));
        Tap(Sound<Location_Button_WatchAMovie>("WatchAMovie"));
    }

    static GameObject Prefab<T>(string name) where T : Component, new()
    {
        var prefab = GameObject.Prefab(name);
        Add<T>(prefab);
        return prefab;
    }

    /// <summary>A physical block that turns into a trigger: an obstacle or a coin.</summary>
    static GameObject Block<T>(string name, bool prefab = false) where T : Component, new()
    {
        // With prefab set the block is a prefab for emitters to copy; otherwise it stands in the
        // scene at once.
        var block = prefab ? GameObject.Prefab(name) : Obj(name);
        Add<Rigidbody>(block);
        Add<Collider>(block);
        Add<T>(block);
        return block;
    }

    static GameObject ScoreTable(bool next, GameObject loading)
    {
        // The next table's places are the restart table's too: only one shows at a time.
        int first = slot;
        var table = GameObject.Prefab(next ? "ScoreTable_Next" : "ScoreTable_Restart");
        Place(Make<ScoreTable_Info_Score>("Score", table));
        Place(Make<ScoreTable_Info_Distance>("Distance", table));
        Place(Make<ScoreTable_Info_HighSpeed>("HighSpeed", table));
        Place(Make<ScoreTable_Info_OverTakes>("OverTakes", table));
        var total = Place(Sound<ScoreTable_Info_Total>("Total", table));
        total.audio.isPlaying = true;
        Place(Make<ScoreTable_Info_Packages>("Packages", table)).text = "Packages";
        if (next) Tap(Sound<ScoreTable_Button_Next>("Next", table)).loading = loading;
        else Tap(Sound<ScoreTable_Button_Restart>("Restart", table)).loading = loading;
        Textured(Make<ScoreTable_Button_Home>("ScoreHome", table)).Loading = loading;
        Tap(Make<ScoreTable_Button_Ranking>("Ranking", table));
        // Rewinding slot after the next table gives the restart table, built right after it in
        // Level, the same cells in the same order, so Next and Restart share a cell; spots then
        // holds the restart table's entries for the names both tables use, with equal rects.
        if (next) slot = first;
        return table;
    }

    static GameObject Hud(GameObject scoreTable)
    {
        var hud = GameObject.Prefab("GUI");
        // The Timer holds the next score table and a Time's up prefab whose TimesUp script sits on
        // a child named Panel.
        var timer = Place(Make<Timer>("Timer", hud));
        timer.scoreTable = scoreTable;
        timer.message_TimesUp = Prefab<Message_TimesUp>("Message_TimesUp");
        var timesUp = Place(Make<TimesUp>("TimesUp", Obj("Panel", timer.message_TimesUp)));
        timesUp.text = "Time's up!";
        // Weapon's cell is the one Program's Hold aims at; Jump gets a tap button, while Giro and
        // Shoot are only placed.
        var weapon = Place(Sound<Weapon>("Weapon", hud));
        weapon.projectile = Prefab<Bullet>("Bullet");
        Tap(Make<Button_Jump>("Button_Jump", hud));
        Place(Sound<Button_Giro>("Button_Giro", hud));
        Place(Sound<Button_Shoot>("Button_Shoot", hud));
        return hud;
    }

    /// <summary>
    /// Called twice in Level, once for the player and once for the rig, giving two separate sets of
    /// prefabs with the same ten names.
    /// </summary>
    static GameObject[] Bikes() => Ten(n =>
    {
        var bike = Prefab<Player_Object>("Player_" + n.ToString("00"));
        Add<Animation>(bike);
        var rider = Blank(Make<Player_Texture>("Rider", bike));
        Add<Renderer>(rider.gameObject).materials = new[] { new Material(), new Material(), new Material(), new Material(), new Material(), new Material(), new Material() };
        Make<RotateWheels>("Wheel", bike);
        return bike;
    });

    static void Level()
    {
        Start();
        // The loading screen is built first because both tables' buttons hold it, and next before
        // restart so the rewind in ScoreTable makes them share cells; built the other way round,
        // they would not.
        GameObject loading = Loading(), next = ScoreTable(true, loading), restart = ScoreTable(false, loading);
        Make<GamePlayController>("GamePlayController").gui = Hud(next);
        // Pause runs from the start of the level: it holds Time.timeScale to the paused flag.
        var pause = Make<Pause>("Pause");
        pause.pause = GameObject.Prefab("PauseMenu");
        Tap(Sound<Pause_Button_Play>("Pause_Play", pause.pause));
        Tap(Sound<Pause_Button_Home>("Pause_Home", pause.pause)).loading_home = loading;

        var player = Obj("Player");
        player.tag = "Player";
        Add<AudioSource>(player);
        Add<Rigidbody>(player);
        Add<Collider>(player);
        var handle = Blank(Add<Player_Handle>(player));
        handle.player = Bikes();
        handle.scoretable_next = next;
        handle.scoretable_restart = restart;
        handle.score_big = GameObject.Prefab("Score_Big");
        handle.score_medium = GameObject.Prefab("Score_Medium");
        handle.effect_crash = GameObject.Prefab("Effect_Crash");
        // rightWheel is the front wheel collider Wheel_F and rightWheelObj its GameObject; the two
        // rear colliders also feed the anti-roll bar, left to WheelL and right to WheelR.
        handle.rightWheel = Make<WheelCollider>("Wheel_F", player);
        handle.rightWheelObj = handle.rightWheel.gameObject;
        handle.Wheel_RR = Make<WheelCollider>("Wheel_RR", player);
        handle.Wheel_RL = Make<WheelCollider>("Wheel_RL", player);
        var antiroll = Add<Antiroll_Bar>(player);
        antiroll.WheelL = handle.Wheel_RL;
        antiroll.WheelR = handle.Wheel_RR;
        Add<Player_Rotation>(player);

        var rider = Blank(Add<Player>(player));
        rider.starEffect = Prefab<Star>("Star");
        rider.magnetGUI = GameObject.Prefab("MagnetGUI");
        Add<GUIText>(Make<MagnetController>("MagnetText", rider.magnetGUI).gameObject);
        Make<MagnetGUI_Star>("MagnetStar", rider.magnetGUI);
        rider.message_Score_S = GameObject.Prefab("Message_Score_S");
        rider.message_Score_M = GameObject.Prefab("Message_Score_M");
        rider.message_Score_G = GameObject.Prefab("Message_Score_G");
        rider.message_Time_Add = GameObject.Prefab("Message_Time_Add");
        rider.criminal = new[] { Prefab<Objects_Speed>("Criminal") };

        // The cast to Component gives the array one element type across the three script types.
        foreach (var light in new[] { Make<Brake_Light>("Brake_Light", player), Make<Siren>("Siren", player), (Component)Make<Weapon_Flare>("Weapon_Flare", player) })
            Add<Renderer>(light.gameObject);
        var point = Make<Camera_Point>("Camera_Point", player);
        Make<ViewPoint>("ViewPoint", player);
        Make<LockAngles>("Lights", player);
        Make<Shadow>("Shadow", player);
        Make<SkidEmitter>("SkidEmitter", player).skidMark = Prefab<SkidMark>("SkidMark");
        var shadow = Make<PlayerShadow>("Player_Shadow");
        Add<Animation>(shadow.gameObject);
        var camera = Make<Camera>("Main Camera");
        rider.cameraObject = camera;
        Add<SmoothFollow>(camera.gameObject).target = point.transform;
        Add<Renderer>(Make<Aim>("Aim").gameObject);

        rig = Prefab<Player_Emitter>("Player_Rig");
        rig.GetComponent<Player_Emitter>().player = Bikes();

        // Pickups and obstacles ahead on the road; the coins spawned by the emitters spin.
        GameObject coin = Block<Coins_Trigger>("Coin_Prefab", true), together = Block<Coins_Trigger_Together>("Coins_Together", true);
        var timePickup = GameObject.Prefab("Time_Pickup");
        foreach (var spinning in new[] { coin, together, timePickup }) Add<RotateObjects>(spinning).angle = "Y";
        Block<Coins_Trigger>("Coin").transform.position = new Vector3(0, 1, 60);
        Block<CollisionDown>("Block_Down").transform.position = new Vector3(-3, 0, 300);
        Block<CollisionDown_Bomb>("Bomb").transform.position = new Vector3(3, 0, 300);
        Block<CollisionUp>("Block_Up").transform.position = new Vector3(-3, 0, 400);
        Block<CollisionUpDown>("Block_UpDown").transform.position = new Vector3(3, 0, 400);
        Make<Collision_Hole>("Hole").transform.position = new Vector3(0, 0, 500);
        Make<Level_Destructor>("Level_Destructor", Obj("Road_01"));

        var coins = Make<Coins_Emitter>("Coins_Emitter", Obj("Coins_Emitter_Holder"));
        coins.money = new[] { coin, together, together };
        var times = Make<TimeEmitter>("TimeEmitter", Obj("TimeEmitter_Holder"));
        times.money = new[] { timePickup, timePickup, timePickup };
        var holder = Make<ObjectsEmitterHolder>("ObjectsEmitterHolder");
        (holder.position01, holder.position02, holder.position03, holder.position04, holder.distanceFromPlayer) = (-3, -1, 1, 3, 150);
        // The road block prefab is the only item of both the ObjectsEmitter and the
        // RoadBlock_Emitter, so roadblockQTY 1 matches its one-entry array.
        var roadBlock = Block<CollisionDown>("RoadBlock", true);
        Add<Random_Appear>(roadBlock);
        Add<Objects_Speed>(roadBlock);
        Make<ObjectsEmitter>("ObjectsEmitter", holder.gameObject).@object = new[] { roadBlock };
        var roadBlocks = Make<RoadBlock_Emitter>("RoadBlock_Emitter");
        roadBlocks.roadblock = new[] { roadBlock };
        roadBlocks.roadblockQTY = 1;
        roadBlocks.transform.position = new Vector3(0, 0, 250);
    }
}
