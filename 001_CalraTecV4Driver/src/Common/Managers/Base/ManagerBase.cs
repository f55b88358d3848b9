/*
 * Empty common base class; SingletonManagerBase derives from it.
 */
namespace CalraTec.V4Driver.Common.Managers.Base
{
    internal class ManagerBase
    {
        public ManagerBase()
        {

        }
    }
}
