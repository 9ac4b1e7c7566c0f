/*
 * Shared enumerations for game events, popups, sounds, tween axes and kinds, rewarded-video types
 * and achievements; the screens pass them to the sound, ad, popup and event calls.
 */
using UnityEngine;

public enum EventType
{
    Default, NextQuestion, LevelFail, LevelFinish, LevelResume, Answer, GetAnswer, GameFinish
}

public enum PopUpType
{
    None, NotEnoughCoins
}

public enum SoundType
{
    None, Click, CorrectAns, LevelFail, LevelClear
}

public enum TweenType
{
    Position, Rotation, Scale
}

public enum TweenDirection
{
    X, Y, Z
}

public enum VideoAdType
{
    None, FreeReward, DoubleReward, Reward30
}

public enum AchievementType
{
    FirstQuestion, FirstCheckpoint, FirstLevelFail, PassedFirstTimeSchool, GameComplete, PassedCollageTime, PassedHighSchool
}
