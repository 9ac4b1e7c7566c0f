using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The engine stand-in is one world per process, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example host does, on a save folder of its own, and plays typed commands.
/// </summary>
public abstract class GameTest : IDisposable
{
    public const string Home = "wait 3";
    public const string Level1 = "click Lid\nQ1 OnCorrectAnsClick\nQ2 OnSequenceClick 1\nQ2 OnSequenceClick 2\nQ2 OnSequenceClick 3\nwait 1.1\nclick Cat\nwait 1.1\nQ4 OnOptionClick C\nQ4 OnOptionClick A\nQ4 OnOptionClick T\nQ4 OnOkButtonClick";
    public const string QuickAnswer = "Q5 OnSequenceClick 1\nQ5 OnSequenceClick 2";
    public const string SliceOrange = "drag Orange 500 900 400 800\nQ6 CheckAnswer";
    public const string Level2 = QuickAnswer + "\n" + SliceOrange + "\nQ6 OnAmountClicked 1\nQ6 OnAmountClicked 0.5\nQ6 OnOkButtonClick\nshake\nQ7 OnCorrectAnsClick";
    public const string FindKey = "drag Magnifier 540 300 540 1450";
    public const string FitShapes = "Q9 OnSequenceClick 1\ndrag Square 200 300 200 1150\nQ9 OnSequenceClick 2\ndrag Circle 500 300 500 1150\nwait 1.1";
    public const string DrawLine = "mouse down 300 800\nmouse hold 300 1184\nwait 4";
    public const string Level3 = FindKey + "\nwait 2.1\n" + FitShapes + "\n" + DrawLine;

    private readonly StringWriter m_Output = new StringWriter();
    private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "quiz-test-" + Guid.NewGuid());

    protected GameTest()
    {
        Console.SetOut(m_Output);
        Application.persistentDataPath = m_Folder;
    }

    public void Dispose()
    {
        Engine.Reset();
        if (Directory.Exists(m_Folder))
        {
            Directory.Delete(m_Folder, true);
        }
    }

    protected string Output { get { return m_Output.ToString(); } }
    protected string Scene { get { return SceneManager.GetActiveScene().name; } }
    protected PlayerData Player { get { return PlayerManager.Instance.playerData; } }

    // Starts the game, or starts it again after a quit, and plays the commands.
    protected void Start(string commands = Home)
    {
        Engine.Quit();
        Engine.Reset();
        Program.Start();
        Play(commands);
    }

    protected void Play(string commands)
    {
        foreach (string line in commands.Split('\n'))
        {
            Program.Run(line);
        }
    }

    protected static bool Active(string name)
    {
        return UnityEngine.Object.FindObjectsOfType<Transform>().Any(transform => transform.name == name);
    }

    protected static T Get<T>(string name) where T : Component
    {
        return UnityEngine.Object.FindObjectsOfType<T>().First(component => component.name == name);
    }

    protected static string Text(string name)
    {
        return Get<Text>(name).text;
    }

    // Writes the saves as an earlier run would have left them.
    protected static void Save(PlayerData playerData, int version, params LevelData[] levelData)
    {
        DataSerialization.Save("/PlayerData.dat", playerData);
        object level = new Level();
        typeof(Level).GetField("version").SetValue(level, version);
        typeof(Level).GetField("levelData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(level, levelData);
        DataSerialization.Save("/Level.dat", level);
    }

    protected static LevelData Unlocked(int no, float time = 0f)
    {
        return new LevelData { no = no, sceneName = "Level", isUnlocked = true, isCompleted = time > 0f, time = time };
    }

    protected static Level SavedLevels { get { return DataSerialization.Load<Level>("/Level.dat"); } }

    protected static PlayerData SavedPlayer { get { return DataSerialization.Load<PlayerData>("/PlayerData.dat"); } }
}
