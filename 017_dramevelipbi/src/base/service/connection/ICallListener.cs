/*
 * Receives a server call notice that carries an ICallListener argument.
 */
using java;
namespace dramevel.ip.bi.@base.service.connection {
    public interface ICallListener {
        void notifyServerCall(ICallListener icl);
    }
}
