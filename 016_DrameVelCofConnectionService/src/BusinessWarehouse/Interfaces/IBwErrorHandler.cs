/*
 * Maps an exception to a reaction object, and takes the authentication type in use through a
 * separate setter.
 */
using DrameVel.Cof.Interfaces.Connection.Authentication;
using System;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.Interfaces
{
    internal interface IBwErrorHandler
    {
        IBwErrorReaction GetErrorReaction(Exception exception); 

        void SetAuthenticationType(IAuthenticationType authType);
    }

}
