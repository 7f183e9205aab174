/*
 * Java-style enum with a single constant, INSTANCE, used as one IPipeMeasurePositioning value. The
 * static constructor creates INSTANCE first and then builds valuesArray from it. values returns a
 * fresh copy of that array, and valueOf looks constants up by name through java.lang.Enum.
 */
using System;
using ikvm.@internal;
using IKVM.Attributes;
using ikvm.runtime;
using dramevel.ip.bi.bics.poly.pipe.api.response;
namespace dramevel.ip.bi.bics.poly.pipe.impl.response{public sealed class PipeMeasurePositioningStammDaten:java.lang.Enum, IPipeMeasurePositioning
{
internal static PipeMeasurePositioningStammDaten instance;
private static PipeMeasurePositioningStammDaten[] valuesArray;
public static PipeMeasurePositioningStammDaten INSTANCE
{
get
{
return instance;
}
}
static PipeMeasurePositioningStammDaten()
{
instance=new PipeMeasurePositioningStammDaten("INSTANCE",0);
// Must come after the line above, because INSTANCE reads instance, which would otherwise still be
// null.
valuesArray=new PipeMeasurePositioningStammDaten[]{INSTANCE};
}
private PipeMeasurePositioningStammDaten(string s,int i):base(s, i)
{
}
public static PipeMeasurePositioningStammDaten[] values()
{
// The array is copied so callers cannot change the shared valuesArray.
PipeMeasurePositioningStammDaten[] array=new PipeMeasurePositioningStammDaten[valuesArray.Length];
java.lang.System2.arraycopy(valuesArray, 0, array, 0, array.Length);
return array;
}
public static PipeMeasurePositioningStammDaten valueOf(string s)
{
// Only the name "INSTANCE" resolves. Any other name is rejected by java.lang.Enum.valueOf.
return (PipeMeasurePositioningStammDaten)(object)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(PipeMeasurePositioningStammDaten).TypeHandle),s);
}
	}
	}
