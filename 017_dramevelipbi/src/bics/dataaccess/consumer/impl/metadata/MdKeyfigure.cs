/*
 * Exposes a key figure's metadata by pairing a provider-side meta object with a selector. The
 * provider object supplies name, text, type, audit fields and alternative name. The selector
 * supplies the documents selection service and the message manager. Document lookups go through
 * the selector, and their failures are reported to its message manager rather than thrown.
 */
using System;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.bundle;
using java;
using java.lang;
using java.text;
using java.util;
using dramevel.ip.bi.bics;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.km.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.km.@base;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdKeyfigure" })]
	public class MdKeyfigure : java.lang.Object, IMdKeyfigure
	{
		 internal IProviderMetaObject providerObject;
		 internal ISelectorBase selectionObject;

		 public MdKeyfigure(ISelectorBase selectionObject, IProviderMetaObject providerObject)
		{
			this.providerObject = providerObject;
			this.selectionObject = selectionObject;
		}

		  // Returns null when there is no provider object or when the selector offers no documents
		  // service. Otherwise the service looks up documents for this key figure, receiving this
		  // object and a null second argument.
		  public virtual IBIResourceList getDocuments()
		{
			if (providerObject == null)
			{
				return null;
			}
			try
			{
				IDocumentsSelectionService selection = selectionObject.getDocumentsSelectionService();
				if (selection != null)
				{
					return selection.getDocuments((IDocumentsEnabled) this, null);
				}
				else
				{
					return null;
				}
			}
			catch (BIKmBaseException e)
			{
				// A BIKmBaseException is logged at ERROR level under the DocumentServiceError key,
				// tagged with the IObjectProviderAccess class. The caller then gets null, just as
				// if there were no documents.
				selectionObject.getMessageManagerBase().addExceptionMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess).TypeHandle), "DocumentServiceError", e);
				return null;
			}
		}

		
		// Unlike getName and getText, this getter and the ones below have no null guard, so they
		// need a provider object to be present.
		public virtual MetaObjectType getType()
		{
			return providerObject.getType();
		}

		
		// True only when getDocuments yields a list with at least one entry. A null list and an
		// empty list both count as having no documents.
		public virtual bool hasDocuments()
		{
			if (providerObject == null)
			{
				return false;
			}
			IBIResourceList documents = getDocuments();
			if (documents != null && documents.size() > 0)
			{
				return true;
			}
			return false;
		}

		
		// When there is no provider object, the name is an empty string rather than null; getText
		// behaves the same way.
		public virtual string getName()
		{
			if (providerObject == null)
			{
				return "";
			}
			return providerObject.getName();
		}

		
		public virtual string getText()
		{
			if (providerObject == null)
			{
				return "";
			}
			return providerObject.getText();
		}

		
		public virtual Date getCreatedOn()
		{
			return providerObject.getCreatedOn();
		}

		
		public virtual string getUpdatedBy()
		{
			return providerObject.getUpdatedBy();
		}

		
		public virtual string getCreatedBy()
		{
			return providerObject.getCreatedBy();
		}

		
		public virtual Date getUpdatedOn()
		{
			return providerObject.getUpdatedOn();
		}

		
		public virtual bool hasAlternativeName()
		{
			return providerObject.hasAlternativeName();
		}

		
		public virtual string getAlternativeName()
		{
			return providerObject.getAlternativeName();
		}
	}
}
