/*
 * Holds a fixed name, text and MetaObjectType given at construction and exposes them through
 * IProviderMetaObject, while every life-cycle and alternative-name query answers with null or
 * false.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.km.@base;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using dramevel.ip.bi.@base;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{

using IObject = dramevel.ip.bi.@base.application.@base.IObject;
using ILifeCycleInformation = dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation;
using IProviderMetaObject = dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMetaObject;
using MetaObjectType = dramevel.ip.bi.km.@base.MetaObjectType;
using Date = java.util.Date;
public class ProviderMetaObject : java.lang.Object, IProviderMetaObject
{
	internal string name;
	internal string text;
	internal MetaObjectType objectType;
	/// <summary>
	/// No argument is checked, so null values are stored and later returned as given.
	/// </summary>
	public ProviderMetaObject(string name, string text, MetaObjectType objectType) {
		this.name = name;
		this.text = text;
		this.objectType = objectType;
	}

	public virtual string getName() {
		return name;
	}

	public virtual string getText() {
		return text;
	}


	/// <summary>
	/// No creation or update dates or users are recorded, so all four life-cycle getters return
	/// null.
	/// </summary>
	public virtual Date getCreatedOn() {
		return null;
	}


	public virtual string getUpdatedBy() {
		return null;
	}


	public virtual string getCreatedBy() {
		return null;
	}


	public virtual Date getUpdatedOn() {
		return null;
	}


	/// <summary>
	/// Always false, which matches getAlternativeName returning null.
	/// </summary>
	public virtual bool hasAlternativeName() {
		return false;
	}


	public virtual string getAlternativeName() {
		return null;
	}


	public virtual MetaObjectType getType() {
		return objectType;
	}
}

}
