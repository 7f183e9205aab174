/*
 * Design-time dimension that hands its provider dimension to the base class and returns the
 * characteristics list it was built with, exactly as passed in, including null.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube{using System;
using IUnmodifiableList=dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
public class DtDimension:DtObject,dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.cube.IDtDimension,dramevel.ip.bi.@base.application.@base.IObject{readonly IUnmodifiableList dimensionCharacteristics;
public DtDimension(dramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtDimension providerDimension,IUnmodifiableList dimensionCharacteristics):base(providerDimension){this.dimensionCharacteristics=dimensionCharacteristics;
}

public virtual IUnmodifiableList getCharacteristics(){return dimensionCharacteristics;
}
}
}
