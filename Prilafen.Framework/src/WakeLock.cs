using System;

namespace Prilafen.Framework
{
    /// <summary>
    /// A device wake lock, held from the moment the platform hands it out until Dispose. A service
    /// that waits a long time during Connect or Authenticate may release it for the wait and
    /// acquire it again after; the two calls must stay balanced.
    /// </summary>
    public abstract class WakeLock : IDisposable
    {
        public abstract void Dispose();

        public abstract void TemporaryAcquire();

        public abstract void TemporaryRelease();
    }
}
