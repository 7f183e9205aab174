/*
 * Power-of-two flags that combine bitwise, e.g. Secure | SECURE_SNC_NEGOTIATED = 4 + 16 = 20.
 */
using System;

namespace DrameVel.Cof.ConnectionService.Security
{
    [Flags]
    public enum ConnectionSecurityStatus
    {
        None = 0,
        Undefined = 1,
        Insecure = 2,
        Secure = 4,
        NotReachable = 8,
        SECURE_SNC_NEGOTIATED = 16
    }
}
