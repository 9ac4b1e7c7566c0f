/*
 * Each test writes a save of player data and level records with Save, then drives the game with
 * Start and Play, which take newline-separated scripted commands. It then checks which objects are
 * active or what was saved. Start loads the state that Save wrote, so the save must come first.
 */
using System;
using System.Runtime.Serialization;
using Xunit;

/// <summary>
/// The rules that the jobs rest on: checkpoints, what fails a level, the save binder, the hourly
/// free-reward panel and the best time.
/// </summary>
public class RuleTests : GameTest
{
    [Fact]
    public void FailBeforeCheckpoint3ResumesAt1AndFromItOnAt3()
    {
        Save(new PlayerData { coins = 100 }, 1, Unlocked(1), Unlocked(2), Unlocked(3));
        // Failing at Q2, before checkpoint 3, sends the retry back to Q1.
        Start(Home + "\nLevelButton1 OnLevelClick\nwait 0.1\nQ1 OnCorrectAnsClick\nQ2 OnWrongAnsClick\nLevelFail OnRetryClick");
        Assert.True(Active("Q1"));
        Play("Q1 OnCorrectAnsClick\nQ2 OnSequenceClick 1\nQ2 OnSequenceClick 2\nQ2 OnSequenceClick 3\nwait 1.1\nQ3 OnWrongAnsClick\nLevelFail OnRetryClick");
        Assert.True(Active("Q3"));
        // Once Q3 has been reached, a later failure at Q4 still resumes at Q3.
        Play("click Cat\nwait 1.1\nQ4 OnWrongAnsClick\nLevelFail OnRetryClick");
        Assert.True(Active("Q3"));
    }

    /// <summary>
    /// Each case reaches a failure along its own path: a wrong choice, a wrong sequence, a timeout,
    /// a wrong amount, or a drag or hold on the shapes.
    /// </summary>
    [Theory]
    [InlineData(1, "Q1 OnWrongAnsClick")]
    [InlineData(1, "Q1 OnCorrectAnsClick\nQ2 OnSequenceClick 1\nQ2 OnSequenceClick 3")]
    [InlineData(2, "wait 5.1")]
    [InlineData(2, QuickAnswer + "\n" + SliceOrange + "\nQ6 OnAmountClicked 1\nQ6 OnOkButtonClick")]
    [InlineData(2, QuickAnswer + "\n" + SliceOrange + "\nQ6 OnAmountClicked 1.5\nQ6 OnOkButtonClick\nQ7 OnCorrectAnsClick")]
    [InlineData(3, FindKey + "\nwait 2.1\nQ9 OnSequenceClick 1\ndrag Square 200 300 500 1150")]
    [InlineData(3, FindKey + "\nwait 2.1\n" + FitShapes + "\nwait 5")]
    [InlineData(3, FindKey + "\nwait 2.1\n" + FitShapes + "\nmouse down 800 1600\nmouse hold 800 1984\nwait 1.5")]
    public void WrongAnswerFailsTheLevel(int level, string commands)
    {
        Save(new PlayerData(), 1, Unlocked(1), Unlocked(2), Unlocked(3));
        Start(Home + "\nLevelButton" + level + " OnLevelClick\nwait 0.1\n" + commands + "\nwait 0.1");
        Assert.True(Active("LevelFail"));
        Assert.False(Active("QuestionScreen"));
    }

    [Fact]
    public void SavesLoadAndDeleteButTheBinderRefusesATypeFromOutsideTheGame()
    {
        Save(new PlayerData(), 1, Unlocked(1), Unlocked(2), Unlocked(3));
        Assert.True(DataSerialization.Load<Level>("/Level.dat").LevelData[0].isUnlocked);
        DataSerialization.Delete("/Level.dat");
        Assert.False(DataSerialization.IsFileExists("/Level.dat"));
        DataSerialization.Save("/Version.dat", new Version(1, 2));
        // Saving a System type succeeds, but the binder refuses it on load.
        Assert.Throws<SerializationException>(() => DataSerialization.Load<Version>("/Version.dat"));
    }

    [Theory]
    [InlineData(-600, true, false)]
    [InlineData(-600, false, true)]
    [InlineData(-7200, true, true)]
    [InlineData(1800, true, true)]
    public void HungryPanelShowsWithinAnHourOnlyUntilTakenAndAlwaysAfter(int secondsFromNow, bool freeReward, bool shows)
    {
        // lastTime is seconds since midnight. Adding 86400 before the modulo keeps it non-negative
        // across midnight: at 300 seconds past midnight, 300 - 600 + 86400 = 86100.
        int lastTime = ((int)DateTime.Now.TimeOfDay.TotalSeconds + secondsFromNow + 86400) % 86400;
        Save(new PlayerData { lastTime = lastTime, freeReward = freeReward }, 1, Unlocked(1), Unlocked(2), Unlocked(3));
        Start();
        Assert.Equal(shows, Active("HungryPanel"));
        // freeReward stays set only when the panel did not show.
        Assert.Equal(freeReward && !shows, Player.freeReward);
    }

    [Theory]
    [InlineData(0f, false)]
    [InlineData(1f, true)]
    [InlineData(999f, false)]
    public void BestTimeIsReplacedOnlyByAFasterRun(float best, bool kept)
    {
        // Neither a zero best nor a slower 999 is kept, but 1 beats this run and stays.
        Save(new PlayerData(), 1, Unlocked(1, best), Unlocked(2), Unlocked(3));
        Start(Home + "\nLevelButton1 OnLevelClick\nwait 2\n" + Level1);
        Assert.Equal(kept ? best : GameManager.Instance.currentTime, SavedLevels.LevelData[0].time);
    }
}
