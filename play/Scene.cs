/*
 * Registers a builder for each prefab path with Resources, then creates the stage, wall, canvas,
 * game manager, camera and touch manager as GameObjects and fills the public fields of the CS_
 * components by hand. Every button callback is a lambda that reads gameMgr or another field only
 * when clicked. That lets BuildCanvas wire buttons to gameMgr before Load has assigned it. canvas,
 * inputLevel and gameMgr stay public so that Session can reach the game manager and look up UI
 * objects by name through Find.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds in code what Unity would load from the game's scene and prefabs, which this repository
/// does not hold: the same objects, with the real CS_ classes wired as the scene wires them. It
/// plays the engine's and the scene's part and holds no game rule.
/// </summary>
public class Scene
{
    /// <summary>
    /// Root of all UI. Find searches only beneath it, so objects such as Stage or GameMgr cannot be
    /// reached through Find.
    /// </summary>
    public GameObject canvas;
    /// <summary>
    /// Kept so that Session can check whether the level field is currently shown before handing it
    /// text.
    /// </summary>
    public GameObject inputLevel;
    public CS_GameMgr gameMgr;

    /// <summary>
    /// Registers the prefabs, then loads the scene. Start runs in creation order, so the stage, the
    /// wall and the canvas come before GameMgr, whose Start needs them, and the camera and the
    /// touch manager after it, since theirs need the ball that it makes.
    /// </summary>
    public static Scene Build()
    {
        RegisterPrefabs();
        var scene = new Scene();
        World.Load(scene.Load);
        return scene;
    }

    /// <summary>
    /// Each object is active when a component is added, so that component's Awake runs inside
    /// AddComponent, before the fields below are assigned. Only Start and later can rely on them
    /// being set.
    /// </summary>
    private void Load()
    {
        GameObject stageObject = Node("Stage");
        stageObject.AddComponent<CS_StageInfoMgr>();
        stageObject.AddComponent<CS_BallMaker>();
        stageObject.AddComponent<CS_BoxMaker>();
        stageObject.AddComponent<CS_BKMaker>();
        stageObject.AddComponent<CS_WallMaker>();
        CS_Stage stage = stageObject.AddComponent<CS_Stage>();
        stage.layerBall = Node("LayerBall", stageObject);

        Node("Wall", null, "Wall").AddComponent<EdgeCollider2D>();

        // Must be set before BuildCanvas, which parents every UI node to this field. With it still
        // null, Node would leave them at the root, where Find cannot see them.
        canvas = Node("Canvas");
        CS_UIMgr uiMgr = BuildCanvas();

        GameObject manager = Node("GameMgr", null, "GameMgr");
        gameMgr = manager.AddComponent<CS_GameMgr>();
        gameMgr.uiMgr = uiMgr;
        gameMgr.playerMgr = manager.AddComponent<CS_PlayerMgr>();
        gameMgr.mobileAds = manager.AddComponent<CS_MobileAds>();
        gameMgr.gpgs = manager.AddComponent<CS_GPGS>();
        gameMgr.soundMgr = manager.AddComponent<CS_SoundMgr>();
        // Find skips inactive objects, so these lookups need SoundOn and SoundOff still active at
        // this point. BuildCanvas made both directly under the canvas.
        gameMgr.soundMgr.soundOn = Find("SoundOn");
        gameMgr.soundMgr.soundOff = Find("SoundOff");
        // Child makes a new child node of GameMgr carrying only an AudioSource, so these sources
        // are parts of the manager object.
        gameMgr.soundMgr.asScore = Child<AudioSource>(manager, "SoundScore");
        gameMgr.soundMgr.asDeath = Child<AudioSource>(manager, "SoundDeath");
        gameMgr.stage = stage;

        GameObject mainCamera = Node("MainCamera", null, "MainCamera");
        mainCamera.AddComponent<Camera>();
        mainCamera.AddComponent<CS_Camera>();

        Node("TouchMgr").AddComponent<CS_TouchMgr>();
    }

    /// <summary>
    /// Makes the UI tree under canvas and returns a CS_UIMgr holding references to its panels,
    /// which Load then hands to gameMgr.
    /// </summary>
    private CS_UIMgr BuildCanvas()
    {
        GameObject textScore = Node("TextScore", canvas);
        textScore.AddComponent<Text>();
        CS_Score score = textScore.AddComponent<CS_Score>();
        score.layerScore = Node("LayerScore", canvas);
        GameObject textLevel = Node("TextLevel", canvas);
        textLevel.AddComponent<Text>();
        GameObject textJewel = Node("TextJewel", canvas);
        textJewel.AddComponent<Text>();
        // gameMgr is still null here; Load assigns it only after BuildCanvas returns. The lambda
        // reads the field at click time, so the click still reaches the manager.
        GameObject btnStartTouch = Button(canvas, "BtnStartTouch", () => gameMgr.onTouchBtnStart());
        inputLevel = Node("InputLevel", canvas);

        GameObject step = Node("Step", canvas);
        CS_LevelBar levelBar = step.AddComponent<CS_LevelBar>();
        levelBar.objLeveBar = Node("LevelBar", step);
        // This TextLevel sits under Step, beside the canvas-level TextLevel made earlier.
        // Find("TextLevel") returns the earlier one, as children are searched in order, while
        // "Step/TextLevel" reaches this one.
        levelBar.textLevel = Child<Text>(step, "TextLevel");
        levelBar.textNextLevel = Child<Text>(step, "TextNextLevel");

        GameObject btnRestart = Node("BtnRestart", canvas);
        CS_Restart restart = btnRestart.AddComponent<CS_Restart>();
        restart.textScore = Child<Text>(btnRestart, "TextScore");
        restart.textBest = Child<Text>(btnRestart, "TextBest");
        // Button returns the GameObject, not the Button component, so these CS_Restart fields hold
        // objects. Both buttons are children of BtnRestart and so show and hide with it.
        restart.btnRestart = Button(btnRestart, "Restart", () => gameMgr.onTouchBtnRestart());
        restart.btnRevive = Button(btnRestart, "Revive", () => gameMgr.onRevive());

        // CS_LevelClear is added to the same object that carries the Button, so a click anywhere
        // on the panel calls onTouchBtnLevelClear.
        GameObject btnLevelClear = Button(canvas, "BtnLevelClear", () => gameMgr.onTouchBtnLevelClear());
        CS_LevelClear levelClear = btnLevelClear.AddComponent<CS_LevelClear>();
        levelClear.textLevel = Child<Text>(btnLevelClear, "TextLevel");
        levelClear.textScore = Child<Text>(btnLevelClear, "TextScore");
        levelClear.textBest = Child<Text>(btnLevelClear, "TextBest");

        GameObject layerGain = Node("LayerGain", canvas);
        GameObject layerFever = Node("LayerFever", canvas);
        GameObject layerSystemMsg = Node("LayerSystemMsg", canvas);

        GameObject layerSkin = Node("LayerSkin", canvas);
        CS_Skin skin = layerSkin.AddComponent<CS_Skin>();
        skin.layerSkinIcons = Node("SkinIcons", layerSkin);
        GameObject skinBuy = Node("SkinBuy", layerSkin);
        skin.buySkin = skinBuy.AddComponent<CS_SkinBuy>();
        skin.buySkin.textPrice = Child<Text>(skinBuy, "TextPrice");
        skin.buySkin.imgSkin = Child<Image>(skinBuy, "ImgSkin");
        // skin.buySkin is read when clicked, so these listeners follow any later change to that
        // field.
        Button(skinBuy, "Buy", () => skin.buySkin.Buy());
        Button(skinBuy, "Cancel", () => skin.buySkin.Cancel());
        Button(layerSkin, "Close", () => skin.onClose());

        GameObject layerFinger = Node("LayerFinger", canvas);
        layerFinger.AddComponent<CS_Finger>();
        GameObject layerTouch = Node("LayerTouch", canvas);
        CS_TouchGuide touchGuide = layerTouch.AddComponent<CS_TouchGuide>();
        touchGuide.touchPointEnd = Node("TouchPointEnd", layerTouch);
        touchGuide.touchPointEnd.AddComponent<Image>();
        touchGuide.touchPointEnd.AddComponent<CS_TouchPoint>();

        GameObject layerDev = Node("LayerDev", canvas);
        Button(layerDev, "ResetData", () => gameMgr.onResetData());
        Button(layerDev, "ResetMap", () => gameMgr.onResetMap());
        Button(layerDev, "PlusJewel", () => gameMgr.onPlusJewel());
        GameObject layerDev2 = Node("LayerDev2", canvas);
        Button(layerDev2, "AdsInter", () => gameMgr.onAdsInter());
        Button(layerDev2, "AdsReward", () => gameMgr.onAdsReward());

        CS_Pause pause = Node("Pause", canvas).AddComponent<CS_Pause>();
        // Both buttons are children of the Pause node, and pause.gameObject is that node.
        pause.imgPause = Button(pause.gameObject, "BtnPause", () => pause.OnPause());
        pause.imgResume = Button(pause.gameObject, "BtnResume", () => pause.OnResume());
        pause.BK = Node("PauseBK", pause.gameObject);

        // Both buttons call the same OnSound. The sound manager's soundOn and soundOff fields
        // point at these objects, found again by name in Load.
        Button(canvas, "SoundOn", () => gameMgr.soundMgr.OnSound());
        Button(canvas, "SoundOff", () => gameMgr.soundMgr.OnSound());
        Button(canvas, "BtnSkin", () => gameMgr.onOpenSkin());
        Button(canvas, "BtnDev", () => gameMgr.OnDev());
        Button(canvas, "BtnAchievements", () => gameMgr.gpgs.ShowAchievements());
        Button(canvas, "BtnLeaderboard", () => gameMgr.gpgs.ShowLeaderboard());

        // Added last, so that the layers it hides have run their Start first.
        CS_UIMgr uiMgr = canvas.AddComponent<CS_UIMgr>();
        uiMgr.btnRestart = btnRestart;
        uiMgr.btnLevelClear = btnLevelClear;
        uiMgr.btnStartTouch = btnStartTouch;
        uiMgr.inputLevel = inputLevel;
        uiMgr.step = step;
        uiMgr.textScore = textScore;
        uiMgr.textLevel = textLevel;
        uiMgr.textJewel = textJewel;
        uiMgr.layerGain = layerGain;
        uiMgr.layerFever = layerFever;
        uiMgr.layerSkin = layerSkin;
        uiMgr.layerFinger = layerFinger;
        uiMgr.layerTouch = layerTouch;
        uiMgr.layerSystemMsg = layerSystemMsg;
        uiMgr.layerDev = layerDev;
        uiMgr.layerDev2 = layerDev2;
        return uiMgr;
    }

    /// <summary>
    /// The prefabs under the paths that the game loads, with blank sprites for the art.
    /// </summary>
    private static void RegisterPrefabs()
    {
        // Registers 27 paths, three for each skin number 1 to 9.
        for (int i = 1; i <= 9; i++)
        {
            // A C# for loop shares one variable i across all iterations, which ends at 10. Without
            // this per-iteration copy, every builder would read 10 when it is later called.
            int n = i;
            // Each builder runs on every Instantiate of its path, so each call yields a fresh
            // object tree rather than a copy of a shared one.
            Resources.Register("Ball/Ball_" + n, () =>
            {
                GameObject go = Node("Ball_" + n);
                go.AddComponent<Rigidbody2D>();
                go.AddComponent<CircleCollider2D>().radius = 0.15f;
                // The class is found by name in the assembly holding CS_Ball: n = 3 gives
                // CS_Ball3. The cast needs CS_Ball1 to CS_Ball9 to exist there and to derive from
                // CS_Ball.
                CS_Ball ball = (CS_Ball)go.AddComponent(typeof(CS_Ball).Assembly.GetType("CS_Ball" + n));
                ball.skinNo = n;
                ball.body = Child<SpriteRenderer>(go, "Body");
                ball.body.sprite = new Sprite();
                ball.tail = Child<ParticleSystem>(go, "Tail");
                ball.death = Child<ParticleSystem>(go, "Death");
                // Tagged "Guide" and parented to the ball, so it moves with it.
                Node("Guide", go, "Guide").AddComponent<CS_Guide>();
                return go;
            });
            Resources.Register("Ball/Fever/Fever_" + n, () =>
            {
                GameObject go = Node("Fever_" + n);
                CS_Fever fever = go.AddComponent<CS_Fever>();
                fever.imgFeverB = Child<Image>(go, "ImgFeverB");
                fever.imgFever = Child<Image>(go, "ImgFever");
                return go;
            });
            Resources.Register("UI/Skin/BtnSkin" + n, () =>
            {
                // Tagged "SkinIcon" and given its own Button, whose click calls this icon's
                // OnTouch.
                GameObject go = Node("BtnSkin" + n, null, "SkinIcon");
                go.AddComponent<Image>().sprite = new Sprite();
                CS_SkinBtn skinBtn = go.AddComponent<CS_SkinBtn>();
                skinBtn.imgChoice = Node("ImgChoice", go);
                skinBtn.imgNotBuy = Node("ImgNotBuy", go);
                skinBtn.layerPrice = Node("LayerPrice", go);
                skinBtn.textPrice = Child<Text>(skinBtn.layerPrice, "TextPrice");
                go.AddComponent<Button>().onClick.AddListener(() => skinBtn.OnTouch());
                return go;
            });
        }
        // Each box type gets its own path, but all are tagged "Box" by Box<T>, which is what
        // Session.Show lists.
        Resources.Register("Box1", () => Box<CS_Box1>("Box1"));
        Resources.Register("Box2", () => Box<CS_Box2>("Box2"));
        Resources.Register("Box3", () => Box<CS_Box3>("Box3"));
        Resources.Register("Box4", () => Box<CS_Box4>("Box4"));
        Resources.Register("Point", () =>
        {
            GameObject go = Node("Point");
            go.AddComponent<CS_Point>().guide = Node("Guide", go);
            return go;
        });
        Resources.Register("Jewel", () =>
        {
            GameObject go = Node("Jewel");
            CS_Jewel jewel = go.AddComponent<CS_Jewel>();
            jewel.idle = Child<ParticleSystem>(go, "Idle");
            jewel.death = Child<ParticleSystem>(go, "Death");
            jewel.imgJewel = Node("ImgJewel", go);
            return go;
        });
        Resources.Register("BK", () =>
        {
            GameObject go = Node("BK");
            go.AddComponent<CS_Gradient>().defualtSprite = new Sprite();
            return go;
        });
        // A null tag leaves the default "Untagged"; only TxtGainScore gets a tag, "Score".
        Resources.Register("UI/SystemMsg", () => Label<CS_SystemMsg>("SystemMsg", null));
        Resources.Register("UI/TxtGainJewel", () => Label<CS_GainJewel>("TxtGainJewel", null));
        Resources.Register("UI/TxtGainScore", () => Label<CS_GainScore>("TxtGainScore", "Score"));
    }

    /// <summary>
    /// The new() constraint is needed because AddComponent&lt;T&gt; requires it.
    /// </summary>
    private static GameObject Box<T>(string name) where T : CS_Box, new()
    {
        GameObject go = Node(name, null, "Box");
        go.AddComponent<SpriteRenderer>().sprite = new Sprite();
        go.AddComponent<T>();
        return go;
    }

    private static GameObject Label<T>(string name, string tag) where T : MonoBehaviour, new()
    {
        GameObject go = Node(name, null, tag);
        go.AddComponent<Text>();
        go.AddComponent<T>();
        return go;
    }

    /// <summary>
    /// A null tag keeps the default, and a null parent leaves the object at the root of the world.
    /// </summary>
    private static GameObject Node(string name, GameObject parent = null, string tag = null)
    {
        var go = new GameObject(name);
        if (tag != null) go.tag = tag;
        if (parent != null) go.transform.SetParent(parent.transform);
        return go;
    }

    /// <summary>
    /// Always makes a new child named name, even when the parent already has one of that name.
    /// </summary>
    private static T Child<T>(GameObject parent, string name) where T : Component, new()
    {
        return Node(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// Returns the GameObject so that callers can store it or parent further nodes to it; the
    /// listener is already attached.
    /// </summary>
    private static GameObject Button(GameObject parent, string name, UnityAction onClick)
    {
        GameObject go = Node(name, parent);
        go.AddComponent<Button>().onClick.AddListener(onClick);
        return go;
    }

    /// <summary>
    /// The active object under the canvas, depth first, named name or reached by a path such as
    /// "BtnRestart/TextScore"; null if there is none.
    /// </summary>
    public GameObject Find(string name)
    {
        // Each part of the path is searched depth first under the previous match. For
        // "BtnRestart/TextScore", BtnRestart is found under the canvas, then TextScore under it,
        // so the canvas-level TextScore is passed over.
        GameObject found = canvas;
        foreach (string part in name.Split('/'))
        {
            // Once a part is missing, null carries through the remaining parts.
            found = found == null ? null : Find(found.transform, part);
        }
        return found;
    }

    private static GameObject Find(Transform parent, string name)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            GameObject child = parent.GetChild(i).gameObject;
            // An inactive child is skipped along with its whole subtree, so an active object under
            // a hidden parent is not found either.
            if (!child.activeSelf) continue;
            // A matching child wins before its own subtree is searched. Each child's subtree is
            // searched in full before the next child is checked.
            if (child.name == name) return child;
            GameObject found = Find(child.transform, name);
            if (found != null) return found;
        }
        return null;
    }
}
