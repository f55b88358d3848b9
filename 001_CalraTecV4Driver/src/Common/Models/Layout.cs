/*
 * Holds the screen layout settings read from XML: window and frame entries, named Area, Dialog and
 * ShButtonNoMargin entries, navigation-area settings and shared control settings.
 * ConfigurationLayout gathers every section into one object; Copy loads all of them at once from
 * another instance. GetArea, GetShButtonNoMargin and Dialogs.GetDialog turn a view-model type name
 * into an entry name and search their list with it. When no entry matches, each returns the first
 * entry. When the list is empty or the search throws, each returns a new default instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Serialization;

using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.Models
{
    /// <summary>
    /// XmlRootAttribute: 配下要素
    /// </summary>
    [XmlRoot("ConfigurationLayout")]
    public class ConfigurationLayout : SingletonModelBase<ConfigurationLayout>
    {
        #region ウィンドウ、ページ関連
        /// <summary>
        /// Each section field starts as a new instance, so a layout that has not loaded any XML
        /// still returns non-null sections. The setter accepts any value, including null.
        /// </summary>
        [XmlElement("MainWindow")]
        private MainWindow _MainWindow = new MainWindow();
        /// <summary>
        /// XmlSerializer reads and writes the public property under its own name. That name is the
        /// same as the element name given on the field.
        /// </summary>
        public MainWindow MainWindow
        {
            get { return _MainWindow; }
            set { _MainWindow = value; }
        }

        [XmlElement("NavigationFrame")]
        private NavigationFrame _NavigationFrame = new NavigationFrame();
        public NavigationFrame NavigationFrame
        {
            get { return _NavigationFrame; }
            set { _NavigationFrame = value; }
        }

        [XmlElement("CommonFrame")]
        private CommonFrame _CommonFrame = new CommonFrame();
        public CommonFrame CommonFrame
        {
            get { return _CommonFrame; }
            set { _CommonFrame = value; }
        }

        [XmlElement("ControllerFrame")]
        private ControllerFrame _ControllerFrame = new ControllerFrame();
        public ControllerFrame ControllerFrame
        {
            get { return _ControllerFrame; }
            set { _ControllerFrame = value; }
        }

        [XmlElement("MimicFrame")]
        private MimicFrame _MimicFrame = new MimicFrame();
        public MimicFrame MimicFrame
        {
            get { return _MimicFrame; }
            set { _MimicFrame = value; }
        }

        [XmlElement("PrivateFrame")]
        private PrivateFrame _PrivateFrame = new PrivateFrame();
        public PrivateFrame PrivateFrame
        {
            get { return _PrivateFrame; }
            set { _PrivateFrame = value; }
        }

        #region Area
        // XmlArrayAttribute: 配下(要素)
        // XmlArrayItemAttribute: 配下1(配列として繰り返される要素名)
        [XmlArray("Areas")]
        [XmlArrayItem("Area")]
        private List<Area> _Areas = new List<Area>();
        /// <summary>
        /// The order of the list matters because GetArea uses the first entry as its fallback. The
        /// serializer writes each entry as an Area element inside Areas.
        /// </summary>
        public List<Area> Areas
        {
            get { return _Areas; }
            set { _Areas = value; }
        }
        #endregion
        #region Dialogs
        /// <summary>
        /// Holds the dialog heights and the named Dialog list. It is searched through
        /// Dialogs.GetDialog, not through a method on this class.
        /// </summary>
        [XmlElement("Dialogs")]
        private Dialogs _Dialogs = new Dialogs();
        public Dialogs Dialogs
        {
            get { return _Dialogs; }
            set { _Dialogs = value; }
        }

        #endregion
        #region NavigationArea
        /// <summary>
        /// Holds the navigation area's margin, count and side button settings as one nested object.
        /// </summary>
        [XmlElement("NavigationArea")]
        private NavigationArea _NavigationArea = new NavigationArea();
        public NavigationArea NavigationArea
        {
            get { return _NavigationArea; }
            set { _NavigationArea = value; }
        }
        #endregion
        #endregion

        #region Control設定

        /// <summary>
        /// Holds a single set of ShButton settings with no name. The ShButtonNoMargins list below
        /// is different because its entries are keyed by name.
        /// </summary>
        [XmlElement("ShButton")]
        private ShButton _ShButton = new ShButton();
        public ShButton ShButton
        {
            get { return _ShButton; }
            set { _ShButton = value; }
        }

        /// <summary>
        /// The wrapper is named ShButtonNoMargins and each entry in it ShButtonNoMargin.
        /// </summary>
        [XmlArray("ShButtonNoMargins")]
        [XmlArrayItem("ShButtonNoMargin")]
        private List<ShButtonNoMargin> _ShButtonNoMargins = new List<ShButtonNoMargin>();
        /// <summary>
        /// Entries are found by Name through GetShButtonNoMargin. The first entry is the fallback
        /// when no name matches.
        /// </summary>
        public List<ShButtonNoMargin> ShButtonNoMargins
        {
            get { return _ShButtonNoMargins; }
            set { _ShButtonNoMargins = value; }
        }

        [XmlElement("ShButtonWithCheckBox")]
        private ShButtonWithCheckBox _ShButtonWithCheckBox = new ShButtonWithCheckBox();
        public ShButtonWithCheckBox ShButtonWithCheckBox
        {
            get { return _ShButtonWithCheckBox; }
            set { _ShButtonWithCheckBox = value; }
        }

        [XmlElement("ShCheckBox")]
        private ShCheckBox _ShCheckBox = new ShCheckBox();
        public ShCheckBox ShCheckBox
        {
            get { return _ShCheckBox; }
            set { _ShCheckBox = value; }
        }

        [XmlElement("ShComboBox")]
        private ShComboBox _ShComboBox = new ShComboBox();
        public ShComboBox ShComboBox
        {
            get { return _ShComboBox; }
            set { _ShComboBox = value; }
        }

        [XmlElement("ShTextBox")]
        private ShTextBox _ShTextBox = new ShTextBox();
        public ShTextBox ShTextBox
        {
            get { return _ShTextBox; }
            set { _ShTextBox = value; }
        }

        [XmlElement("ShTextBoxField")]
        private ShTextBoxField _ShTextBoxField = new ShTextBoxField();
        public ShTextBoxField ShTextBoxField
        {
            get { return _ShTextBoxField; }
            set { _ShTextBoxField = value; }
        }

        [XmlElement("ShTextBoxWithCheckBox")]
        private ShTextBoxWithCheckBox _ShTextBoxWithCheckBox = new ShTextBoxWithCheckBox();
        public ShTextBoxWithCheckBox ShTextBoxWithCheckBox
        {
            get { return _ShTextBoxWithCheckBox; }
            set { _ShTextBoxWithCheckBox = value; }
        }

        /// <summary>
        /// Like the other control sections, this one is replaced as a whole object by Copy.
        /// </summary>
        [XmlElement("ShTextBoxWithCount")]
        private ShTextBoxWithCount _ShTextBoxWithCount = new ShTextBoxWithCount();
        public ShTextBoxWithCount ShTextBoxWithCount
        {
            get { return _ShTextBoxWithCount; }
            set { _ShTextBoxWithCount = value; }
        }

        #endregion

        // 個別設定Xmlを読込みコピー
        public void Copy(ConfigurationLayout configurationLayout)
        {
            // Copy assigns references and does not clone. Afterwards this instance and the
            // argument share the same section objects and lists, so a change made through either
            // one shows in both. A null argument throws NullReferenceException here, before
            // anything is assigned.
            _MainWindow = configurationLayout.MainWindow;
            _NavigationFrame = configurationLayout.NavigationFrame;
            _CommonFrame = configurationLayout.CommonFrame;
            _ControllerFrame = configurationLayout.ControllerFrame;
            _MimicFrame = configurationLayout.MimicFrame;
            _PrivateFrame = configurationLayout.PrivateFrame;
            _Areas = configurationLayout.Areas;
            _Dialogs = configurationLayout.Dialogs;
            _NavigationArea = configurationLayout.NavigationArea;

            // The control sections are copied the same way. _ShButtonNoMargins ends up as the very
            // same list object as the source's list.
            _ShButton = configurationLayout.ShButton;
            _ShButtonNoMargins = configurationLayout.ShButtonNoMargins;
            _ShButtonWithCheckBox = configurationLayout.ShButtonWithCheckBox;
            _ShCheckBox = configurationLayout.ShCheckBox;
            _ShComboBox = configurationLayout.ShComboBox;
            _ShTextBox = configurationLayout.ShTextBox;
            _ShTextBoxField = configurationLayout.ShTextBoxField;
            _ShTextBoxWithCheckBox = configurationLayout.ShTextBoxWithCheckBox;
            _ShTextBoxWithCount = configurationLayout.ShTextBoxWithCount;
        }

        #region クラス関数
        /// <summary>
        /// xmlModelのレイアウト情報を取得
        /// </summary>
        /// <param name="viewModelName"></param>
        /// <returns></returns>
        public Area GetArea(string viewModelName)
        {
            // Replace removes every occurrence of the suffix. For example, "MimicAreaViewModel"
            // becomes "Mimic" and "PrivateAreaViewModel" becomes "Private". A null viewModelName
            // throws here, outside the try, so the caller receives the exception.
            string areaName = viewModelName.Replace("AreaViewModel", "");
            Area result = null;
            try
            {
                // First() sets the fallback before the scan starts. On an empty list it throws
                // InvalidOperationException, and the catch below handles it.
                result = _Areas.First();
                foreach (Area area in _Areas)
                {
                    // The comparison is ordinal and case-sensitive. If two areas share a name, the
                    // earlier one wins because the loop breaks on the first match.
                    if (area.Name.Equals(areaName))
                    {
                        result = area;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception inside the try ends up here and returns a new Area with default
                // values. The caller therefore never receives null from this method.
                result = new Area();
            }

            return result;
        }

        /// <summary>
        /// xmlModelのレイアウト情報を取得
        /// </summary>
        /// <param name="viewModelName"></param>
        /// <returns></returns>
        public ShButtonNoMargin GetShButtonNoMargin(string viewModelName)
        {
            // Here only "ViewModel" is stripped. For example, "OkButtonViewModel" becomes
            // "OkButton", which must equal the entry's Name exactly.
            string controlName = viewModelName.Replace("ViewModel", "");
            ShButtonNoMargin result = null;

            try
            {
                // The same fallback as in GetArea applies: an unmatched name returns the first
                // entry, and an empty list ends in the catch.
                result = _ShButtonNoMargins.First();
                foreach (ShButtonNoMargin control in _ShButtonNoMargins)
                {
                    if (control.Name.Equals(controlName))
                    {
                        result = control;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // Returns a new ShButtonNoMargin with default values, so callers can read it
                // without a null check.
                result = new ShButtonNoMargin();
            }


            return result;
        }
        #endregion
    }
    #region Common

    #region Window

    /// <summary>
    /// XmlRoot applies only when this type is serialized as the root of a document. When it is
    /// nested inside ConfigurationLayout, the element name comes from the containing member.
    /// </summary>
    [XmlRoot("MainWindow")]
    public class MainWindow : LayoutBase<MainWindow>
    {

    }
    #endregion

    #region Frame
    [XmlRoot("NavigationFrame")]
    public class NavigationFrame : LayoutBase<NavigationFrame>
    {

    }

    [XmlRoot("CommonFrame")]
    public class CommonFrame : LayoutBase<CommonFrame>
    {

    }

    [XmlRoot("ControllerFrame")]
    public class ControllerFrame : LayoutBase<ControllerFrame>
    {

    }

    [XmlRoot("MimicFrame")]
    public class MimicFrame : LayoutBase<MimicFrame>
    {

    }

    [XmlRoot("PrivateFrame")]
    public class PrivateFrame : LayoutBase<PrivateFrame>
    {

    }
    #endregion


    /// <summary>
    /// Area has no XmlRoot of its own, and Name is the only member it adds to LayoutBase. GetArea
    /// matches entries by this Name.
    /// </summary>
    public class Area : LayoutBase<Area>
    {
        [XmlElement("Name")]
        private string _Name = "";
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
    }

    #region Dialogs
    /// <summary>
    /// Unlike the other sections, Dialogs does not derive from LayoutBase. It holds only the shared
    /// header and footer heights and the named dialog list.
    /// </summary>
    [XmlRoot("Dialogs")]
    public class Dialogs
    {
        #region ウィンドウ共通設定
        /// <summary>
        /// The heights stay as strings here and no code in this class parses or checks them.
        /// </summary>
        [XmlElement("HeightHeader")]
        private string _HeightHeader = "";
        public string HeightHeader
        {
            get { return _HeightHeader; }
            set { _HeightHeader = value; }
        }

        [XmlElement("HeightFooter")]
        private string _HeightFooter = "";
        public string HeightFooter
        {
            get { return _HeightFooter; }
            set { _HeightFooter = value; }
        }
        #endregion

        // XmlArrayAttribute: 配下(要素)
        // XmlArrayItemAttribute: 配下1(配列として繰り返される要素名)
        [XmlArray("DialogList")]
        [XmlArrayItem("Dialog")]
        private List<Dialog> _DialogList = new List<Dialog>();
        /// <summary>
        /// Entries are found by Name through GetDialog. The first entry in the list is the
        /// fallback.
        /// </summary>
        public List<Dialog> DialogList
        {
            get { return _DialogList; }
            set { _DialogList = value; }
        }

        /// <summary>
        /// xmlModelのレイアウト情報を取得
        /// </summary>
        /// <param name="viewModelName"></param>
        /// <returns></returns>
        public Dialog GetDialog(string viewModelName)
        {
            // For example, "ConfirmDialogViewModel" becomes "ConfirmDialog" before the search.
            string controlName = viewModelName.Replace("ViewModel", "");
            Dialog result = null;

            try
            {
                // An empty list makes First() throw, so control jumps to the catch and returns a
                // default Dialog.
                result = _DialogList.First();
                foreach (Dialog control in _DialogList)
                {
                    // The comparison is ordinal and case-sensitive, and the first match wins.
                    if (control.Name.Equals(controlName))
                    {
                        result = control;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // A new Dialog is returned on any exception, so GetDialog never returns null.
                result = new Dialog();
            }


            return result;
        }
    }

    /// <summary>
    /// Name is the key that GetDialog compares against the trimmed view-model name.
    /// </summary>
    public class Dialog : LayoutBase<Dialog>
    {
        [XmlElement("Name")]
        private string _Name = "";
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
    }
    #endregion
    #region NavigationArea
    [XmlRoot("NavigationArea")]
    public class NavigationArea : LayoutBase<NavigationArea>
    {
        #region NavigationArea共通設定
        /// <summary>
        /// Margin and Count are stored as raw strings, and nothing in this class converts or
        /// validates them.
        /// </summary>
        [XmlElement("Margin")]
        private string _Margin = "";
        public string Margin
        {
            get { return _Margin; }
            set { _Margin = value; }
        }

        [XmlElement("Count")]
        private string _Count = "";
        public string Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        #endregion

        #region SideButton
        /// <summary>
        /// The side button settings live inside NavigationArea rather than directly on
        /// ConfigurationLayout.
        /// </summary>
        [XmlElement("SideButton")]
        private SideButton _SideButton = new SideButton();
        public SideButton SideButton
        {
            get { return _SideButton; }
            set { _SideButton = value; }
        }
        #endregion
    }

    [XmlRoot("SideButton")]
    public class SideButton : LayoutBase<SideButton>
    {

    }
    #endregion
    #endregion

    #region Control設定

    /// <summary>
    /// These control classes inherit everything from ControlLayoutBase, while the window and frame
    /// classes use LayoutBase.
    /// </summary>
    [XmlRoot("ShButton")]
    public class ShButton : ControlLayoutBase<ShButton>
    {
    }

    /// <summary>
    /// ShButtonNoMargin adds a Name so that several entries can live in one list and be looked up
    /// by GetShButtonNoMargin.
    /// </summary>
    public class ShButtonNoMargin : ControlLayoutBase<ShButtonNoMargin>
    {
        [XmlElement("Name")]
        private string _Name = "";
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
    }

    /// <summary>
    /// Like ShButton, this is a single entry with no name and cannot be looked up by name.
    /// </summary>
    [XmlRoot("ShButtonWithCheckBox")]
    public class ShButtonWithCheckBox : ControlLayoutBase<ShButtonWithCheckBox>
    {
    }

    [XmlRoot("ShCheckBox")]
    public class ShCheckBox : ControlLayoutBase<ShCheckBox>
    {
    }
    #endregion
}
