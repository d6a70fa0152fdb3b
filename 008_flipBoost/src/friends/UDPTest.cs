/*
 * Declares an empty internal class that has no members or behavior.
 */
using System.Net.Sockets;

namespace flipBoost.friends
{
    internal class UDPTest
    {
    }
}
