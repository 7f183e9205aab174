/*
 * Declares the layout of a backstage tab: two columns with width settings, where the first column
 * has every member of the second plus task form groups. Task groups nest as group, category and
 * task. The form variants mirror that chain with their own lists, down to form tasks that each
 * hold backstage groups of their own. Each column renders its XML through GetXML.
 */
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.Backstage
{
    public interface IBackstageTab : ICustomUiElement, IBackstageControl, ISupportInsertPositionProperty,
        ISupportVisibleProperty, ISupportApiVisibleProperty, ISupportApiProperties,
        ISupportKeytipProperty, ISupportLabelProperty, ISupportGetLabelCallback, ISupportEnableProperty,
        ISupportTitleProperty, ISupportTagProperty
    {
        /// <summary>
        /// Column widths are plain ints. The interface sets no range and no rule that a minimum
        /// stays below its maximum, so any check falls to implementers.
        /// </summary>
        int ColumnWidthPercent { get; set; }

        int FirstColumnMinWidth { get; set; }

        int FirstColumnMaxWidth { get; set; }

        int SecondColumnMinWidth { get; set; }

        int SecondColumnMaxWidth { get; set; }


        /// <summary>
        /// Both columns are get-only, so the implementing class fixes a tab's columns, and callers
        /// fill them through their add methods.
        /// </summary>
        IBackstageTabFirstColumn FirstColumn { get; }

        IBackstageTabSecondColumn SecondColumn { get; }
    }


    /// <summary>
    /// Because it extends IBackstageTabSecondColumn, the first column also offers AddGroup,
    /// AddTaskGroup and GetXML.
    /// </summary>
    public interface IBackstageTabFirstColumn : IBackstageTabSecondColumn, IBackstageContainer
    {
        /// <summary>
        /// Takes an IBackstageTaskGroup, so an IBackstageTaskFormGroup also fits here, since it
        /// extends that interface.
        /// </summary>
        void AddTaskFormGroup(IBackstageTaskGroup iTaskFormGroup);
    }


    public interface IBackstageTabSecondColumn : IBackstageContainer
    {
        void AddGroup(IBackstageGroup iGroup);

        void AddTaskGroup(IBackstageTaskGroup iTaskGroup);

        string GetXML();
    }


    public interface ISupportAllowedTaskSizes
    {
        AllowedTaskSizes AllowedTaskSizes { get; }
    }


    public interface IBackstageTaskFormGroup : IBackstageTaskGroup, ICustomUiElement, IBackstageControl,
        ISupportInsertPositionProperty, ISupportLabelProperty, ISupportShowLabelProperty, ISupportVisibleProperty,
        ISupportApiVisibleProperty, ISupportApiProperties, ISupportHelperTextProperty, ISupportAllowedTaskSizes, ISupportTagProperty
    {
        /// <summary>
        /// This list hides the inherited Categories of IBackstageTaskGroup. An implementing class
        /// must supply both, for example one of them by explicit interface implementation.
        /// </summary>
        List<IBackstageTaskFormGroupCategory> Categories { get; }
        void AddCategory(IBackstageTaskFormGroupCategory iCategory);
    }


    public interface IBackstageTaskFormGroupCategory : IBackstageTaskGroupCategory, ICustomUiElement, 
        ISupportInsertPositionProperty,
        ISupportLabelProperty, ISupportVisibleProperty, ISupportApiVisibleProperty,
        ISupportApiProperties
    {
        /// <summary>
        /// Hides the inherited Tasks list in the same way.
        /// </summary>
        List<IBackstageTaskFormGroupCategoryTask> Tasks { get; }

        void AddTask(IBackstageTaskFormGroupCategoryTask iTask);
    }

    public interface IBackstageTaskFormGroupCategoryTask : IBackstageTaskGroupCategoryTask, ICustomUiElement, 
        ISupportInsertPositionProperty, ISupportLabelProperty, ISupportEnableProperty,
        ISupportImageProperties, ISupportVisibleProperty, ISupportApiVisibleProperty, ISupportApiProperties,
        ISupportDescriptionProperty, ISupportKeytipProperty, ISupportIsDefinitiveProperty, ISupportTagProperty,
        ISupportOnButtonActionEvent
    {
        /// <summary>
        /// Each form task carries its own backstage groups.
        /// </summary>
        List<IBackstageGroup> Groups { get; }
        void AddGroup(IBackstageGroup iGroup);
    }

    public interface ISupportIsDefinitiveProperty
    {
        bool IsDefinitive { get; set; }
    }

    public interface IBackstageTaskGroup : ICustomUiElement, IBackstageControl, ISupportInsertPositionProperty,
        ISupportLabelProperty, ISupportShowLabelProperty, ISupportVisibleProperty,
        ISupportApiVisibleProperty, ISupportApiProperties, ISupportHelperTextProperty, ISupportAllowedTaskSizes, 
        ISupportTagProperty
    {
        List<IBackstageTaskGroupCategory> Categories { get; }
        void AddCategory(IBackstageTaskGroupCategory iCategory);
    }

    public interface IBackstageTaskGroupCategory : ICustomUiElement,
        ISupportInsertPositionProperty, ISupportLabelProperty, ISupportVisibleProperty, ISupportApiVisibleProperty,
        ISupportApiProperties
    {
        List<IBackstageTaskGroupCategoryTask> Tasks { get; }

        /// <summary>Adds a task</summary>
        /// <param name="iTask">Task to be added</param>
        void AddTask(IBackstageTaskGroupCategoryTask iTask);
    }
}
