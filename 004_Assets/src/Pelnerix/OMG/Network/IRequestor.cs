/*
 * A coroutine wait with a timeout; the onTimeout callback is optional and null by default.
 */
using System.Collections;
using System;

namespace Pelnerix.OMG.Network
{
    public interface IRequestor
    {
        IEnumerator Wait(float timeout, Action onTimeout = null);
    }
}
