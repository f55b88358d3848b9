/*
 * Builds a read-only list of the current print settings, grouped by tab, for a dialog. Init takes
 * the shared UserControlModels and calls CreateListItemSources. That method first reflects over
 * the models to map each created control's schema name to the value it currently shows. It then
 * adds tab header entries and an empty separator entry. Next it builds an ordered list of (schema
 * name, indent) pairs, section by section. Each pair whose name is in the map becomes a display
 * row. The driver type, the device color mode and the current values of several controls decide
 * which sections and dependent rows appear.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using SchemaName = CalraTec.V4Driver.Common.Constants.SchemaName;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    class CurrentSettingsAreaViewModel : AreaViewModelBase<CurrentSettingsAreaViewModel>
    {
        /// <summary>
        /// Rows exposed through ListItemSources, in display order; rebuilt from scratch on each
        /// CreateListItemSources call.
        /// </summary>
        ObservableCollection<ListItemSource> _ListItemSources;

        /// <summary>
        /// Lookup from schema name to its row template. It holds control values, tab headers and
        /// the DUMMY separator, and is filled before _CurrentSettings is walked.
        /// </summary>
        Dictionary<string, ListItemSource> _DictionaryItemSources;

        UserControlModels _UserControlModels;

        /// <summary>
        /// Ordered layout as (schema name, indent) pairs. Indent 0 is a tab header or separator, 1
        /// a setting, 2 a setting that depends on the one above it.
        /// </summary>
        List<System.Tuple<string, int>> _CurrentSettings;

        /// <summary>
        /// The base Init runs first and the models singleton is stored before
        /// CreateListItemSources, because CreateDictionary and every Restrict helper read
        /// _UserControlModels.
        /// </summary>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            base.Init(parentEvent, displayUpdateEvent, rootEvent);

            _UserControlModels = SingletonModelBase<UserControlModels>.Instance;

            CreateListItemSources();
        }

        /// <summary>
        /// Localized caption taken from the FAVORITES_DIALOG_LIST resource.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return SingletonManagerBase<ResourcesManager>.Instance.GetString(ResourcesEnum.FAVORITES_DIALOG_LIST);
            }
        }

		public ObservableCollection<ListItemSource> ListItemSources
		{
			get
			{
				return _ListItemSources;
			}
			set
			{
				_ListItemSources = value;
			}
		}

        /// <summary>
        /// Builds the dictionary first and the layout second, because the layout loop keeps only
        /// the names the dictionary already holds.
        /// </summary>
        private void CreateListItemSources()
        {
            _ListItemSources = new ObservableCollection<ListItemSource>();

            CreateDictionary();

            // Each tab resource that has a schema name gets an entry with only FunctionName set,
            // so its row shows a name but no value. Dictionary.Add throws ArgumentException if
            // CreateDictionary already stored the same name.
            foreach (ResourcesEnum resEnum in TabEnumExt.GetResourcesEnums())
            {
                ListItemSource source = new ListItemSource();
                string schemaName = ResouresEnumExt.GetSchemaName(resEnum);

                if (!string.IsNullOrWhiteSpace(schemaName))
                {
                    source.FunctionName = schemaName;

                    _DictionaryItemSources.Add(schemaName, source);
                }
            }

            // The DUMMY key maps to a blank entry. Every DUMMY pair in _CurrentSettings therefore
            // becomes an empty separator row between sections.
            _DictionaryItemSources.Add(DUMMY_SCHEMA_NAME, new ListItemSource());

            CreataCurrentSettings();

            // Row height is Division(3) applied to four times the dialog font size, truncated to
            // int by the cast. It is computed once and shared by all rows.
            int height = (int)(SingletonManagerBase<ApplicationManager>.Instance.FontSizeDialog * 4).Division(3);

            // Pairs whose name has no dictionary entry are dropped silently. Such names come from
            // controls that were not created, are not a handled type or have no schema name.
            foreach (System.Tuple<string, int> tuple in _CurrentSettings)
            {
                string schemaName = tuple.Item1;

                if (_DictionaryItemSources.ContainsKey(schemaName))
                {
                    ListItemSource source = new ListItemSource();

                    if (_DictionaryItemSources.TryGetValue(schemaName, out source))
                    {
                        // A schema name can recur in the layout with different indents.
                        // JOB_OUTPUT_MEDIA_SIZE, for example, appears at indent 1 under Main and
                        // Paper Source and at indent 2 under Layout. Indent and Height are
                        // therefore written onto the shared entry just before Clone is taken for
                        // this row.
                        source.Indent = tuple.Item2;
                        source.Height = height;

                        _ListItemSources.Add(source.Clone());
                    }
                }
            }
        }

        /// <summary>
        /// Fills _DictionaryItemSources from every property GetRuntimeProperties returns on the
        /// models object. It keeps only UserControlModelBase values whose CreateStatus is true.
        /// </summary>
        private void CreateDictionary()
        {
            _DictionaryItemSources = new Dictionary<string, ListItemSource>();

            var propertyInfos = _UserControlModels.GetType().GetRuntimeProperties();

            // When no properties come back, this logs and returns with the dictionary empty. Only
            // tab headers and separators can then become rows.
            if (propertyInfos == null)
            {
                LogManager.Log(LogMessage.MSG014);
                LogManager.Log("PropertyInfos", "Null", LogEnum.ERROR);

                return;
            }

            foreach (var propertyInfo in propertyInfos)
            {
                var value = propertyInfo.GetValue(_UserControlModels);

                if (value is UserControlModelBase && ((value as UserControlModelBase).CreateStatus).GetBool())
                {
                    string strSelectedValue = string.Empty;
                    NodeBase node = null;

                    // Each supported control type gives its own node and display text. Combo boxes
                    // use the selected item's label. Check boxes look up the localized text for
                    // their checked state. Text boxes use their raw text. Any other control type
                    // is skipped.
                    if (value is ShComboBoxModel)
                    {
                        node = (value as ShComboBoxModel).TicketsFeatureNode;
                        strSelectedValue = (value as ShComboBoxModel).SelectedItemSource.Label;
                    }
                    else if (value is ShCheckBoxModel)
                    {
                        node = (value as ShCheckBoxModel).TicketsFeatureNode;
                        strSelectedValue = SingletonManagerBase<ResourcesManager>.Instance.GetString((value as ShCheckBoxModel).CheckBox_IsChecked.GetString());
                    }
                    else if (value is ShTextBoxWithCountModel)
                    {
                        node = (value as ShTextBoxWithCountModel).TicketsParameterInitNode;
                        strSelectedValue = (value as ShTextBoxWithCountModel).Text;
                    }
                    else if (value is ShTextBoxModel)
                    {
                        node = (value as ShTextBoxModel).TicketsParameterInitNode;
                        strSelectedValue = (value as ShTextBoxModel).Text;
                    }
                    else
                    {
                        continue;
                    }

                    string schemaName = string.Empty;

                    if (GetSchemaName(node, out schemaName))
                    {
                        // The BindingDirection control is stored under the booklet binding name.
                        // The Layout section looks for that key when a booklet mode is selected.
                        if (propertyInfo.Name.Equals("BindingDirection"))
                        {
                            schemaName = FeatureSN.JOB_BIND_ALL_DOCUMENTS_BOOKLET.GetString();
                        }

                        // When two properties yield the same schema name, the first one enumerated
                        // keeps the entry and later ones are ignored.
                        if (!_DictionaryItemSources.ContainsKey(schemaName))
                        {
                            ListItemSource source = new ListItemSource();

                            source.FunctionName = schemaName;
                            source.SettingValue = strSelectedValue;

                            _DictionaryItemSources.Add(schemaName, source);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only for a non-null node with a non-empty SchemaName. A null node is
        /// logged, and schemaName stays empty.
        /// </summary>
        private bool GetSchemaName<T>(T node, out string schemaName) where T : NodeBase
        {
            bool hasNode = false;
            schemaName = string.Empty;

            if (node == null)
            {
                LogManager.Log(LogMessage.MSG021);
            }
            else
            {
                schemaName = node.SchemaName;

                if (!string.IsNullOrEmpty(schemaName))
                {
                    hasNode = true;
                }
            }

            return hasNode;
        }

        /// <summary>
        /// Main comes first with no leading separator. Every later section is preceded by a DUMMY
        /// pair, so sections that are left out leave no blank row behind.
        /// </summary>
        private void CreataCurrentSettings()
        {
            var driverType = SingletonManagerBase<ApplicationManager>.Instance.DriverType;

            _CurrentSettings = new List<System.Tuple<string, int>>();

            CreateMain();

            _CurrentSettings.Add(new System.Tuple<string, int>(DUMMY_SCHEMA_NAME, 0));
            CreatePaperSource();

            // Finishing and Job Handling are left out entirely for the SU05 driver type.
            if (driverType != DriverType.SU05)
            {
                _CurrentSettings.Add(new System.Tuple<string, int>(DUMMY_SCHEMA_NAME, 0));
                CreateFinishing();
            }

            _CurrentSettings.Add(new System.Tuple<string, int>(DUMMY_SCHEMA_NAME, 0));
            CreateLayout();

            if (driverType != DriverType.SU05)
            {
                _CurrentSettings.Add(new System.Tuple<string, int>(DUMMY_SCHEMA_NAME, 0));
                CreateJobbHandling();
            }

            _CurrentSettings.Add(new System.Tuple<string, int>(DUMMY_SCHEMA_NAME, 0));
            CreateStamp();

            // Image Quality is shown only when the driver is not SU05 and the device color mode is
            // not black and white. Either condition alone hides it.
            bool imageQualitySet = false;

            if (driverType != DriverType.SU05)
            {
                imageQualitySet = true;
            }

            var colorMode = SingletonManagerBase<DeviceSettingsManager>.Instance.ColorMode;

            if (colorMode == ColorModeSettings.BLACK_AND_WHITE)
            {
                imageQualitySet = false;
            }

            if (imageQualitySet)
            {
                _CurrentSettings.Add(new System.Tuple<string, int>(DUMMY_SCHEMA_NAME, 0));
                CreateImageQuality();
            }
        }

        /// <summary>
        /// Main summarizes settings from the other tabs at indent 1. Collate and binding appear at
        /// indent 2 only when their parent setting makes them relevant. Output color is added only
        /// when the device is not black and white.
        /// </summary>
        private void CreateMain()
        {
            _CurrentSettings.Add(new System.Tuple<string, int>(ResouresEnumExt.GetSchemaName(ResourcesEnum.TAB_NAME_MAIN), 0));
            _CurrentSettings.Add(new System.Tuple<string, int>(ParameterDefSN.JOB_COPIES_ALL_DOCUMENTS.GetString(), 1));

            if (RestrictCopies())
            {
                _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.DOCUMENT_COLLATE.GetString(), 2));
            }

            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.PAGE_MEDIA_SIZE.GetString(), 1));
            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_OUTPUT_MEDIA_SIZE.GetString(), 1));
            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.PAGE_SH_ORIENTATION.GetString(), 1));
            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.PAGE_SCALING.GetString(), 1));
            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_DUPLEX_ALL_DOCUMENTS_CONTIGUOUSLY.GetString(), 1));
            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_NUP_ALL_DOCUMENTS_CONTIGUOUSLY.GetString(), 1));
            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_IHV_STAPLING.GetString(), 1));

            if (RestrictStaple())
            {
                _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_BIND_ALL_DOCUMENTS.GetString(), 2));
            }

            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_DOCUMENT_FILING.GetString(), 1));

            if (SingletonManagerBase<DeviceSettingsManager>.Instance.ColorMode != ColorModeSettings.BLACK_AND_WHITE)
            {
                _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_SC_OUTPUT_COLOR.GetString(), 1));
            }
        }

        private void CreatePaperSource()
        {
            _CurrentSettings.Add(new System.Tuple<string, int>(ResouresEnumExt.GetSchemaName(ResourcesEnum.TAB_NAME_PAPER_SOURCE), 0));
            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_OUTPUT_MEDIA_SIZE.GetString(), 1));
            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.PAGE_INPUT_BIN.GetString(), 1));
            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.PAGE_MEDIA_TYPE.GetString(), 1));
        }

        /// <summary>
        /// When both RestrictStaple and RestrictPunch are true, the binding setting is listed
        /// twice, once under staple and once under punch.
        /// </summary>
        private void CreateFinishing()
        {
            _CurrentSettings.Add(new System.Tuple<string, int>(ResouresEnumExt.GetSchemaName(ResourcesEnum.TAB_NAME_FINISHING), 0));

            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_IHV_STAPLING.GetString(), 1));
            if (RestrictStaple())
            {
                _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_BIND_ALL_DOCUMENTS.GetString(), 2));
            }

            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_PUNCH.GetString(), 1));
            if (RestrictPunch())
            {
                _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_BIND_ALL_DOCUMENTS.GetString(), 2));
            }

            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_OFFSET.GetString(), 1));
        }

        /// <summary>
        /// The booklet row can be followed by up to three dependent rows. Fit-to-media appears only
        /// for FULL_IMAGE. Output size and binding direction appear for any booklet mode other than
        /// NONE.
        /// </summary>
        private void CreateLayout()
        {
            _CurrentSettings.Add(new System.Tuple<string, int>(ResouresEnumExt.GetSchemaName(ResourcesEnum.TAB_NAME_LAYOUT), 0));

            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_DUPLEX_ALL_DOCUMENTS_CONTIGUOUSLY.GetString(), 1));

            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_BOOKLET.GetString(), 1));
            if (RestrictBooklet_FitToPaperSize())
            {
                _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_FIT_TO_MEDIA_SIZE.GetString(), 2));
            }

            if (RestrictBooklet_BookletOutputSize())
            {
                _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_OUTPUT_MEDIA_SIZE.GetString(), 2));
            }

            if (RestrictBooklet_BindingDirection())
            {
                _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_BIND_ALL_DOCUMENTS_BOOKLET.GetString(), 2));
            }

            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_NUP_ALL_DOCUMENTS_CONTIGUOUSLY.GetString(), 1));
            // Any N-up mode other than NONE adds four dependent rows: presentation direction,
            // border, with cover and 100 percent.
            if (RestrictNUp())
            {
                _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_SH_PRESENTATION_DIRECTION.GetString(), 2));
                _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_NUP_BORDER.GetString(), 2));
                _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_NUP_WITH_COVER.GetString(), 2));
                _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_NUP_100PERCENT.GetString(), 2));
            }
        }

        private void CreateJobbHandling()
        {
            _CurrentSettings.Add(new System.Tuple<string, int>(ResouresEnumExt.GetSchemaName(ResourcesEnum.TAB_NAME_JOB_HANDLING), 0));

            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_PRINT_RELEASE.GetString(), 1));

            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_DOCUMENT_FILING.GetString(), 1));
            if (RestrictDocumentFiling())
            {
                _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_IHV_DOCUMENT_FILING_STORED_TO.GetString(), 2));
            }
        }

        private void CreateStamp()
        {
            _CurrentSettings.Add(new System.Tuple<string, int>(ResouresEnumExt.GetSchemaName(ResourcesEnum.TAB_NAME_STAMP), 0));
            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_STAMP.GetString(), 1));
        }

        private void CreateImageQuality()
        {
            _CurrentSettings.Add(new System.Tuple<string, int>(ResouresEnumExt.GetSchemaName(ResourcesEnum.TAB_NAME_IMAGE_QUALITY), 0));
            _CurrentSettings.Add(new System.Tuple<string, int>(FeatureSN.JOB_SC_OUTPUT_COLOR.GetString(), 1));
        }

        /// <summary>
        /// True only when the Copies control is usable and its text converts to an integer above 1.
        /// For example, "3" shows the collate row and "1" hides it.
        /// </summary>
        private bool RestrictCopies()
        {
            bool restrict = false;
            var model = _UserControlModels.Copies;

            if (UserControlModelsManager.IsAllUsable(model))
            {
                if (model.Text.ToInteger() > 1)
                {
                    restrict = true;
                }
            }

            return restrict;
        }

        /// <summary>
        /// True for every staple mode except NONE and SADDLE_STITCH, and only when the control is
        /// usable. A true result adds the binding row under stapling.
        /// </summary>
        private bool RestrictStaple()
        {
            bool restrict = false;
            var model = _UserControlModels.Staple;

            if (UserControlModelsManager.IsAllUsable(model))
            {
				switch (SchemaName.StapleSNExt.GetEnum(model.SelectedItemSource.Id))
				{
					case SchemaName.StapleSN.NONE:
                    case SchemaName.StapleSN.SADDLE_STITCH:
						break;
					default:
						restrict = true;
						break;
				}
            }

            return restrict;
        }

        /// <summary>
        /// True when the Punch control is usable and its selected id maps to anything other than
        /// NONE.
        /// </summary>
        private bool RestrictPunch()
        {
            bool restrict = false;
            var model = _UserControlModels.Punch;

            if (UserControlModelsManager.IsAllUsable(model))
            {
                SchemaName.PunchSN enumPunch = SchemaName.PunchSNExt.GetEnum(model.SelectedItemSource.Id);

                if (enumPunch != SchemaName.PunchSN.NONE)
                {
                    restrict = true;
                }
            }

            return restrict;
        }

        /// <summary>
        /// True only when the Booklet control is usable and the selection is BOOKLET_STANDARD.
        /// </summary>
        private bool RestrictBooklet_Split()
        {
            bool restrict = false;
            var model = _UserControlModels.Booklet;

            if (UserControlModelsManager.IsAllUsable(model))
            {
                SchemaName.BookletSN enumBooklet = SchemaName.BookletSNExt.GetEnum(model.SelectedItemSource.Id);

                if (enumBooklet == SchemaName.BookletSN.BOOKLET_STANDARD)
                {
                    restrict = true;
                }
            }

            return restrict;
        }

        /// <summary>
        /// True only for the FULL_IMAGE booklet mode, which adds the fit-to-media row in Layout.
        /// </summary>
        private bool RestrictBooklet_FitToPaperSize()
        {
            bool restrict = false;
            var model = _UserControlModels.Booklet;

            if (UserControlModelsManager.IsAllUsable(model))
            {
                SchemaName.BookletSN enumBooklet = SchemaName.BookletSNExt.GetEnum(model.SelectedItemSource.Id);

                if (enumBooklet == SchemaName.BookletSN.FULL_IMAGE)
                {
                    restrict = true;
                }
            }

            return restrict;
        }

        /// <summary>
        /// Uses the same test as RestrictBooklet_BindingDirection: any usable booklet selection
        /// other than NONE.
        /// </summary>
        private bool RestrictBooklet_BookletOutputSize()
        {
            bool restrict = false;
            var model = _UserControlModels.Booklet;

            if (UserControlModelsManager.IsAllUsable(model))
            {
                SchemaName.BookletSN enumBooklet = SchemaName.BookletSNExt.GetEnum(model.SelectedItemSource.Id);

                if (enumBooklet != SchemaName.BookletSN.NONE)
                {
                    restrict = true;
                }
            }

            return restrict;
        }

        private bool RestrictBooklet_BindingDirection()
        {
            bool restrict = false;
            var model = _UserControlModels.Booklet;

            if (UserControlModelsManager.IsAllUsable(model))
            {
                SchemaName.BookletSN enumBooklet = SchemaName.BookletSNExt.GetEnum(model.SelectedItemSource.Id);

                if (enumBooklet != SchemaName.BookletSN.NONE)
                {
                    restrict = true;
                }
            }

            return restrict;
        }

        /// <summary>
        /// True when the N-up control is usable and its selection is not NONE. This gates the four
        /// dependent N-up rows in Layout.
        /// </summary>
        private bool RestrictNUp()
        {
            bool restrict = false;
            var model = _UserControlModels.NUp;

            if (UserControlModelsManager.IsAllUsable(model))
            {
                SchemaName.NUpSN enumNUp = SchemaName.NUpSNExt.GetEnum(model.SelectedItemSource.Id);

                if (enumNUp != SchemaName.NUpSN.NONE)
                {
                    restrict = true;
                }
            }

            return restrict;
        }

        /// <summary>
        /// True when Document Filing is usable and not NONE. This adds the stored-to row under Job
        /// Handling.
        /// </summary>
        private bool RestrictDocumentFiling()
        {
            bool restrict = false;
            var model = _UserControlModels.DocumentFiling;

            if (UserControlModelsManager.IsAllUsable(model))
            {
                SchemaName.DocumentFilingSN enumDocumentFiling = SchemaName.DocumentFilingSNExt.GetEnum(model.SelectedItemSource.Id);

                if (enumDocumentFiling != SchemaName.DocumentFilingSN.NONE)
                {
                    restrict = true;
                }
            }

            return restrict;
        }

        /// <summary>
        /// An instance field initializer runs before any constructor body, so this key is already
        /// set when Init builds the dictionary and the layout.
        /// </summary>
        private readonly string DUMMY_SCHEMA_NAME = "DUMMY";
    }
}
