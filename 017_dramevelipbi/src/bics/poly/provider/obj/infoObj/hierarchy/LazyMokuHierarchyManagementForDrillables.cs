/* eclipse formatter OFF */

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
    using System;
    
    public partial class LazyMokuHierarchyManagementForDrillables : global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.AbstractMokuHierarchyManager
    {
        /// <summary>
        /// Supplies the hierarchies of one drillable dimension and loads them from the query view
        /// only when they are first asked for. The constructor fixes the presentation list and the
        /// default text presentation that every created hierarchy receives. getMokuHierarchies
        /// fetches hierarchy descriptions once and turns each into a hierarchy with nine fixed
        /// levels. It stores the result as the working list and also as an unmodifiable view.
        /// restrictToHierarchy later narrows the working list to a single entry, while the view
        /// keeps the list loaded first, so lookups can still find names outside the current
        /// restriction.
        /// </summary>
        private global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView qv;

        /// <summary>
        /// Presentations handed to every hierarchy this manager creates: first the given hierarchy
        /// presentations, then those presentations of the drillable whose types are not among them.
        /// </summary>
        private global::java.util.List presentations;

        /// <summary>
        /// Text presentation type found among the given hierarchy presentations, or null when there
        /// is none.
        /// </summary>
        private global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType defaultTextPresentationType;

        // Loaded on first use; a restriction to one hierarchy replaces it.

        private global::java.util.List hierarchies;

        /// <summary>
        /// Unmodifiable view of the list produced by the first load. It is not replaced when a
        /// restriction swaps the working list.
        /// </summary>
        private global::java.util.List cachedHierarchies;

        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;Lcom/sap/ip/bi/bics/poly/provid" +
            "er/obj/infoObj/dimension/IMokuDimensionWithHierarchy;Ljava/util/List<+Lcom/sap/" +
            "ip/bi/bics/poly/provider/obj/infoObj/presentation/IMokuPresentation;>;Lcom/sap/" +
            "ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;)V")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
            159, 172, 108, 103, 108, 98, 120, 109, 115, 236, 
            61, 232, 70, 103, 125, 127, 6, 133, 123, 114, 5, 
            233, 69, 237, 55, 235, 75})]
        public LazyMokuHierarchyManagementForDrillables(global::dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView qv, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimensionWithHierarchy drillable, global::java.util.List hierarchiesPresentations, global::dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy defaultHierarchy) : 
                base(((global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillableWithHierarchy)(drillable)), defaultHierarchy, false)
        {
            this.qv = qv;
            // Copies the given list so the additions below do not change the caller's list.
            presentations = new global::java.util.ArrayList(((global::java.util.Collection)(hierarchiesPresentations)));
            global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType textPresentation = null;
            global::java.util.Iterator maybePresentation = hierarchiesPresentations.iterator();
            // When several given presentations are text presentations, the last one in list order
            // wins. Presentations without a base presentation are skipped.
            while (maybePresentation.hasNext())
            {
                global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation aPresentation = ((global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation)(maybePresentation.next()));
                global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = aPresentation.getType().getBicsPresentation();
                if ((object)presentation != null && presentation.isTextPresentation())
                {
                    textPresentation = aPresentation.getType().getPolyPresentation();
                }
            }
            defaultTextPresentationType = textPresentation;
            global::java.util.Iterator iter = drillable.getMokuPresentations().iterator();
            while (iter.hasNext())
            {
                global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation presentation = ((global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation)(iter.next()));
                // The drillable's display key presentation is left out when the query view's
                // static capabilities say that it provides its own display key.
                if ((object)presentation.getType() == (object)global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.DISPLAY_KEY && this.qv.getStaticCapabilities().providesOwnDisplayKey())
                {
                    continue;
                }
                bool alreadyContained = false;
                // Types are matched by reference, and only against the given hierarchy
                // presentations. Example: given types A and B and drillable types B and C, the
                // list ends up as A, B, C.
                global::java.util.Iterator hierarchyPresentationIter = hierarchiesPresentations.iterator();
                while (hierarchyPresentationIter.hasNext())
                {
                    global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation p = ((global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation)(hierarchyPresentationIter.next()));
                    if ((object)p.getType() == (object)presentation.getType())
                    {
                        alreadyContained = true;
                        break;
                    }
                }
                if (!alreadyContained)
                {
                    presentations.add(((object)presentation));
                }
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/base/application/base/IObject;>;)Ljava/util/List<" +
            "+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuHierarchy;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
            39, 113, 136, 108, 120, 103, 104, 127, 27, 109, 
            233, 59, 232, 71})]
        private global::java.util.List newHierarchies(global::java.util.List objects)
        {
            // Null or empty input yields the shared empty list. getMokuHierarchies still treats
            // that list as loaded, so an empty answer is not fetched again.
            if (objects == null || objects.isEmpty())
            {
                return global::java.util.Collections.emptyList();
            }
            global::java.util.ArrayList result = new global::java.util.ArrayList(objects.size());
            global::java.util.Iterator iterator = objects.iterator();
            while (iterator.hasNext())
            {
                global::dramevel.ip.bi.@base.application.@base.IObject hierarchyProvider = ((global::dramevel.ip.bi.@base.application.@base.IObject)(iterator.next()));
                string name = hierarchyProvider.getName();
                string hierarchyText = hierarchyProvider.getText();
                // Each description's name and text become a new hierarchy. Every hierarchy gets
                // its own fresh set of levels, but all of them share the one presentations list
                // and the default text presentation.
                global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy = ((global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy)(this.qv.getConnection().getFactory().getInfoObjectAncillaryFactory().newHierarchy(name, hierarchyText, -1, this.newHardcodedLevels(), presentations, defaultTextPresentationType, false, false, true)));
                // Links the new hierarchy back to the drillable this manager serves.
                hierarchy.setDrillable(this.drillable);
                ((global::java.util.List)(result)).add(((object)hierarchy));
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHi" +
            "erarchyLevel;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
            55, 104, 103, 63, 55, 169})]
        private global::java.util.List newHardcodedLevels()
        {
            // Creates nine levels named Level_01 to Level_09 with texts Level 01 to Level 09; for
            // example, the third pass builds "Level_03" and "Level 03". The fixed "0" prefix only
            // gives two digits because the loop stops at 9.
            global::java.util.ArrayList levels = new global::java.util.ArrayList(9);
            for (int toAdd = 1; toAdd <= 9; toAdd++)
            {
                ((global::java.util.List)(levels)).add(((object)this.qv.getConnection().getFactory().getInfoObjectAncillaryFactory().newHierarchyLevel(("Level_0" + global::java.lang.String.valueOf(toAdd)), ("Level 0" + global::java.lang.String.valueOf(toAdd)), false)));
            }
            return levels;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuH" +
            "ierarchy;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
            6, 107, 135, 119, 140, 114, 113})]
        protected internal override global::java.util.List getMokuHierarchies()
        {
            // After the first load, and after any restriction, the stored list is returned without
            // a new request.
            if (hierarchies != null)
            {
                return hierarchies;
            }
            // The drillable is cast back to a dimension with hierarchy, which is the type the
            // constructor received, because the request manager needs it in that form.
            global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuHierarchyRequestManager hierarchyRequestManager = global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuHierarchyRequestManager.newInstance(this.qv, ((global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimensionWithHierarchy)(this.drillable)));
            // The result of fetchRequest goes to the response manager, and newHierarchies wraps
            // the hierarchy objects that the response manager produces.
            global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuHierarchyResponseManager responseManager = global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuHierarchyResponseManager.newInstance(hierarchyRequestManager.fetchRequest());
            hierarchies = this.newHierarchies(responseManager.newHierarchyObjects());
            // The view is taken of this first list only, so later restrictions leave it covering
            // the full set.
            cachedHierarchies = global::java.util.Collections.unmodifiableList(hierarchies);
            return hierarchies;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
            19, 104, 134, 125, 113, 98, 229, 61, 232, 70, 
            102, 161, 108, 107, 135})]
        public override void restrictToHierarchy(string hierarchyName)
        {
            global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy = this.getHierarchy(hierarchyName);
            if (hierarchy == null)
            {
                // When the first lookup finds nothing, the list loaded first is searched by exact,
                // case-sensitive name.
                global::java.util.Iterator iterator = cachedHierarchies.iterator();
                while (iterator.hasNext())
                {
                    global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy h = ((global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy)(iterator.next()));
                    if (global::java.lang.String.instancehelper_equals(h.getName(), ((object)(hierarchyName))))
                    {
                        hierarchy = h;
                        break;
                    }
                }
                if (hierarchy == null)
                {
                    // An unknown name leaves both lists and the assigned hierarchy unchanged and
                    // raises no error.
                    return;
                }
            }
            // The working list becomes an immutable one-element list, so getMokuHierarchies from
            // now on returns only this hierarchy.
            hierarchies = global::java.util.Collections.singletonList(((object)hierarchy));
            // The active hierarchy is switched only when one is already assigned; otherwise only
            // the list is narrowed.
            if (this.isHierarchyAssigned())
            {
                this.setHierarchy(hierarchy);
            }
        }
    }
}
