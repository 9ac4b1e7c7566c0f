/*
 * Builds the objects of the Splash, Home and Level scenes whenever SceneManager reports a load.
 * Other scene names get no objects. Make creates every object inactive and records the parentless
 * ones in s_Roots. Build switches those roots on only after the whole tree has its components and
 * fields, then empties the list. Find searches just the trees in s_Roots, so it sees only the
 * scene under construction, and only objects already made. Add fills still-null serialized fields
 * the way a deserialised component has them, then applies the given name/value pairs through Set,
 * which reaches fields of any access and public properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Template.Screen;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code when SceneManager loads it, as Unity would load it from its file: the
/// game's components with their serialized fields set. Art is left blank (plain Image and Text).
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The roots of the scene being built. The list fills during one Build call and is empty
    /// between calls.
    /// </summary>
    private static readonly List<GameObject> s_Roots = new List<GameObject>();

    public static void Build(Scene scene)
    {
        Console.WriteLine("[scene] " + scene.name);
        switch (scene.name)
        {
            case "Splash":
                BuildSplash();
                break;
            case Constant.HOME:
                BuildHome();
                break;
            case Constant.LEVEL:
                BuildLevel();
                break;
        }
        // Objects are built inactive and wake, as in a scene load, once all their fields are set.
        foreach (GameObject root in s_Roots)
        {
            root.SetActive(true);
        }
        s_Roots.Clear();
    }

    private static void BuildSplash()
    {
        // Add returns the component it adds, so the Image added to Logo becomes SplashScreen's
        // m_Logo. The remaining arguments are field names followed by their values.
        Add<SplashScreen>(Make("Splash"), "m_Logo", Add<Image>(Make("Logo", "Splash")), "m_AlphaSpeed", 0.8f);
        Add<PlayerManager>(Make("PlayerManager"), "playerData", new PlayerData { isSoundOn = true, isMusicOn = true });
        // A Level starts unset and is filled through Set, which reaches its fields whatever their
        // access. Here that means version 1 and three LevelData.
        object level = new Level();
        Set(level, "version", 1);
        // Range(1, 3) yields 1, 2 and 3. All three levels load the LEVEL scene, and only level 1
        // starts unlocked.
        Set(level, "levelData", Enumerable.Range(1, 3).Select(no => new LevelData { no = no, sceneName = Constant.LEVEL, isUnlocked = no == 1 }).ToArray());
        Add<LevelManager>(Make("LevelManager"), "level", level);
        Add<AdManager>(Make("AdManager"));
        Add<GPHandler>(Make("GPHandler"));
    }

    private static void BuildSoundManager()
    {
        // Made before Find and before the AudioSource calls. Those calls parent Music and Sound
        // under "SoundManager", and Find throws if that object is not yet in s_Roots.
        Make("SoundManager");
        Add<SoundManager>(Find("SoundManager"), "musicAudioSource", AudioSource("Music"), "soundAudioSource", AudioSource("Sound"),
            "m_ClickClip", new AudioClip { name = "Click" }, "m_CorrectAnsClip", new AudioClip { name = "CorrectAns" },
            "m_LevelClearClip", new AudioClip { name = "LevelClear" }, "m_LevelFailClip", new AudioClip { name = "LevelFail" });
    }

    private static AudioSource AudioSource(string name)
    {
        // Each source gets its own mixer group, and a mixer, both carrying the source's name.
        return Add<AudioSource>(Make(name, "SoundManager"), "outputAudioMixerGroup", new AudioMixerGroup { name = name, audioMixer = new AudioMixer { name = name } });
    }

    private static void BuildHome()
    {
        // Each of these scenes builds its own SoundManager, since SceneManager destroys the
        // previous scene's roots unless they are kept on load.
        BuildSoundManager();
        PBGPGService service = Add<PBGPGService>(Make("PBGPGService"));
        // Made bare first, so the level buttons and labels can be parented under it before its
        // HomeScreen component is added below.
        Make("HomeScreen");
        // For n = 1: LevelButton1 holds Best1 and Lock1, and the BestText1 label sits inside
        // Best1.
        LevelButton[] levelButtons = Enumerable.Range(1, 3).Select(no => Add<LevelButton>(Make("LevelButton" + no, "HomeScreen"),
            "m_Best", Make("Best" + no, "LevelButton" + no), "m_BestText", Label("BestText" + no, "Best" + no), "m_Lock", Make("Lock" + no, "LevelButton" + no))).ToArray();
        // HungryPanel is made inactive (active false) and is handed over as m_Hungary.
        Add<HomeScreen>(Find("HomeScreen"), "m_PBGPGService", service, "m_SignInButton", Make("SignInButton", "HomeScreen"),
            "m_RewardText", Label("Coins", "HomeScreen"), "m_LevelButtons", levelButtons,
            "m_SoundToggle", Add<Toggle>(Make("SoundToggle", "HomeScreen")), "m_MusicToggle", Add<Toggle>(Make("MusicToggle", "HomeScreen")),
            "m_Hungary", Make("HungryPanel", "HomeScreen", false));
    }

    private static void BuildLevel()
    {
        BuildSoundManager();
        Make("UIManager");
        // Only QuestionScreen is made active; the fail, clear, answer, finish and coin screens
        // start hidden.
        UIManager uiManager = Add<UIManager>(Find("UIManager"),
            "m_QuestionScreen", Add<QuestionScreen>(Make("QuestionScreen", "UIManager"), "m_RewardText", Label("QuestionCoins", "QuestionScreen"), "m_TimerText", Label("Timer", "QuestionScreen")),
            "m_LevelFail", Add<LevelFail>(Make("LevelFail", "UIManager", false), "m_RewardText", Label("FailCoins", "LevelFail"), "m_RetryCostText", Label("RetryCost", "LevelFail", "Free")),
            "m_LevelClear", Add<LevelClear>(Make("LevelClear", "UIManager", false), "m_TimeText", Label("ClearTime", "LevelClear"), "m_LevelRewardText", Label("LevelReward", "LevelClear"),
                "m_RewardText", Label("ClearCoins", "LevelClear"), "m_DoubleReward", Make("DoubleReward", "LevelClear")),
            "m_AnsScreen", Add<AnswerScreen>(Make("AnswerScreen", "UIManager", false), "m_AnsText", Label("Answer", "AnswerScreen"), "m_LevelContents", new[]
            {
                new LevelContens { ans = new[] { "Lift the lid", "1, 2, 3", "Tap the cat", "CAT" } },
                new LevelContens { ans = new[] { "1 then 2", "Slice the orange, pay 1.50", "Shake, then tap" } },
                new LevelContens { ans = new[] { "Drag the magnifier onto the box", "Square hole 1, round hole 2", "Draw a line under the apple" } },
            }),
            "m_GameFinishScreen", Add<GameFinish>(Make("GameFinish", "UIManager", false), "m_RewardText", Label("FinishCoins", "GameFinish")),
            "m_NotEnoughCoins", Add<NotEnoughCoins>(Make("NotEnoughCoins", "UIManager", false)));

        // Level 1: answer buttons behind a lid, a sequence, a hidden cat to tap and a word to spell.
        Add<QuestionContainer>(Make("Level1Questions"));
        // Each question root starts inactive. Its children are made active but stay hidden until
        // the question is switched on.
        Make("Q1", "Level1Questions", false);
        // Arguments run left to right: Lid is made first, then Apple inside the array, so
        // Find("Lid") already succeeds. Q1 gets the reverse lists, with Lid enabled and Apple
        // disabled.
        Add<ToggleObjectOnTouch>(Make("Lid", "Q1"), "enableObjects", new[] { Make("Apple", "Q1") }, "disableObjects", new[] { Find("Lid") });
        Add<QuestionBase>(Find("Q1"), "enableObjects", new[] { Find("Lid") }, "disableObjects", new[] { Find("Apple") });
        Add<QuestionSequence>(Make("Q2", "Level1Questions", false), "m_MaxSequence", 3);
        Make("Q3", "Level1Questions", false);
        // Added with AddComponent rather than Add, so no serialized fields are filled on the
        // Animator.
        Make("Cat", "Q3").AddComponent<Animator>();
        Add<DisableAnimation>(Find("Cat"));
        Add<QuestionTouch>(Find("Q3"));
        Make("Q4", "Level1Questions", false);
        // The hint is a Label; the timer gets its GameObject. The disable list below can find Hint
        // only because this line made it first.
        Add<ToggleObjectOnEnable>(Make("HintTimer", "Q4"), "toggleTime", 3f, "enableObject", Label("Hint", "Q4", "Starts with C").gameObject);
        Add<QuestionSpellIt>(Find("Q4"), "m_Answer", "CAT", "m_AnsText", Label("Spelling", "Q4"), "disableObjects", new[] { Find("Hint") });

        // Level 2: a quick answer, a slice and pay, and a shake.
        Add<QuestionContainer>(Make("Level2Questions"));
        Add<QuestionQuickAnswer>(Make("Q5", "Level2Questions", false), "answerTime", 5f, "m_MaxSequence", 2);
        Make("Q6", "Level2Questions", false);
        // The price label starts at "$ ?" and the paid label at "$ 0.00". The expected payment,
        // m_Ans, is 1.5 in the given currency.
        Add<QuestionSliceObject>(Find("Q6"), "m_SliceObject", Add<SliceObject>(Make("Orange", "Q6")), "m_AnsGameObj", Make("Slices", "Q6"),
            "m_Currency", "$", "m_InitialValue", "$ ?", "m_InitialEnteredValue", "$ 0.00", "m_Ans", 1.5f,
            "m_ValueText", Label("Price", "Q6"), "m_ValueEnteredText", Label("Paid", "Q6"), "enableObjects", new[] { Find("Orange") }, "disableObjects", new[] { Find("Slices") });
        Make("Q7", "Level2Questions", false);
        Add<QuestionShake>(Find("Q7"), "m_EnableOnShake", new[] { Make("Fruit", "Q7") }, "disableObjects", new[] { Find("Fruit") });

        // Level 3: find, fit and draw a line, with colliders placed so that a drag or a fall meets its target.
        Add<QuestionContainer>(Make("Level3Questions"));
        Make("Q8", "Level3Questions", false);
        // Tagged, so it is a trigger. At unit scale, Overlaps lets the 100-wide magnifier meet
        // this 200-wide box when their centres are under 150 apart on both axes, for example a
        // drop at (600, 1450).
        Box("Box", "Q8", 540, 1500, 200, 200, Tag.BOUNDARY);
        Add<QuestionFindObject>(Find("Q8"), "m_DragObjects", new[] { Drag("Magnifier", "Q8", 540, 300) }, "m_AnsObject", Make("Key", "Q8"),
            "enableObjects", new[] { Find("Magnifier") }, "disableObjects", new[] { Find("Key") });
        Make("Q9", "Level3Questions", false);
        // IDs 1 and 2 match the order of m_Destination and of m_DragObjects below. Square at x 200
        // lies under SquareHole and Circle at x 500 under RoundHole.
        Add<Destination>(Box("SquareHole", "Q9", 200, 1200, 100, 100, Tag.DESTINATION), "ID", 1);
        Add<Destination>(Box("RoundHole", "Q9", 500, 1200, 100, 100, Tag.DESTINATION), "ID", 2);
        // Pieces and holes are both 100 wide, so a piece touches a hole only when their centres
        // are under 100 apart on each axis.
        Add<QuestionFitObject>(Find("Q9"), "m_DragObjects", new[] { Drag("Square", "Q9", 200, 300), Drag("Circle", "Q9", 500, 300) },
            "m_Destination", new[] { Find("SquareHole").transform, Find("RoundHole").transform }, "m_MaxObj", 2);
        Make("Q10", "Level3Questions", false);
        // Spans the full 1080-wide screen at the bottom, as a trigger that the falling objects
        // reach.
        Box("Ground", "Q10", 540, 0, 1080, 100, Tag.BOUNDARY);
        // A 1-by-1 trigger tagged LINE, which QuestionDrawLine gets as m_LineTrans.
        Box("Line", "Q10", 0, 0, 1, 1, Tag.LINE);
        Add<QuestionDrawLine>(Find("Q10"), "m_IsLineDraw", true, "m_LineTrans", Find("Line").transform, "m_LineSizeFactor", 10f,
            "enableObjects", new[] { Falling("Apple10", 300, 1600, -300f, true), Falling("Stone", 800, 1800, -100f, false) }, "disableObjects", new[] { Find("Line") });

        // The containers are looked up by name in level order, so element 0 is level 1.
        Add<GameManager>(Make("GameManager"), "m_UIManager", uiManager, "checkPoints", new[] { 3 },
            "m_QuestionContainerArray", new[] { "Level1Questions", "Level2Questions", "Level3Questions" }.Select(container => Find(container).GetComponent<QuestionContainer>()).ToArray());
    }

    /// <summary>
    /// Untagged, so its collider is solid and meets the tagged targets as a trigger contact.
    /// </summary>
    private static DragObject Drag(string name, string parent, float x, float y)
    {
        return Add<DragObject>(Box(name, parent, x, y, 100, 100, "Untagged"));
    }

    private static GameObject Falling(string name, float x, float y, float speed, bool isAnswer)
    {
        // Apple10 (speed -300, from y 1600) is the answer object; Stone (speed -100, from y 1800)
        // is not.
        return Add<Tween>(Box(name, "Q10", x, y, 100, 100, "Untagged"), "m_AnsObject", isAnswer, "m_TweenType", TweenType.Position,
            "m_TweenDirection", TweenDirection.Y, "m_TweenSpeed", speed).gameObject;
    }

    // Tagged targets are triggers; the objects that move into them are solid.
    private static GameObject Box(string name, string parent, float x, float y, float width, float height, string tag)
    {
        GameObject gameObject = Make(name, parent);
        gameObject.tag = tag;
        gameObject.transform.localPosition = new Vector3(x, y, 0f);
        // Only "Untagged" boxes are solid; every other tag makes a trigger.
        Add<BoxCollider2D>(gameObject, "size", new Vector2(width, height), "isTrigger", tag != "Untagged");
        return gameObject;
    }

    private static Text Label(string name, string parent, string text = "")
    {
        return Add<Text>(Make(name, parent), "text", text);
    }

    /// <summary>
    /// The active flag applies to children only. A root always stays inactive until Build switches
    /// it on.
    /// </summary>
    private static GameObject Make(string name, string parent = null, bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        // Deactivated before it is parented, so nothing wakes before its fields are set.
        gameObject.SetActive(false);
        if (parent == null)
        {
            s_Roots.Add(gameObject);
        }
        else
        {
            // The parent must already exist in this scene; otherwise Find's First throws
            // InvalidOperationException.
            gameObject.transform.SetParent(Find(parent).transform);
            gameObject.SetActive(active);
        }
        return gameObject;
    }

    // Finds an object of the scene being built, active or not.
    private static GameObject Find(string name)
    {
        // Depth-first from the earliest root, taking the first match. Names must be unique within
        // a scene, and a name not found throws.
        return s_Roots.SelectMany(root => All(root.transform)).First(transform => transform.name == name).gameObject;
    }

    private static IEnumerable<Transform> All(Transform transform)
    {
        // Pre-order: the node itself, then each child's subtree in child order.
        return new[] { transform }.Concat(Enumerable.Range(0, transform.childCount).SelectMany(i => All(transform.GetChild(i))));
    }

    // Adds a component with the given fields set. The other serialized fields get Unity's defaults:
    // empty arrays and strings, and new instances of serializable classes.
    private static T Add<T>(GameObject gameObject, params object[] fields) where T : Component, new()
    {
        T component = gameObject.AddComponent<T>();
        // Walks from T up through its base classes, stopping at MonoBehaviour or object, so
        // inherited serialized fields get defaults too.
        for (Type type = typeof(T); type != typeof(MonoBehaviour) && type != typeof(object); type = type.BaseType)
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                Type fieldType = field.FieldType;
                // Only fields that are still null change. Value types never box to null, and
                // fields given initializers keep their values.
                if (field.GetValue(component) == null && (field.IsPublic || field.IsDefined(typeof(SerializeField))))
                {
                    // Engine objects (UnityEngine.Object subtypes) stay null, like an unassigned
                    // reference in a scene file.
                    field.SetValue(component, fieldType.IsArray ? Array.CreateInstance(fieldType.GetElementType(), 0)
                        : fieldType == typeof(string) ? string.Empty
                        : fieldType.IsSerializable && !typeof(UnityEngine.Object).IsAssignableFrom(fieldType) ? Activator.CreateInstance(fieldType) : null);
                }
            }
        }
        // Arguments come in pairs: a name at even i, its value at i + 1.
        for (int i = 0; i < fields.Length; i += 2)
        {
            Set(component, (string)fields[i], fields[i + 1]);
        }
        return component;
    }

    private static void Set(object target, string name, object value)
    {
        // GetField does not return private fields declared on a base type, so each base is tried
        // in turn. A name that no type in the chain has ends in a NullReferenceException once
        // BaseType runs out.
        for (Type type = target.GetType(); ; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // Only public properties are found. For example, BoxCollider2D's size is a property,
            // while isTrigger is a field, which is checked first.
            PropertyInfo property = type.GetProperty(name);
            if (field != null)
            {
                field.SetValue(target, value);
                return;
            }
            if (property != null)
            {
                property.SetValue(target, value);
                return;
            }
        }
    }
}
