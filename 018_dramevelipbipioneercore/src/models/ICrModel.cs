/*
 * Base contract for models that sit under a parent. Each model exposes its parent, its BICS
 * application and its model application. It can be deleted or released and reports whether it is
 * released. It collects the models that depend directly on it and handles model change events.
 */
using BICS = dramevel.ip.bi.bics;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.Interfaces;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.models
{
    public interface ICrModel : ICoModel, IReleasable
    {
        IApplicationBase BicsApplication { get; }

        ICrModel Parent { get; }

        CrModelApplication ModelApplication { get; }

        bool IsReleased { get; }

        void Delete();

        /// <summary>
        /// Adds to a list the caller passes in, so dependants of several models can be gathered
        /// into one list.
        /// </summary>
        void FindDirectlyDependingModels(List<ICrModel> cDepending);

        CoModelFactoryInfo GetModelFactoryInfo();

        /// <summary>
        /// override to call specific result set change rules
        /// </summary>
        void OnModelChangedEvent(CoEventArgs eventArgs);

        string GetDisplayText();

        string GetObjectType();
    }
}
