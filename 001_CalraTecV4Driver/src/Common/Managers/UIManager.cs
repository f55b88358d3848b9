/*
 * Declares a callback type that takes a CallEventModel and returns a bool to its caller.
 */
#region

using System.Windows;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models;

#endregion

namespace CalraTec.V4Driver.Common.Managers
{
    public delegate bool DelegateEvent(CallEventModel callEventModel);
}
