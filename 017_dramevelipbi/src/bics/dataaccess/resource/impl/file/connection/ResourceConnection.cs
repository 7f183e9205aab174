/*
 * Resolves resource names to resources through an optional name mapping and leaves the actual
 * lookup to subclasses through getLowLevelResource. With a non-empty mapping, a name is
 * lower-cased before lookup and unmapped names give null. Without a mapping, names pass through
 * unchanged. getResourceWithPostfix inserts a postfix before the last extension of the mapped
 * name.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.connection{using BiStringBuilder=dramevel.ip.bi.util.builder.bi.BiStringBuilder;
using BiStringBuilderFactory=dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory;
using Map=java.util.Map;
using IResource=dramevel.ip.bi.@base.application.service.connection.file.IResource;
using IResourceConnection=dramevel.ip.bi.@base.application.service.connection.file.IResourceConnection;
internal abstract class ResourceConnection:java.lang.Object,IResourceConnection{
	// Runs the static initializer of this class.
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::System.Runtime.CompilerServices.SpecialName]
	public static void arx()
	{
	}
static readonly string[] EMPTY;
readonly Map m_resourceNameMapping;

protected internal abstract IResource getLowLevelResource(string resourceName,string mappedName);

/// <summary>
/// Only lower-case keys can match, and an empty map behaves like no map; with a mapping present,
/// name must not be null.
/// </summary>
private string getMappedName(string name){if(m_resourceNameMapping!=null&&!m_resourceNameMapping.isEmpty()){string key=name.ToLowerInvariant();
return(string)m_resourceNameMapping.get(key);
}
return name;
}

public abstract IResource getDefaultResource();

static ResourceConnection(){EMPTY=new string[0];
}

public ResourceConnection(Map resourceNameMapping):base(){this.m_resourceNameMapping=resourceNameMapping;
}

public IResource getResourceWithPostfix(string resourceName,string postfix){if(resourceName==null)return null;
string mappedName=getMappedName(resourceName);
if(mappedName==null)return null;
BiStringBuilder nextAvailable=BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ResourceConnection).TypeHandle));
// The mapped name is non-null here.
int dotIndex=mappedName.LastIndexOf('.');
if(dotIndex==-1){nextAvailable.append(mappedName);
nextAvailable.append(postfix);
}
else{string extension=mappedName.Substring(dotIndex+1);
string baseName=mappedName.Substring(0,dotIndex);
nextAvailable.append(baseName);
nextAvailable.append(postfix);
nextAvailable.append(".");
nextAvailable.append(extension);
}
// Null is passed as the requested name, so the subclass sees only the built name.
return getLowLevelResource(null,nextAvailable.resolveAndRelease());
}

public IResource getResource(string resourceName){string mappedName=getMappedName(resourceName);
if(mappedName==null)return null;
return getLowLevelResource(resourceName,mappedName);
}

/// <summary>
/// Returns the mapping's keys, not the names they map to.
/// </summary>
public string[] getResourceNames(){if(m_resourceNameMapping!=null)return(string[])m_resourceNameMapping.keySet().toArray(new string[0]);
// A clone is returned so no caller can change the shared empty array.
return(string[])EMPTY.Clone();
}
}
}
