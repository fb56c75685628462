// Stand-in for the Facebook SDK for Unity (Facebook.Unity): the game imports the namespace but uses nothing
// from it, so the namespace only has to exist.
namespace Facebook.Unity
{
    internal static class FacebookNamespace { }
}
