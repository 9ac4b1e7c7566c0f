/// <summary>
/// This Script is used for all the Static constant in the app
/// Here you have see two scenes Home and Level 
/// </summary>
public class Constant
{
    /// <summary>
    /// Scene names passed to SceneManager.LoadScene.
    /// </summary>
    public const string HOME = "Home";
    public const string LEVEL = "Level";
}
