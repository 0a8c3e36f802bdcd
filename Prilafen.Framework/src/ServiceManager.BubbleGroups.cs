using System.Collections.Generic;
using System.Linq;

namespace Prilafen.Framework
{
    public static partial class ServiceManager
    {
        /// <summary>
        /// The services of a conversation: of each group a unified group joins, or of the group.
        /// </summary>
        public static IEnumerable<Service> Get(BubbleGroup group)
        {
            return BubbleGroupManager.GetInner(group).Select(x => x.Service).Where(x => x != null).Distinct().ToList();
        }

        /// <summary>
        /// Whether the service is one of the conversation's.
        /// </summary>
        public static bool Has(BubbleGroup group, Service service)
        {
            return service != null && Get(group).Contains(service);
        }
    }
}
