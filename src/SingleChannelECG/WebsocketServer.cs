/*
 * Declares an internal class with no members, so it has no behavior.
 */
namespace SingleChannelECG
{
    class WebsocketServer
    {        
    }
}
