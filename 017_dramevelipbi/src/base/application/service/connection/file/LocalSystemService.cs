/*
 * Decides whether a file-based service applies to its system and gives access to that system's
 * root folder. isApplicable keeps the connection whenever it is an IFileConnection, even if it
 * then returns false, so the root-folder accessors rely on isApplicable having run first.
 */
namespace dramevel.ip.bi.@base.application.service.connection.file{using BaseSystemService=dramevel.ip.bi.@base.application.service.@base.BaseSystemService;
public abstract class LocalSystemService:BaseSystemService{private IFileConnection localSystemConnection;
public LocalSystemService():base(){}

public override bool isApplicable(){object connection;
connection=getSystemDescription().getConnection();
if(connection is IFileConnection){localSystemConnection=(IFileConnection)connection;
IServiceDescription serviceDescription=getServiceDescription();
if(serviceDescription is ISystemServiceDescription){ISystemServiceDescription systemServiceDescription=(ISystemServiceDescription)serviceDescription;
string systemAlias=systemServiceDescription.getSystemAlias();
// A description without its own alias falls back to the master system alias; if both are null the
// service is not applicable.
if(systemAlias==null)systemAlias=getApplication().getMasterSystemAlias();
if(systemAlias!=null){IFileConnection fileConnection=(IFileConnection)connection;
if(systemAlias.Equals((object)fileConnection.getSystemAlias()))return true;
}
}
}
return false;
}

protected internal virtual java.io.File getRootFolder(){return localSystemConnection.getRootFolder();
}

protected internal virtual string getRootFolderPath(){return localSystemConnection.getRootFolderPath();
}
}
}
