using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.models.sorting;

namespace dramevel.ip.bi.pioneer.core.selector
{
    /// <summary>
    /// This class handles the (client-side) sorting properties of a selector that are stored as instance-variables and compares them against the (backend) sorting of the related characteristic.
    /// This comparison is necessary because the characteristic gets its sorting sometimes from the backend, so the selector has to check if it must proceed both the frontend, in order to show
    /// right sorted members in list and tree, and the backend to move the members by member-move into right sort order.
    /// </summary>
    [SuppressMessage("ReSharper", "ArrangeThisQualifier")]
    public class CrSelectorSorting
    {
        #region constructors

        /// <summary>
        /// Initialization of sorting properties.
        /// </summary>
        /// <param name="iCharacteristic">The characteristic this sorting is related to.</param>
        /// <param name="iTextKeyDisplayMode">The displaymode that is given by the selector this sorting is instantiated for.</param>
        public CrSelectorSorting(ICrCharacteristic iCharacteristic, CrSelectorTextKeyDisplayMode iTextKeyDisplayMode)
        {
            this._characteristic = iCharacteristic;
            this._selectorTextKeyDisplayMode = iTextKeyDisplayMode;

            // The backend sorting is read first, because the display-mode adjustment below only
            // works on a Presentation that is not null.
            this.GetMembersSortingFromBackend();

            // The display mode is applied only for HANA sources; for other sources the backend
            // sorting stays as it is.
            if (this.IsHanaDataSource())
                this.SortByDisplayMode();
        }
        #endregion

        #region public properties

        /// <summary>
        /// This enum tells any client of this class where the members have to be sorted. By default, sorting takes place client-side.
        /// </summary>
        public enum SortAt
        {
            /// <summary>
            /// Client: Default sorting address, sorting by frontend.
            /// </summary>
            Client,
            /// <summary>Backend: Sorting takes place only on backend.</summary>
            Backend,
            /// <summary>Nowhere: Here the list does not need to be sorted at all.</summary>
            Nowhere,
            /// <summary>Undefined: Undefined behavior.</summary>
            Undefined,
            BackendAlways,
            BackendWithinGroup
        }

        /// <summary>
        /// Gets/Sets the Presentation (e.g. key or text) the members of the selector instance are sorted by.
        /// </summary>
        public CrPresentation Presentation { get; set; }

        /// <summary>
        /// Gets/Sets the Sorting direction of the selector instance (ascending or descending).
        /// </summary>
        public CrSortingDirection Direction { get; set; }

        /// <summary>
        /// Gets/Sets whether the members have already been fetched.
        /// </summary>
        public bool FetchedMembers { get; set; }

        /// <summary>Gets the backend value for Presentation.</summary>
        public CrPresentation PresentationFromBackend
        {
            get
            {
                // Null when the characteristic does not support member sorting or the backend
                // gives no presentation.
                var sorting = this.GetMemberSorting();
                if (sorting == null || sorting.getPresentation() == null)
                    return null;

                return CrPresentation.Create(sorting.getPresentation().getName());
            }
        }

        /// <summary>Gets the backend value for Direction.</summary>
        public CrSortingDirection DirectionFromBackend
        {
            get
            {
                var sorting = this.GetMemberSorting();
                if (sorting == null || sorting.getDirection() == null)
                    return null;

                return CrSortingDirection.Create(sorting.getDirection().getName());
            }
        }

        /// <summary>
        /// Tells where to do sorting.
        /// Sorting is always client-side.
        /// </summary>
        public SortAt DoSortingAt
        {
            get
            {
                return SortAt.Client;
            }
        }
        #endregion
        
        #region public methods

        /// <summary>Determines whether sorting is ascending or not.</summary>
        /// <returns><c>true</c> if sorting is ascending.</returns>
        public bool IsAscending()
        {
            // If Direction is null, which GetMembersSortingFromBackend sets for default or
            // missing backend sorting, the backend direction is used; without one, ascending is assumed.
            var direction = Direction ?? DirectionFromBackend;
            return direction == null || direction.SortingDirection.Equals(Sorting.Direction.ASCENDING);
        }

        /// <summary>Changes the direction by Backend (automatic inverting).</summary>
        public void SwitchDirectionByBackend()
        {
            // Assumes member sorting is supported and the backend has a direction; otherwise the
            // null sorting or null direction throws here. Any non-ascending direction becomes
            // ascending.
            var sorting = this.GetMemberSorting();
            if (sorting.getDirection().Equals(Sorting.Direction.ASCENDING))
                sorting.setDirection(Sorting.Direction.DESCENDING);
            else
                sorting.setDirection(Sorting.Direction.ASCENDING);
        }

        /// <summary>Tells, whether last presentation or direction from frontend is different to the one from backend.</summary><returns>true, if presentation or direction changed.</returns>
        public bool ResortByBackendRequired()
        {            
            // If any side is unknown, no resort is reported, so a missing backend or frontend
            // value never triggers one.
            if (!_characteristic.Characteristic.supportsMemberSorting()) return false;
            if (this.PresentationFromBackend == null || this.DirectionFromBackend == null 
                || this.Presentation == null || Direction == null) return false;           
            // The values are compared by name because the wrapper objects are created anew on each
            // property read.
            if (this.PresentationFromBackend.GetName() != this.Presentation.GetName())
                return true;
            if (this.DirectionFromBackend.SortingDirection.getName() != this.Direction.SortingDirection.getName())
                return true;
            return false;
            
        }
        
        /// <summary>Sets the given values at the characteristic's member access sorting.</summary>
        /// <param name="iPresentation">The presentation.</param>
        /// <param name="iDirection">The direction.</param>
        public void SortByBackend(CrPresentation iPresentation = null, CrSortingDirection iDirection = null)
        {
            // Parameters left null leave that part of the backend sorting unchanged. For example,
            // SortByDisplayMode passes only a presentation, so the direction stays as it was.
            var sorting = this.GetMemberSorting();
            if (iPresentation != null)
                sorting.setSortByMembersPresentation(_characteristic.Characteristic, iPresentation.Presentation);

            if (iDirection != null)
                sorting.setDirection(iDirection.SortingDirection);
        }
        #endregion

        #region private methods

        /// <summary>
        /// Gets the characteristic (sorting-)values from backend. If there is no backend sorting or only the default sorting, presentation and direction are reset.
        /// </summary>
        public void GetMembersSortingFromBackend()
        {
            var sorting = this.GetMemberSorting();
            // Default sorting is treated like having no sorting, so both values are null and
            // ResortByBackendRequired returns false.
            if (sorting == null || sorting.getPresentation() == null || sorting.getType().Equals(Sorting.Type.DEFAULT))
            {
                this.Presentation = null;
                this.Direction = null;
            }
              else
              {
                  var presentionValue = sorting.getPresentation().getName();
                  this.Presentation = CrPresentation.Create(presentionValue);
                  // The direction is read without a null check, unlike the presentation check
                  // above.
                  this.Direction = CrSortingDirection.Create(sorting.getDirection().getName());
            }
        }

        /// <summary>Gets the member access sorting.</summary><returns>The sorting (null, if characteristic does not support member sorting).</returns>
        private ISorting GetMemberSorting()
        {
            return !_characteristic.Characteristic.supportsMemberSorting() ? null : _characteristic.Characteristic.getMemberAccessSorting();
        }


       

        /// <returns>Check if Records are generated from HanaDB</returns>
        private bool IsHanaDataSource()
        {
            string systemAlias = GetSystemAlias();
            if (string.IsNullOrWhiteSpace(systemAlias))
                return false;

            // Any missing session, manager or connection gives false instead of throwing.
            var connection = CrSession.Instance?.ConnectionManager?.GetConnection(systemAlias);
            if (connection is HanaInaConnection)
                return true;

            return false;
        }

        private string GetSystemAliasWhenQueryIsInserted()
        {
            var variables = CrSession.Instance.ActiveApplication?.ModelApplication?.VariableContainer?.GetVariables(false);
            if (variables == null) 
                return string.Empty;

            
            // The first characteristic member variable for a characteristic of the same name
            // supplies the data provider whose system is used. The result is null if no such
            // variable exists.
            var relevantVariables = variables.FirstOrDefault(x => { return x.IsCharacteristicMemberVariable && x.CharacteristicMemberVariable?.getCharacteristic()?.getName() == _characteristic.Characteristic.getName(); });
            return relevantVariables?.DataProvider?.DataSourceInfo?.SystemInfo?.Alias;
        }

        private string GetSystemAlias()
        {
            if (_characteristic == null)
                return string.Empty;

            string systemAlias = _characteristic.DataProvider?.DataSourceInfo?.SystemInfo?.Alias;
            // The variable container is searched only when the characteristic's own data provider
            // gives no alias.
            if (string.IsNullOrWhiteSpace(systemAlias))
            {
                systemAlias = GetSystemAliasWhenQueryIsInserted();
            }
            return systemAlias;
        }

        private void SortByDisplayMode()
        {
            if (this.Presentation == null)
                return;

            // Ignore keyfigures since they do not support text presentation
            var structure = _characteristic.Characteristic as IStructure;
            // The check is skipped for structures that hold key figures, since a text presentation
            // cannot be applied to them.
            if (_characteristic.Characteristic.isStructure() && structure != null && structure.containsKeyfigures())
                return;

            // Check if we have to sort by key
            bool ascending = _selectorTextKeyDisplayMode == CrSelectorTextKeyDisplayMode.Key || _selectorTextKeyDisplayMode == CrSelectorTextKeyDisplayMode.KeyAndText;

            // Nothing to do if the current presentation already matches the display mode
            if ((ascending && this.Presentation.IsKeyPresentation) || (!ascending && this.Presentation.IsTextPresentation))
                return;

            CrPresentation foundPresentation;
            if (ascending)
            {
                foundPresentation = CrPresentation.Create(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY.getName());
            }
            else
            {
                foundPresentation = _characteristic.Presentable.GetTextPresentation();
            }

            // Only the backend presentation is changed. The Presentation property keeps the value
            // read at construction, so ResortByBackendRequired may report a difference afterwards.
            this.SortByBackend(foundPresentation);
        }
        #endregion

        #region private members

        /// <summary>
        /// The characteristic this (member-) sorting is focused on.
        /// </summary>
        private ICrCharacteristic _characteristic;

        private CrSelectorTextKeyDisplayMode _selectorTextKeyDisplayMode; 
        #endregion
    }
}
