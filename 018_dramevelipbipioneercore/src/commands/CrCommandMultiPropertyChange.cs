/*
 * Applies a set of property values to a set of model objects as one undoable command, and replays
 * them on undo and redo. ExecuteCommand takes its targets from TargetModels or, if none are set,
 * from the command context's views. It writes each source property's value onto the same-named
 * property of each target. For each change it records a model locator plus detached copies of the
 * old and new property. Undo and Redo share InternalUndoRedo, which looks each model up again in
 * the active application by its locator and writes back the stored value.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandMultiPropertyChange : CoCommandBase
    {
        /// <summary>
        /// Only the target models are excluded from serialization. The recorded locators and
        /// property copies, which undo and redo read, are serialized with the command.
        /// </summary>
        protected List<CoPropertyBase> mSourceProperties = new List<CoPropertyBase>();
        [NonSerialized]
        protected List<ICoModel> mTargetModels = new List<ICoModel>();
        protected List<CoModelFactoryInfo> mTargetModelsSerializedForUndo = new List<CoModelFactoryInfo>();
        protected List<CoModelFactoryInfo> mTargetModelsSerializedForRedo = new List<CoModelFactoryInfo>();
        protected List<CoPropertyBase> mPropertiesUndoSerialized = new List<CoPropertyBase>();
        protected List<CoPropertyBase> mPropertiesRedoSerialized = new List<CoPropertyBase>();

        /// <summary>
        /// The getter recreates a missing list on read, so it never returns null, even after
        /// ExecuteCommand has cleared the target list.
        /// </summary>
        public List<CoPropertyBase> SourceProperties
        {
            get
            {
                if (mSourceProperties == null)
                {
                    mSourceProperties = new List<CoPropertyBase>();
                }
                return mSourceProperties;
            }
            set { mSourceProperties = value; }
        }

        public List<ICoModel> TargetModels
        {
            get
            {
                if (mTargetModels == null)
                {
                    mTargetModels = new List<ICoModel>();
                }
                return mTargetModels;
            }
            set { mTargetModels = value; }
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                return TextUndoRedo;
            }
        }

        public CrCommandMultiPropertyChange(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {

        }

        protected override void Init()
        {
            String commandName = CoLanguageOptions.GetLocalizedText("cmd.MultiPropChange", "Table Property Changed");
            Init("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange", -1, commandName);
        }

        protected override void Init(String iName, Int32 iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            // The command is marked as context dependent, changing and undoable, but it is not
            // visible.
            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;
            Visible = false;
            IsInvalidatingNewLinesContent = false;
        }

        /// <summary>
        /// Execute the command
        /// </summary>
        /// <returns>true, if succeeded (not cancelled)</returns>
        protected override bool ExecuteCommand()
        {
            var result = true;

            // Explicitly set targets take precedence; only a null or empty target list falls back
            // to every view of the command context.
            if (mTargetModels == null || mTargetModels.Count < 1)
            {
                FindModelList(CommandContext);
            }

            if (mTargetModels != null && mTargetModels.Count > 0)
            {
                // The recording lists are replaced, so running the command again discards earlier
                // undo and redo data.
                mTargetModelsSerializedForUndo = new List<CoModelFactoryInfo>();
                mTargetModelsSerializedForRedo = new List<CoModelFactoryInfo>();
                mPropertiesUndoSerialized = new List<CoPropertyBase>();
                mPropertiesRedoSerialized = new List<CoPropertyBase>();

                foreach (var moDefaultProperty in this.mSourceProperties)
                {
                    // Only the first source property names the undo entry, as Text, a colon and
                    // ValueText, or the raw Value when ValueText is null. For example, Text
                    // 'Scale' with ValueText 'On' gives 'Scale: On'. A text that is already set is
                    // kept.
                    if (string.IsNullOrEmpty(TextUndoRedo))
                    {
                        TextUndoRedo = moDefaultProperty.Text + ": " + ((moDefaultProperty.ValueText != null) ? moDefaultProperty.ValueText : moDefaultProperty.Value);
                    }

                    foreach (var targetModel in mTargetModels)
                    {
                        if (targetModel != null)
                        {
                            // Targets that have no property of that name are skipped, and no
                            // record is added for them.
                            CoPropertyBase resultProperty = CoSession.Instance.PropertyHelper.GetProperty(targetModel, moDefaultProperty.Name);

                            if (resultProperty != null)
                            {
                                // The target property is cloned before the new value is written to
                                // it, and that clone is what undo replays. The source clone is
                                // what redo replays.
                                CoPropertyBase targetProperty = (CoPropertyBase)resultProperty.Clone();
                                CoPropertyBase sourceProperty = (CoPropertyBase)moDefaultProperty.Clone();
                                String serializedModelInfo = targetModel.Key.StringValue;
                                
                                // CrBicsBase and CrQvCharacteristicValues models are located by
                                // RefKey, and other models by their Key string. The locator pairs
                                // that string with the model's assembly-qualified type name for
                                // GetModelByModelInfo.
                                if (targetModel is CrBicsBase)
                                {
                                    serializedModelInfo = ((CrBicsBase)targetModel).RefKey;
                                }
                                else if (targetModel is CrQvCharacteristicValues)
                                {
                                    serializedModelInfo = ((CrQvCharacteristicValues)targetModel).RefKey;
                                }
                                CoModelFactoryInfo modelInfo = new CoModelFactoryInfo(serializedModelInfo, targetModel.GetType().AssemblyQualifiedName);
                                mTargetModelsSerializedForRedo.Add(modelInfo);
                                resultProperty.Value = moDefaultProperty.Value;
                                // For other models the key string is read again after the value is
                                // written, so the undo locator holds the key as it stands after
                                // the change.
                                if (!(targetModel is CrBicsBase) 
                                    && !(targetModel is CrQvCharacteristicValues))
                                {
                                    serializedModelInfo = targetModel.Key.StringValue;
                                }
                                modelInfo = new CoModelFactoryInfo(serializedModelInfo, targetModel.GetType().AssemblyQualifiedName);

                                mTargetModelsSerializedForUndo.Add(modelInfo);
                                // The stored copies are detached from their owners. Copies of
                                // CrPropertyBICSBase also have their Value cleared, and
                                // InternalUndoRedo calls OnDeserialized on them before their Value
                                // is used.
                                targetProperty.Owner = null;
                                sourceProperty.Owner = null;
                                if (targetProperty is CrPropertyBICSBase)
                                {
                                    targetProperty.Value = null;
                                    sourceProperty.Value = null;
                                }
                                mPropertiesRedoSerialized.Add(sourceProperty);
                                mPropertiesUndoSerialized.Add(targetProperty);
                            }
                        }
                    }
                }

                // With the targets cleared, a later run falls back to the context's views, and the
                // getter returns a fresh empty list.
                mTargetModels = null;
            }
            
            return result;
        }

        public override Boolean Undo()
        {
            return InternalUndoRedo(true);
        }

        public override Boolean Redo()
        {
            return InternalUndoRedo(false);
        }

        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {
            // The clone receives copies of the source properties and the same target model
            // references. This instance's source list is then emptied.
            CrCommandMultiPropertyChange clone = (CrCommandMultiPropertyChange)base.Clone(iCommandContext);

            clone.SourceProperties = new List<CoPropertyBase>();
            clone.TargetModels = new List<ICoModel>();
            foreach (CoPropertyBase property in SourceProperties)
            {
                clone.SourceProperties.Add((CoPropertyBase)property.Clone());
            }
            foreach (ICoModel coModel in mTargetModels)
            {
                clone.TargetModels.Add(coModel);
            }
            SourceProperties.Clear();

            return clone;
        }

        protected void FindModelList(CoCommandContext iContext)
        {
            // Replaces the target list with each view's model object, in view order; a null
            // context leaves the list empty.
            mTargetModels = new List<ICoModel>();

            if (iContext != null)
            {
                // Find the components list first
                foreach (ICoSelectable selectable in iContext.Views)
                {
                    mTargetModels.Add(selectable.ModelObject);
                }
            }
        }

        private Boolean InternalUndoRedo(Boolean iUndo)
        {
            // Undo and redo use separate locator lists, but both index the matching property copy
            // list with the same i. This works because ExecuteCommand adds one entry to all four
            // lists in the same step.
            List<CoModelFactoryInfo> modelsInfos = mTargetModelsSerializedForRedo;

            if (iUndo)
            {
                modelsInfos = mTargetModelsSerializedForUndo;
            }

            // Without an active application nothing is replayed, yet the method still returns
            // true.
            CrModelApplication app = CrSession.Instance.ActiveApplication;
            if (app != null)
            {
                for (int i = 0; i < modelsInfos.Count; i++)
                {
                    CoModelFactoryInfo curModelInfo = modelsInfos[i];
                    ICoModel targetModel = app.GetModelByModelInfo(curModelInfo);
                    CoPropertyBase changedProperty = null;
                    if (iUndo)
                    {
                        // A fresh clone of the stored copy is modified and applied, not the
                        // recorded entry itself.
                        changedProperty = (CoPropertyBase)mPropertiesUndoSerialized[i].Clone();
                    }
                    else
                    {
                        changedProperty = (CoPropertyBase)mPropertiesRedoSerialized[i].Clone();
                    }
                    
                    if (changedProperty is CrPropertyBICSBase)
                        changedProperty.OnDeserialized();
                    // The value is written onto the property of that name found on the model that
                    // was looked up.
                    CoSession.Instance.PropertyHelper.GetProperty(targetModel, changedProperty.Name).Value = changedProperty.Value;
                }
            }

            return true;
        }
    }
}
