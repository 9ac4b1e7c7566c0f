using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One short test for each job of the game, played through the example host's scenes.
/// </summary>
public class JobTests : GameTest
{
    [Fact]
    public void SplashFadesInTheLogoThenLoadsHome()
    {
        Start("wait 0.5");
        float alpha = UnityEngine.Object.FindObjectOfType<Image>().color.a;
        Assert.InRange(alpha, 0.3f, 0.99f);
        Assert.Equal("Splash", Scene);
        Play("wait 2");
        Assert.Equal("Home", Scene);
    }

    [Fact]
    public void FirstStartWritesTheDefaults()
    {
        Start("");
        Assert.True(SavedPlayer.isSoundOn && SavedPlayer.isMusicOn);
        Assert.Equal(new[] { true, false, false }, Array.ConvertAll(SavedLevels.LevelData, level => level.isUnlocked));
    }

    [Fact]
    public void LaterStartReadsTheSaveBackAndQuitStoresLastTime()
    {
        Save(new PlayerData { lastTime = 1, isSoundOn = true }, 1, Unlocked(1), Unlocked(2), Unlocked(3));
        Start(Home + "\nHomeScreen OnFreeRewardClick\nHomeScreen OnSoundClick");
        Start();
        Assert.Equal(10, Player.coins);
        Assert.False(Player.isSoundOn);
        Engine.Quit();
        Assert.InRange(SavedPlayer.lastTime, (int)DateTime.Now.TimeOfDay.TotalSeconds - 5, (int)DateTime.Now.TimeOfDay.TotalSeconds);
    }

    [Fact]
    public void NewerBundledLevelKeepsItsListButTakesUnlocksAndTimesFromTheSave()
    {
        Save(new PlayerData(), 0, Unlocked(1, 8f), Unlocked(2, 9f));
        Start("");
        LevelData[] levels = LevelManager.Instance.level.LevelData;
        Assert.Equal(3, levels.Length);
        Assert.Equal(new[] { true, true, false }, Array.ConvertAll(levels, level => level.isUnlocked));
        Assert.Equal(9f, levels[1].time);
    }

    [Fact]
    public void HomeShowsCoinsBestTimesLocksAndToggles()
    {
        Save(new PlayerData { coins = 77, isSoundOn = false, isMusicOn = true }, 1, Unlocked(1, 62.7f), Unlocked(2), new LevelData { no = 3 });
        Start();
        Assert.Equal("77", Text("Coins"));
        Assert.Equal("Best \n00:01:02", Text("BestText1"));
        Assert.True(Active("Best1") && !Active("Best2") && !Active("Lock2"));
        Assert.True(Active("Lock3") && !Active("Best3"));
        Assert.True(Get<Toggle>("SoundToggle").isOn);
        Assert.False(Get<Toggle>("MusicToggle").isOn);
    }

    [Theory]
    [InlineData("OnSkipVideoClick", "15")]
    [InlineData("OnWatchVideoClick", "30")]
    public void HungryPanelSkipGives15OrWatchVideoGives30AndCloses(string press, string coins)
    {
        Start();
        Assert.True(Active("HungryPanel"));
        Play("HungryPanel " + press + "\nHungryPanel OnSkipVideoClick");
        Assert.False(Active("HungryPanel"));
        Assert.Equal(coins, Text("Coins"));
    }

    [Fact]
    public void FreeRewardVideoOnAResultScreenGives10()
    {
        Start(Home + "\nLevelButton1 OnLevelClick\nwait 0.1\nQ1 OnWrongAnsClick\nLevelFail OnFreeRewardClick");
        Assert.Equal("10", Text("FailCoins"));
        Assert.Equal(10, SavedPlayer.coins);
    }

    [Fact]
    public void SoundAndMusicTogglesSetTheMixerAndMusicAndSave()
    {
        Start(Home + "\nHomeScreen OnSoundClick\nHomeScreen OnMusicClick");
        Assert.False(SavedPlayer.isSoundOn || SavedPlayer.isMusicOn);
        Assert.Equal(-80f, Volume("Sound"));
        Assert.Equal(-80f, Volume("Music"));
        Assert.False(Get<AudioSource>("Music").isPlaying);
        Play("HomeScreen OnSoundClick\nHomeScreen OnMusicClick");
        Assert.True(SavedPlayer.isSoundOn && SavedPlayer.isMusicOn);
        Assert.Equal(0f, Volume("Sound"));
        Assert.Equal(0f, Volume("Music"));
        Assert.True(Get<AudioSource>("Music").isPlaying);
    }

    private static float Volume(string source)
    {
        Get<AudioSource>(source).outputAudioMixerGroup.audioMixer.GetFloat("volume", out float volume);
        return volume;
    }

    [Fact]
    public void ClickPlaysTheClickClip()
    {
        Start();
        Play("HomeScreen PlayClickAudio");
        Assert.EndsWith("[sound] Click" + Environment.NewLine, Output);
    }

    [Fact]
    public void SignInOnStartHidesTheSignInButtonOnTheNextHome()
    {
        Start();
        Assert.True(Social.localUser.authenticated);
        Assert.True(Active("SignInButton"));
        Play("LevelButton1 OnLevelClick\nQuestionScreen OnExitButtonClick");
        Assert.Equal("Home", Scene);
        Assert.False(Active("SignInButton"));
    }

    [Fact]
    public void PlayReportsScoreInMillisecondsAndAchievementsAndBothUIsListThem()
    {
        Start(Home + "\nLevelButton1 OnLevelClick\nwait 10\n" + Level1);
        long milliseconds = (long)(GameManager.Instance.currentTime * 1000);
        Assert.NotEqual(0, milliseconds % 1000);
        Play("LevelClear OnMainMenuClick\nHomeScreen OnLeaderBoardClick\nHomeScreen OnAchievementsClick");
        Assert.Contains("LEADERBOARD_ID_LEVEL_1: " + milliseconds, Output);
        Assert.Contains("ACHIEVEMENT_ID_FIRST_QUESTION: 100%", Output);
        Assert.Contains("ACHIEVEMENT_ID_FIRST_CHECKPOINT: 100%", Output);
        Assert.Contains("ACHIEVEMENT_ID_PASSED_FIRST_TIME_SCHOOL: 100%", Output);
    }

    [Fact]
    public void UnlockedLevelLoadsTheLevelAndLockedOnlyClicks()
    {
        Start(Home + "\nLevelButton2 OnLevelClick\nwait 0.1");
        Assert.Equal("Home", Scene);
        Assert.EndsWith("[sound] Click" + Environment.NewLine, Output);
        Play("LevelButton1 OnLevelClick\nwait 0.1");
        Assert.Equal("Level", Scene);
        Assert.Equal(1, LevelManager.Instance.currentLevel);
        Assert.True(Active("Q1"));
    }

    [Fact]
    public void LevelShowsOneQuestionAtATimeRunsTheTimerAndFinishesAfterTheLast()
    {
        Start(Home + "\nLevelButton1 OnLevelClick\nwait 2.1");
        Assert.Equal("00:00:02", Text("Timer"));
        Assert.True(Active("Q1") && !Active("Q2"));
        Play("Q1 OnCorrectAnsClick");
        Assert.True(Active("Q2") && !Active("Q1"));
        Play(Level1);
        Assert.True(Active("LevelClear"));
        Assert.False(Active("QuestionScreen"));
    }

    [Fact]
    public void ExitReturnsHome()
    {
        Start(Home + "\nLevelButton1 OnLevelClick\nQuestionScreen OnExitButtonClick");
        Assert.Equal("Home", Scene);
    }

    [Fact]
    public void Level1KindsTouchSequenceSpellItAndBothToggles()
    {
        Start(Home + "\nLevelButton1 OnLevelClick\nwait 0.1\nclick Lid");
        Assert.True(Active("Apple") && !Active("Lid"));
        Play("Q1 OnCorrectAnsClick\nQ2 OnSequenceClick 1\nQ2 OnSequenceClick 2\nQ2 OnSequenceClick 3\nwait 1.1");
        Assert.True(Active("Q3"));
        Play("click Cat\nwait 1.1");
        Assert.True(Active("Q4"));
        Assert.False(Active("Hint"));
        Play("wait 3.1");
        Assert.True(Active("Hint"));
        Play("Q4 OnOptionClick C\nQ4 OnOptionClick A\nQ4 OnOptionClick T");
        Assert.Equal("CAT", Text("Spelling"));
        Play("Q4 OnOkButtonClick");
        Assert.True(Active("LevelClear"));
    }

    [Fact]
    public void Level2KindsQuickAnswerSliceAndShake()
    {
        Save(new PlayerData(), 1, Unlocked(1), Unlocked(2), Unlocked(3));
        Start(Home + "\nLevelButton2 OnLevelClick\nwait 0.1\n" + QuickAnswer);
        Assert.True(Active("Q6"));
        // Fifteen tenths add up to 1.5000002 as floats.
        Play(SliceOrange + string.Concat(Enumerable.Repeat("\nQ6 OnAmountClicked 0.1", 15)));
        Assert.True(Active("Slices") && !Active("Orange"));
        Assert.Equal("$ 1.50", Text("Paid"));
        Play("Q6 OnOkButtonClick\nshake");
        Assert.True(Active("Fruit"));
        Play("Q7 OnCorrectAnsClick");
        Assert.True(Active("LevelClear"));
    }

    [Fact]
    public void Level3KindsFindFitAndDrawLine()
    {
        Save(new PlayerData(), 1, Unlocked(1), Unlocked(2), Unlocked(3));
        Start(Home + "\nLevelButton3 OnLevelClick\nwait 0.1\n" + FindKey);
        Assert.True(Active("Key"));
        Play("wait 2.1\n" + FitShapes);
        Assert.True(Active("Q10"));
        Transform apple = Get<Transform>("Apple10");
        Play(DrawLine);
        Assert.True(Active("LevelClear"));
        // The line, 10 high at y 800, stops the 100-high apple as soon as they touch.
        Assert.InRange(apple.position.y, 845f, 856f);
    }

    [Fact]
    public void FirstRetryIsFreeThenCosts10AndTooFewCoinsOpensThePopup()
    {
        Start(Home + "\nHomeScreen OnSkipVideoClick\nLevelButton1 OnLevelClick\nwait 0.1\nQ1 OnWrongAnsClick");
        Assert.Equal("Free", Text("RetryCost"));
        Play("LevelFail OnRetryClick\nQ1 OnWrongAnsClick");
        Assert.Equal("10", Text("RetryCost"));
        Play("LevelFail OnRetryClick\nQ1 OnWrongAnsClick\nLevelFail OnRetryClick");
        Assert.Equal(5, Player.coins);
        Assert.True(Active("NotEnoughCoins") && Active("LevelFail"));
        Play("NotEnoughCoins OnOkButtonClick");
        Assert.False(Active("NotEnoughCoins"));
    }

    [Fact]
    public void GetAnswerCosts50ShowsItAndReturnsToTheSameQuestion()
    {
        DataSerialization.Save("/PlayerData.dat", new PlayerData { coins = 60 });
        Start(Home + "\nLevelButton1 OnLevelClick\nwait 0.1\nQ1 OnCorrectAnsClick\nQ2 OnSequenceClick 2\nLevelFail OnGetAnswerClick");
        Assert.Equal(10, Player.coins);
        Assert.Equal("2. 1, 2, 3", Text("Answer"));
        Play("AnswerScreen OnClosButtonClick");
        Assert.True(Active("Q2") && Active("QuestionScreen"));
        Assert.False(Active("AnswerScreen") || Active("LevelFail"));
    }

    [Fact]
    public void StartOverReloadsTheLevelAndQuitGoesHome()
    {
        Start(Home + "\nLevelButton1 OnLevelClick\nwait 0.1\nQ1 OnCorrectAnsClick\nQ2 OnWrongAnsClick\nLevelFail OnStartOverClick\nwait 0.1");
        Assert.Equal(2, Output.Split("[scene] Level").Length - 1);
        Assert.True(Active("Q1"));
        Play("Q1 OnWrongAnsClick\nLevelFail OnQuitClick");
        Assert.Equal("Home", Scene);
    }

    [Fact]
    public void LevelClearGives25ShowsTimeKeepsBestUnlocksNextAndDoubles()
    {
        Start(Home + "\nLevelButton1 OnLevelClick\nwait 1\n" + Level1);
        Assert.Equal("25", Text("ClearCoins"));
        Assert.Equal("Time : 00:00:0" + (int)GameManager.Instance.currentTime, Text("ClearTime"));
        Assert.Equal(GameManager.Instance.currentTime, SavedLevels.LevelData[0].time);
        Assert.True(SavedLevels.LevelData[1].isUnlocked);
        Assert.True(Active("DoubleReward"));
        Play("DoubleReward On2xRewardClick\nDoubleReward On2xRewardClick");
        Assert.Equal("75", Text("ClearCoins"));
        Assert.False(Active("DoubleReward"));
    }

    [Fact]
    public void LevelClearPlayAgainNextLevelAndMainMenu()
    {
        Start(Home + "\nLevelButton1 OnLevelClick\nwait 0.1\n" + Level1 + "\nLevelClear OnPlayAgainClick\nwait 0.1");
        Assert.Equal(1, LevelManager.Instance.currentLevel);
        Assert.True(Active("Q1"));
        Play(Level1 + "\nLevelClear OnNextLevelClick\nwait 0.1");
        Assert.Equal(2, LevelManager.Instance.currentLevel);
        Assert.True(Active("Q5"));
        Play(Level2 + "\nLevelClear OnMainMenuClick");
        Assert.Equal("Home", Scene);
    }

    [Fact]
    public void GameFinishAfterTheLastLevel()
    {
        Save(new PlayerData(), 1, Unlocked(1), Unlocked(2), Unlocked(3));
        Start(Home + "\nLevelButton3 OnLevelClick\nwait 0.1\n" + Level3 + "\nLevelClear OnNextLevelClick");
        Assert.True(Active("GameFinish") && !Active("LevelClear"));
        Assert.Equal("25", Text("FinishCoins"));
        Play("GameFinish OnMoreGamesClick\nGameFinish OnMainMenuClick\nHomeScreen OnAchievementsClick");
        Assert.Contains("[open] https://games.example/more-games", Output);
        Assert.Contains("ACHIEVEMENT_ID_GAME_COMPLETE: 100%", Output);
        Assert.Equal("Home", Scene);
    }

    [Fact]
    public void LevelInfoSavesAndLoadsALevel()
    {
        Save(new PlayerData(), 3, Unlocked(1, 4f));
        LevelInfo levelInfo = new GameObject("LevelInfo").AddComponent<LevelInfo>();
        levelInfo.LoadData();
        Assert.Equal(3, levelInfo.level.version);
        levelInfo.level.LevelData[0].time = 2f;
        levelInfo.SaveData();
        Assert.Equal(2f, SavedLevels.LevelData[0].time);
    }
}
