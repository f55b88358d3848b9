/*
 * Singleton holding two settable DelegateEvent slots, DisplayUpdate and RootEvent, that other code
 * assigns and reads.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers.Base;

namespace CalraTec.V4Driver.Common.Managers
{
    internal class EventManager : SingletonManagerBase<EventManager>
    {
        public DelegateEvent DisplayUpdate { get; set; }

        public DelegateEvent RootEvent { get; set; }
    }
}
