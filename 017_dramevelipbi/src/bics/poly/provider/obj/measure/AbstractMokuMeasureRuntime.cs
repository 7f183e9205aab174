/*
 * Base for a measure at runtime within a query view. The measure's name and text are set after
 * construction, while its info object comes from the query view's measure structure. Display
 * values, ids, equality and hashing all build on the name and that structure. Every interface
 * variant of getPolyInfoObject, and getDataCell, routes to one overridable method, so a subclass
 * changes them all in one place.
 */
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure
{
    public abstract class AbstractMokuMeasureRuntime : dramevel.ip.bi.bics.poly.provider.obj.member.value.AbstractMokuMemberValueDummy, IMokuMeasureRuntime
    {
        /// <summary>
        /// Set once by the constructor; the measure structure used throughout is read from it on
        /// each call.
        /// </summary>
        private readonly dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv;
        private string name;
        /// <summary>
        /// Optional text; when null, getText falls back to the name.
        /// </summary>
        private string description;


        protected internal abstract string getDefaultPrefix();

        public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType();

        public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType getKeyType();

        public abstract object getStoredObject();

        public abstract dramevel.ip.bi.bics.poly.api.types.PolyValueType getPolyValueType();

        // Bridge for getDataCell, which subclasses narrow to their own data cell type.
        public abstract qvDataCell.IMokuDataCell __n0d71e9d7e5d4f9cd50745a16();

        /// <summary>
        /// Interface calls to getDataCell go to the abstract bridge, which subclasses implement.
        /// </summary>
        qvDataCell.IMokuDataCell IMokuMeasure.getDataCell()
        {
            return __n0d71e9d7e5d4f9cd50745a16();
        }

        public abstract dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure getPolyMeasure();

        public virtual dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView getQueryView()
        {
            return qv;
        }

        public virtual string getName()
        {
            return name;
        }

        public abstract unit.IMokuUnitDefinition getUnitDefinition();

        public abstract bool isValid();

        public virtual string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
        {
            // Only TEXT gives the text, or the name when there is no description; every other
            // presentation gives the name, and presentationType is not used.
            if ((object)presentation == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT)
            {
                return getText();
            }
            return getName();
        }

        public virtual string getText()
        {
            return description == null ? getName() : description;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject getInfoObject()
        {
            // Reads the field directly, whereas getPolyInfoObject goes through the virtual
            // getQueryView, so an override of getQueryView affects only the latter.
            return qv.getMeasureStructure();
        }

        public virtual structure.IMokuMeasureStructure getPolyInfoObject()
        {
            return getQueryView().getMeasureStructure();
        }

        // Bridge for getPolyInfoObject under the wider info object types of the member interfaces.
        public virtual structure.IMokuMeasureStructure __nbd289438a8db7efa1be1cec8()
        {
            return getPolyInfoObject();
        }

        public AbstractMokuMeasureRuntime(dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv)
        {
            this.qv = qv;
        }

        public virtual bool hasAlternativeName()
        {
            return false;
        }

        public virtual string getAlternativeName()
        {
            return null;
        }

        public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getDefaultSelectionPresentation()
        {
            return qv.getMeasureStructure().getDefaultSelectionPresentation();
        }

        public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy()
        {
            return null;
        }

        public virtual void setName(string name)
        {
            this.name = name;
        }

        public virtual void setText(string description)
        {
            this.description = description;
        }

        public virtual string getDisplayKey()
        {
            return name;
        }

        public virtual string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
        {
            // Passes a null presentation type, which the two-argument version ignores.
            return getValue(presentation, null);
        }

        public virtual string getId()
        {
            ArrayList members;
            // Copies the structure's runtime members into a list so the position of this measure
            // can be found.
            members = new ArrayList((Collection)qv.getMeasureStructure().getRuntimeMembers());
            int index;
            // indexOf matches by equals, so the first member with the same class, name and info
            // object counts as this one; if none matches the index is -1.
            index = ((java.util.List)members).indexOf((object)this);
            calculation.IMokuCalculationFactory factory;
            factory = qv.getMeasureStructure().getCalculationFactory();
            // With reserved ids, the id is the reserved entry at this measure's position; an index
            // of -1 or one past the list's end makes get throw.
            if (factory.hasReservedIds())
            {
                java.util.List reservedIds;
                reservedIds = factory.getReservedIds();
                return (string)reservedIds.@get(index);
            }
            // Without reserved ids the id is the prefix plus the position, so prefix M at position
            // 2 gives M2.
            return new StringBuilder(String.valueOf((object)getDefaultPrefix())).append(index).ToString();
        }

        public override int hashCode()
        {
            int result;
            result = 1;
            result = 31*result+((name != null) ? ((object)name).GetHashCode() : 0);
            // Combines the same two fields that equals checks; with a null name the value is 31
            // before the info object is added, then 31 times that plus its hash.
            result = 31*result+((getInfoObject() != null) ? ((Object)getInfoObject()).GetHashCode() : 0);
            return result;
        }

        public override bool equals(object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            // Requires exactly the same runtime class, so two different subclasses are never equal
            // even with equal name and info object.
            if ((object)getClass() != (object)Object.instancehelper_getClass(obj))
            {
                return false;
            }
            AbstractMokuMeasureRuntime other;
            other = (AbstractMokuMeasureRuntime)obj;
            if (name == null)
            {
                if (other.name != null)
                {
                    return false;
                }
            }
            else if (!String.instancehelper_equals(name, (object)other.name))
            {
                return false;
            }
            if (getInfoObject() == null)
            {
                if (other.getInfoObject() != null)
                {
                    return false;
                }
            }
            else if (!((Object)getInfoObject()).Equals((object)other.getInfoObject()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// These four explicit implementations all return getPolyInfoObject, so overriding that one
        /// method changes them all.
        /// </summary>
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember.getPolyInfoObject()
        {
            return getPolyInfoObject();
        }

        dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject dramevel.ip.bi.bics.poly.api.query.member.IPolyMember.getPolyInfoObject()
        {
            return getPolyInfoObject();
        }

        dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember.getPolyInfoObject()
        {
            return getPolyInfoObject();
        }

        dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure.getPolyInfoObject()
        {
            return getPolyInfoObject();
        }
    }
}
