// A plain stand-in for the Facebook SDK for Unity (Facebook.Unity): the game imports the namespace and uses
// nothing from it.
namespace Facebook.Unity
{
    public static class FB
    {
    }
}
