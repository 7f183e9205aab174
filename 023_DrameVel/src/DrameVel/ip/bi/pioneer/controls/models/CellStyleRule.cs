using System;
using System.Diagnostics.CodeAnalysis;

namespace dramevel.ip.bi.pioneer.controls.models
{
    /// <summary>
    /// This class holds the context, scope and style of a cell style rule.
    /// </summary>
    /// <seealso cref="dramevel.ip.bi.pioneer.controls.models.FormatRule" />
    public class CellStyleRule : FormatRule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CellStyleRule"/> class.
        /// </summary>
        /// <param name="context">The rule context</param>
        /// <param name="scope">The rule scope</param>
        public CellStyleRule(string context, string scope)
        {
            this.Context = context;
            this.Scope = scope;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="CellStyleRule"/> class.
        /// </summary>
        /// <param name="operation">The design operation.</param>
        /// <param name="group">The group.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public CellStyleRule(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation operation, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationGroupType group)
            : base(operation, group)
        {
            // Operations that are not operation points become null here, so the fallback and scope
            // lookups below assume an operation point was passed.
            var iOperationPoint = operation as dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint;
            try
            {
                // If the context lookup throws, the fallback uses the primary line of the address,
                // or else the operation's own text, so Context is always set.
                this.Context = core.models.tabledesign.CrTdOperationManager.GetUiOperationContext(iOperationPoint);
            }
            catch (Exception)
            {
                if (iOperationPoint.getAddress() != null && iOperationPoint.getAddress().getPrimaryLine() != null)
                {
                    this.Context = iOperationPoint.getAddress().getPrimaryLine().ToString();
                }
                else
                    this.Context = iOperationPoint.ToString();
            }
            this.ScopeTexts = core.models.tabledesign.CrTdFormatManager.GetOperationScopeTexts(iOperationPoint);
            // An empty list leaves Scope null; otherwise the scope index picks the displayed entry
            // and must fall within the list.
            if (this.ScopeTexts.Count > 0)
            {
                this.Scope = this.ScopeTexts[core.models.tabledesign.CrTdFormatManager.GetOperationScopeIndex(iOperationPoint)];
            }
        }

        /// <summary>
        /// Gets or sets the context.
        /// </summary>
        public string Context { get; set; }

        /// <summary>
        /// Gets or sets the scope.
        /// </summary>
        public string Scope { get; set; }

        /// <summary>
        /// Gets or sets the style.
        /// </summary>
        public string Style
        {
            // Style is the same data as the base Value, so setting either changes the other.
            get { return this.Value; }
            set
            {
                if (this.Value != value)
                {
                    this.Value = value;
                    // Value's setter has already raised a change for "Value"; this raises it again
                    // for "Style" so bindings to either name refresh.
                    this.OnPropertyChanged(nameof(this.Style));
                }
            }
        }

        /// <summary>
        /// Gets the scope texts.
        /// </summary>
        public System.Collections.Generic.List<string> ScopeTexts { get; private set; }
    }
}
