/*
 * Named view with a text, its definition as a java.io OutputStream and a selector service
 * description.
 */
using java.io;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using System;

namespace dramevel.ip.bi.bics.persistence.views
{
    public interface IView
    {
        String getName();
        String getText();
        OutputStream getDefinition();
        ISelectorServiceDescriptionGeneric getServiceDescription();
    }
}
