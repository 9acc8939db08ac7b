using System.Collections.Concurrent;

namespace Evade
{
    /// <summary>
    /// Human is 0, so a default PlayerType value means a human player.
    /// </summary>
    public enum PlayerType
    {
        Human = 0,
        PC
    }
    public enum PlayerLevel
    {
        Easy = 0,
        Normal,
        Hard
    }
}
