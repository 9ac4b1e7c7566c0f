/// <summary>
/// This Script is used for all the Static Tags in the app
/// </summary>
public class Tag
{
    /// <summary>
    /// Compared with GameObject tags, so each string must exactly match a tag defined in the
    /// project.
    /// </summary>
    public const string BOUNDARY = "Boundary";
    public const string LINE = "Line";
    public const string DESTINATION = "Destination";
}
