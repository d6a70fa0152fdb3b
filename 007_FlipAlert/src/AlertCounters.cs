/*
 * Holds one shared static map from a string name to an integer count.
 */
using System.Collections.Generic;



internal class AlertCounters
{
    internal static Dictionary<string, int> CountsByName;

}
