/*
 * Characteristic line address that differs only by reporting itself as a structure, which
 * serialization records.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic {

	public class TdCharacteristicNaturalStructure : TdCharacteristicNatural {
	  public TdCharacteristicNaturalStructure(string key) : base(key) {
	  }

	  public override bool isStructure() {
		return true;
	  }

	}
}
