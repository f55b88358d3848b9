using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using System;
using System.IO;
using System.Xml.Serialization;
using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.Models
{
    /// <summary>
    /// XmlSerializer reads and writes only public members. Each element under this root is
    /// therefore matched through the public property of the same name below, not through the
    /// attribute on the private field, so renaming a property renames its XML element.
    /// </summary>
    [XmlRoot("Configuration")]
    public class Configuration : SingletonModelBase<Configuration>
    {
        /// <summary>
        /// Mode
        /// </summary>
        [XmlElement("Mode")]
        private string _Mode = "";

        /// <summary>
        /// Revision
        /// </summary>
        [XmlElement("Revision")]
        private string _Revision = "";

        /// <summary>
        /// CopyrightYear
        /// </summary>
        [XmlElement("CopyrightYear")]
        private string _CopyrightYear = "";

        /// <summary>
        /// Capabilities
        /// </summary>
        [XmlElement("Capabilities")]
        private Capabilities _Capabilities = new Capabilities();

        /// <summary>
        /// Tickets
        /// </summary>
        [XmlElement("Tickets")]
        private Tickets _Tickets = new Tickets();

        /// <summary>
        /// DriverPropertyBag
        /// </summary>
        [XmlElement("DriverPropertyBag")]
        private PropertyBag _DriverPropertyBag = new PropertyBag();

        /// <summary>
        /// QueuePropertyBag
        /// </summary>
        [XmlElement("QueuePropertyBag")]
        private PropertyBag _QueuePropertyBag = new PropertyBag();

        /// <summary>
        /// UserPropertyBag
        /// </summary>
        [XmlElement("UserPropertyBag")]
        private PropertyBag _UserPropertyBag = new PropertyBag();

        /// <summary>
        /// OutputTickets
        /// </summary>
        [XmlElement("OutputTickets")]
        private OutputTickets _OutputTickets = new OutputTickets();

        /// <summary>
        /// LayoutConfig
        /// </summary>
        [XmlElement("LayoutConfig")]
        private LayoutConfig _LayoutConfig = new LayoutConfig();

        /// <summary>
        /// VesionInfomationConfig
        /// </summary>
        [XmlElement("VesionInfomationConfig")]
        private VesionInfomationConfig _VesionInfomationConfig = new VesionInfomationConfig();

        /// <summary>
        /// LocalizeConfig
        /// </summary>
        [XmlElement("LocalizeConfig")]
        private LocalizeConfig _LocalizeConfig = new LocalizeConfig();

        /// <summary>
        /// LocalizeQueuePropertyBagConfig
        /// </summary>
        [XmlElement("LocalizeQueuePropertyBagConfig")]
        private LocalizeQueuePropertyBagConfig _LocalizeQueuePropertyBagConfig = new LocalizeQueuePropertyBagConfig();

        /// <summary>
        /// Log
        /// </summary>
        [XmlElement("Log")]
        private ConfigurationLog _Log = new ConfigurationLog();

        /// <summary>
        /// ESCログ設定
        /// </summary>
        [XmlElement("EscSettings")]
        private EscSettings _EscSettings = new EscSettings();

        /// <summary>
        /// Mode
        /// </summary>
        public string Mode
        {
            // Starts as an empty string. The setter stores any value unchecked, null included.
            get { return _Mode; }
            set { _Mode = value; }
        }

        /// <summary>
        /// Revision
        /// </summary>
        public string Revision
        {
            get { return _Revision; }
            set { _Revision = value; }
        }

        /// <summary>
        /// CopyrightYear
        /// </summary>
        public string CopyrightYear
        {
            get { return _CopyrightYear; }
            set { _CopyrightYear = value; }
        }

        /// <summary>
        /// Capabilities
        /// </summary>
        public Capabilities Capabilities
        {
            // Section objects start as fresh empty instances. Reading a path from a default
            // Configuration therefore gives empty strings rather than a null reference, unless a
            // setter or Copy has put null here.
            get { return _Capabilities; }
            set { _Capabilities = value; }
        }

        /// <summary>
        /// Tickets
        /// </summary>
        public Tickets Tickets
        {
            get { return _Tickets; }
            set { _Tickets = value; }
        }

        /// <summary>
        /// DriverPropertyBag
        /// </summary>
        public PropertyBag DriverPropertyBag
        {
            // The three property bags share the PropertyBag type but are separate instances, each
            // with its own directory and file name.
            get { return _DriverPropertyBag; }
            set { _DriverPropertyBag = value; }
        }

        /// <summary>
        /// QueuePropertyBag
        /// </summary>
        public PropertyBag QueuePropertyBag
        {
            get { return _QueuePropertyBag; }
            set { _QueuePropertyBag = value; }
        }

        /// <summary>
        /// UserPropertyBag
        /// </summary>
        public PropertyBag UserPropertyBag
        {
            get { return _UserPropertyBag; }
            set { _UserPropertyBag = value; }
        }

        /// <summary>
        /// OutputTickets
        /// </summary>
        public OutputTickets OutputTickets
        {
            get { return _OutputTickets; }
            set { _OutputTickets = value; }
        }

        /// <summary>
        /// LayoutConfig
        /// </summary>
        public LayoutConfig LayoutConfig
        {
            get { return _LayoutConfig; }
            set { _LayoutConfig = value; }
        }

        /// <summary>
        /// VesionInfomationConfig
        /// </summary>
        public VesionInfomationConfig VesionInfomationConfig
        {
            get { return _VesionInfomationConfig; }
            set { _VesionInfomationConfig = value; }
        }

        /// <summary>
        /// LocalizeConfig
        /// </summary>
        public LocalizeConfig LocalizeConfig
        {
            get { return _LocalizeConfig; }
            set { _LocalizeConfig = value; }
        }

        /// <summary>
        /// LocalizeQueuePropertyBagConfig
        /// </summary>
        public LocalizeQueuePropertyBagConfig LocalizeQueuePropertyBagConfig
        {
            get { return _LocalizeQueuePropertyBagConfig; }
            set { _LocalizeQueuePropertyBagConfig = value; }
        }

        /// <summary>
        /// Log
        /// </summary>
        public ConfigurationLog Log
        {
            // Log is the only FilePathBase section here with extra fields. Its level values are
            // strings that callers can test with the Bool extension below.
            get { return _Log; }
            set { _Log = value; }
        }

        /// <summary>
        /// ESCログ設定
        /// </summary>
        public EscSettings EscSettings
        {
            // Unlike the other sections, EscSettings does not derive from FilePathBase, so it has
            // no directory or file name fields.
            get { return _EscSettings; }
            set { _EscSettings = value; }
        }

        /// <summary>
        /// 別のクラスから値を取得します。
        /// </summary>
        /// <param name="configuration">コピー源クラス。</param>
        public void Copy(Configuration configuration)
        {
            // Copy assigns field by field rather than replacing the instance, so code already
            // holding this object sees the new values. A null argument throws
            // NullReferenceException on this first read, before any field has changed.
            this._Mode = configuration.Mode;
            this._Revision = configuration.Revision;
            this._CopyrightYear = configuration.CopyrightYear;
            // From here to LocalizeQueuePropertyBagConfig the section objects are shared, not
            // copied. After Copy, setting this.Tickets.Directory also changes the source's
            // Tickets.
            this._Capabilities = configuration.Capabilities;
            this._Tickets = configuration.Tickets;
            this._DriverPropertyBag = configuration.DriverPropertyBag;
            this._QueuePropertyBag = configuration.QueuePropertyBag;
            this._UserPropertyBag = configuration.UserPropertyBag;
            this._OutputTickets = configuration.OutputTickets;
            this._LayoutConfig = configuration.LayoutConfig;
            this._VesionInfomationConfig = configuration.VesionInfomationConfig;
            this._LocalizeConfig = configuration.LocalizeConfig;
            this._LocalizeQueuePropertyBagConfig = configuration.LocalizeQueuePropertyBagConfig;
            // Log and EscSettings are cloned with MemberwiseClone. All their fields are strings,
            // so later edits to either copy do not reach the other. A null Log or EscSettings in
            // the source throws here, after the earlier fields have already been overwritten.
            this._Log = configuration.Log.Clone();
            this._EscSettings = configuration.EscSettings.Clone();

        }
    }

    /// <summary>
    /// These section types add nothing to FilePathBase. XmlRoot applies only when a type is
    /// serialized as a document root; inside Configuration the element name comes from the
    /// property.
    /// </summary>
    [XmlRoot("Capabilities")]
    public class Capabilities : FilePathBase<Capabilities>{}

    [XmlRoot("Tickets")]
    public class Tickets : FilePathBase<Tickets> { }

    [XmlRoot("PropertyBag")]
    public class PropertyBag : FilePathBase<PropertyBag> { }

    [XmlRoot("OutputTickets")]
    public class OutputTickets : FilePathBase<OutputTickets> { }

    [XmlRoot("LayoutConfig")]
    public class LayoutConfig : FilePathBase<LayoutConfig> { }

    [XmlRoot("VesionInfomationConfig")]
    public class VesionInfomationConfig : FilePathBase<VesionInfomationConfig> { }

    [XmlRoot("LocalizeConfig")]
    public class LocalizeConfig : FilePathBase<LocalizeConfig> { }

    [XmlRoot("LocalizeQueuePropertyBagConfig")]
    public class LocalizeQueuePropertyBagConfig : FilePathBase<LocalizeQueuePropertyBagConfig> { }

    /// <summary>
    /// Keeps the four path fields of FilePathBase and adds eight string settings, all defaulting to
    /// empty.
    /// </summary>
    [XmlRoot("Log")]
    public class ConfigurationLog : FilePathBase<ConfigurationLog>{
        /// <summary>
        /// Encoding
        /// </summary>
        [XmlElement("Encoding")]
        private string _Encoding = "";

        /// <summary>
        /// Debug
        /// </summary>
        [XmlElement("Debug")]
        private string _Debug = "";

        /// <summary>
        /// File
        /// </summary>
        [XmlElement("File")]
        private string _File = "";

        /// <summary>
        /// Error
        /// </summary>
        [XmlElement("Error")]
        private string _Error = "";

        /// <summary>
        /// Warn
        /// </summary>
        [XmlElement("Warn")]
        private string _Warn = "";

        /// <summary>
        /// Trace
        /// </summary>
        [XmlElement("Trace")]
        private string _Trace = "";

        /// <summary>
        /// Info
        /// </summary>
        [XmlElement("Info")]
        private string _Info = "";

        /// <summary>
        /// Cover
        /// </summary>
        [XmlElement("Cover")]
        private string _Cover = "";

        /// <summary>
        /// Encoding
        /// </summary>
        public string Encoding
        {
            // Each log setting is raw text. For settings read as flags, Bool() below counts only a
            // case-insensitive "true" as on.
            get { return _Encoding; }
            set { _Encoding = value; }
        }

        /// <summary>
        /// Debug
        /// </summary>
        public string Debug
        {
            get { return _Debug; }
            set { _Debug = value; }
        }

        /// <summary>
        /// File
        /// </summary>
        public string File
        {
            get { return _File; }
            set { _File = value; }
        }

        /// <summary>
        /// Error
        /// </summary>
        public string Error
        {
            get { return _Error; }
            set { _Error = value; }
        }

        /// <summary>
        /// Warn
        /// </summary>
        public string Warn
        {
            get { return _Warn; }
            set { _Warn = value; }
        }

        /// <summary>
        /// Trace
        /// </summary>
        public string Trace
        {
            get { return _Trace; }
            set { _Trace = value; }
        }

        /// <summary>
        /// Info
        /// </summary>
        public string Info
        {
            get { return _Info; }
            set { _Info = value; }
        }

        /// <summary>
        /// Cover
        /// </summary>
        public string Cover
        {
            get { return _Cover; }
            set { _Cover = value; }
        }
    }

    /// <summary>
    /// 変数拡張クラス
    /// </summary>
    public static class ConfigurationLogExt{
        /// <summary>
        /// 文字からboolに変換
        /// </summary>
        /// <param name="str">変換する文字列</param>
        /// <returns>true：true, false：false</returns>
        public static bool Bool(this string str) {
            // Lower-cases the text and then compares it exactly. "True" and "TRUE" give true,
            // while " true", "1" or "yes" give false, and so does an empty string. A null string
            // throws NullReferenceException at ToLower rather than returning false.
            bool rtn = false;
            if ("true".Equals(str.ToLower())) {
                rtn = true;
            }
            return rtn;

        }
    }

    /// <summary>
    /// ESCログ設定
    /// </summary>
    [XmlRoot("EscSettings")]
    public class EscSettings {

        /// <summary>
        /// 送信間隔
        /// </summary>
        [XmlElement("Interval")]
        private string _Interval = "";

        /// <summary>
        /// 取得文字数
        /// </summary>
        [XmlElement("Count")]
        private string _Count = "";

        /// <summary>
        /// ESCログ設定 送信間隔
        /// </summary>
        public string Interval {
            // Kept as text. Turning it into a number, for example with the Int extension, is left
            // to the code that reads it.
            get {
                return _Interval;
            }
            set {
                _Interval = value;
            }
        }

        /// <summary>
        /// ESCログ設定 取得文字数
        /// </summary>
        public string Count {
            get {
                return _Count;
            }
            set {
                _Count = value;
            }
        }

        /// <summary>
        /// クローン生成
        /// </summary>
        /// <returns>クローンしたオブジェクト</returns>
        public EscSettings Clone() {
            // MemberwiseClone copies the two string references. Strings are immutable, so the
            // clone is independent of this instance, which Configuration.Copy relies on for its
            // EscSettings.
            return (EscSettings)this.MemberwiseClone();
        }

    }
}
