using System;

namespace CalraTec.V4Driver.Common.Models.Base
{
    /// <summary>
    /// Model基本
    /// </summary>
    public abstract class ModelBase : IDisposable
    {
        /// <summary>
        /// 破棄
        /// </summary>
        public virtual void Dispose()
        {
            // Nothing to release in the base; IDisposable is implemented so derived models can be
            // disposed uniformly.
            return;
        }
    }
}
