/*
 * Maps a type string to a PolyPresentationType; both member factories inherit this.
 */
using System;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.types;


namespace dramevel.ip.bi.bics.poly.conn.api.factory {
	
	public interface IConnPresentationFactory {

		PolyPresentationType getPresentationType(String type);
		
	}
}
