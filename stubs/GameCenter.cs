// A plain stand-in for Unity's Game Center platform (UnityEngine.SocialPlatforms.GameCenter): the game imports
// the namespace and uses nothing from it.
namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform
    {
    }
}
