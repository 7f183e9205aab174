using System;
using java.lang;
using dramevel.ip.bi.web.metadata;

namespace dramevel.ip.bi.web.metadata.impl
{
/**
 * Dialogs on wich metadata can be taken.
 * E.g. the new query designer, the old query designer the planning modeler etc.
 */
[Obsolete]
public class MetadataDialogs: java.lang.Object, IMetadataDialogs
{
    /// <summary>
    /// Both getName and ToString return this value unchanged, so a null name stays null in both.
    /// </summary>
    private string constant;
    public MetadataDialogs(string name)
	{
        this.constant = name;
    }

    public virtual string getName()
	{
        return this.constant;
    }

    public override string ToString()
	{
        return this.constant;
    }
}
}
