// Stand-in declarations for the Play Games plug-in and the Android games API: types that the
// plug-in's files in src/ name. Nothing calls a member of them.
namespace GooglePlayGames.Native.PInvoke
{
    public class TokenClient
    {
    }

    public class PlatformConfiguration
    {
    }
}

namespace GooglePlayGames.Native.Cwrapper
{
    public class Types
    {
    }
}

namespace GooglePlayGames.OurUtils
{
    public class Logger
    {
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
    }

    public enum CommonStatusCodes
    {
    }

    public class PlayerStats
    {
    }

    public enum ResponseStatus
    {
    }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent
    {
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation
    {
    }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public interface ISavedGameMetadata
    {
    }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }

    public class PendingResult<R>
    {
    }

    public class GoogleApiClient
    {
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class PlayerStats
    {
    }

    public class Stats_LoadPlayerStatsResultObject
    {
    }
}
