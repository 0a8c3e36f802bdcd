/*
 * Groups is a public static field, so one list is shared by all callers, and it starts out null
 * until something assigns it.
 */
using System.Collections.Generic;

using Prilafen.Framework;

namespace Prilafen.Android
{
    public static class MergeArgs
    {
        public static List<BubbleGroup> Groups;
    }
}
