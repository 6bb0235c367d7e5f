/*
 * A dictionary with object keys and values, so each reader casts what it takes out.
 */
using System.Collections.Generic;

namespace MMO.Common.Utils
{
    public class Table : Dictionary<object, object>
    {
    }
}
