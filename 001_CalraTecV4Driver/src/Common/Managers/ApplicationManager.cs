using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.PrinterExtension.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using SchemaName = CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Constants.SchemaName;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// アプリケーションマネージャー
    /// </summary>
    /// <remarks>各アプリの情報を入れておくために使用する</remarks>
    internal class ApplicationManager : SingletonManagerBase<ApplicationManager>
    {
        /// <summary>
        /// バージョン表示フォーマット
        /// </summary>
        private static string VERSION_FORMAT = "Version : {0}.{1}.{2}.{3}";

        /// <summary>
        /// コピーライト表示フォーマット
        /// </summary>
        private static string COPYRIGHT_FORMAT = "Copyright(c) {0} Example Corporation. All rights reserved.";

        /// <summary>
        /// コピーライト年（初期値）
        /// </summary>
        /// <remarks>INIファイルの読み取りに失敗したときのみ利用する想定</remarks>
        private static string COPYRIGHT_YEAR = "2017";

        /// <summary>
        /// ドライバ名
        /// </summary>
        private string _DriverName = string.Empty;

        /// <summary>
        /// 実行ファイル名
        /// </summary>
        private string _AppUtilityName = string.Empty;

        /// <summary>
        /// バージョン
        /// </summary>
        private string _Version = string.Empty;

        /// <summary>
        /// コピーライト
        /// </summary>
        private string _Copyright = string.Empty;

        /// <summary>
        /// ログインユーザ名
        /// </summary>
        private string _LoginName = string.Empty;

        /// <summary>
        /// 用紙サイズの並び順
        /// </summary>
        private List<string> _MediaSizeOrder;

        /// <summary>
        /// カルチャ情報
        /// </summary>
        private CultureInfo _CultureInfo = CultureInfo.CurrentCulture;

        /// <summary>
        /// ローカライズサフィックス
        /// </summary>
        private string _SuffixLocalize = string.Empty;

        /// <summary>
        /// ローカライズサフィックスQueue
        /// </summary>
        private string _SuffixLocalizeQueue = string.Empty;

        /// <summary>
        /// F000.jsonから取ってきたフォントサイズ
        /// </summary>
        private static readonly int FONTSIZE = 20;

        /// <summary>
        /// F000.jsonから取ってきたウィンドウのフォントサイズ
        /// </summary>
        private int _FontSizeWindow = FONTSIZE;

        /// <summary>
        /// F000.jsonから取ってきたタブのフォントサイズ
        /// </summary>
        private int _FontSizeTab = FONTSIZE;

        /// <summary>
        /// F000.jsonから取ってきたダイアログのフォントサイズ
        /// </summary>
        private int _FontSizeDialog = FONTSIZE;

        /// <summary>
        /// PRINドライバのタイプ
        /// </summary>
        private DriverType _DriverType;

        /// <summary>
        /// ドライバ名
        /// </summary>
        public string DriverName
        {
            get { return _DriverName; }
        }

        /// <summary>
        /// 実行ファイル名
        /// </summary>
        public string AppUtilityName
        {
            get { return _AppUtilityName; }
        }

        /// <summary>
        /// バージョン
        /// </summary>
        public string Version
        {
            get { return _Version; }
        }

        /// <summary>
        /// コピーライト
        /// </summary>
        public string Copyright
        {
            get { return _Copyright; }
        }

        /// <summary>
        /// ログインユーザ名
        /// </summary>
        public string LoginName
        {
            get { return _LoginName; }
        }

        /// <summary>
        /// 用紙サイズの並び順
        /// </summary>
        public List<string> MediaSizeOrder
        {
            // Null until SetMediaSizeOrder receives non-blank text, and null again after blank
            // input or a failed split.
            get { return _MediaSizeOrder; }
        }

        /// <summary>
        /// カルチャ情報
        /// </summary>
        public CultureInfo CultureInfo
        {
            // Captured from CultureInfo.CurrentCulture when the instance is created; no method in
            // this class reassigns it. SetSuffixLocalize compares its Name against each language
            // entry.
            get { return _CultureInfo; }
        }

        /// <summary>
        /// ローカライズサフィックス
        /// </summary>
        public string SuffixLocalize
        {
            get { return _SuffixLocalize; }
        }

        /// <summary>
        /// ローカライズサフィックスQueue
        /// </summary>
        public string SuffixLocalizeQueue
        {
            get { return _SuffixLocalizeQueue; }
        }

        /// <summary>
        /// PRINドライバのタイプ
        /// </summary>
        public DriverType DriverType
        {
            get { return _DriverType; }
        }

        /// <summary>
        /// ウィンドウのフォントサイズ
        /// </summary>
        public int FontSizeWindow
        {
            get { return _FontSizeWindow; }
        }

        /// <summary>
        /// タブのフォントサイズ
        /// </summary>
        public int FontSizeTab
        {
            get { return _FontSizeTab; }
        }

        /// <summary>
        /// ダイアログのフォントサイズ
        /// </summary>
        public int FontSizeDialog
        {
            get { return _FontSizeDialog; }
        }

        /// <summary>
        /// 情報をセット
        /// </summary>
        public void Set()
        {
            // Any exception from the singletons or the formatting is swallowed. _Version and
            // _Copyright then keep their previous values, which are empty strings before the first
            // successful call.
            try
            {
                // バージョン/コピーライト
                Configuration configuration = SingletonModelBase<Configuration>.Instance;
                string copyrightYear = COPYRIGHT_YEAR;
                VersionInfomation driverVerInfo = SingletonModelBase<VersionInfomation>.Instance;
                
                _Version = string.Format(VERSION_FORMAT, driverVerInfo.Major, driverVerInfo.Minor, driverVerInfo.Build, configuration.Revision);

                copyrightYear = configuration.CopyrightYear;
                _Copyright = string.Format(COPYRIGHT_FORMAT, copyrightYear);
            }
            catch (Exception)
            {
                // none
            }
        }

        /// <summary>
        /// ドライバ情報をセットする
        /// </summary>
        /// <param name="driverName">ドライバ名</param>
        public void SetDriverInfo(string driverName)
        {
            // セット
            _DriverName = driverName;
        }

        /// <summary>
        /// ログイン名をセット
        /// </summary>
        public void SetLoginName()
        {
            // Environment.UserName gives the user name of the account the current thread runs
            // under; it is stored until SetLoginName is called again.
            _LoginName = Environment.UserName;
        }

        /// <summary>
        /// 用紙サイズの並び順をセットする
        /// </summary>
        /// <param name="mediaSizeOrderString">用紙サイズの並び順の文字列</param>
        public void SetMediaSizeOrder(string mediaSizeOrderString)
        {
            // Cleared first, so blank or whitespace input removes any order left by an earlier
            // call instead of keeping it.
            _MediaSizeOrder = null;

            if (!string.IsNullOrWhiteSpace(mediaSizeOrderString))
            {
                try
                {
                    _MediaSizeOrder = new List<string>();

                    // Pieces are kept in their original order and are not trimmed. An empty piece
                    // between two adjacent separators stays in the list as an empty string.
                    string[] array = mediaSizeOrderString.Split(StringExt.SPLIT_CHAR_COMMA);

                    foreach (var value in array)
                    {
                        _MediaSizeOrder.Add(value);
                    }
                }
                catch (Exception ex)
                {
                    // A failure discards the partly built list, so readers see either a complete
                    // order or null.
                    LogManager.Log(ex);
                    _MediaSizeOrder = null;
                }
            }
        }

        /// <summary>
        /// ローカライズサフィックスをセットする
        /// </summary>
        /// <returns>成功／不成功</returns>
        public bool SetSuffixLocalize()
        {
            bool ret = false;

            // ローカライズ情報
            List<Language> languages = SingletonModelBase<ConfigulationLocalize>.Instance.Languages;

            // A null language list, or a language with a null CultureInfoName, makes the loop
            // throw; the exception is logged and false is returned.
            try
            {
                // ローカライズサフィックスを取得
                foreach (var lang in languages)
                {
                    // Only an exact, case-sensitive match of CultureInfoName against the culture
                    // name counts, and the first matching language wins. If none matches, the
                    // method returns false and _SuffixLocalize keeps its earlier value.
                    if (lang.CultureInfoName.Equals(_CultureInfo.Name))
                    {
                        // ローカライズで十分
                        _SuffixLocalize = lang.Suffix;
                        ret = true;
                        break;
                    }
                } // (var lang in languages)
            }
            catch (Exception ex)
            {
                // log
                LogManager.Log(ex);
            }

            return ret;
        }

        /// <summary>
        /// ジョブ言語からローカライズサフィックスをセットする
        /// </summary>
        /// <param name="jobLocale">ジョブ言語</param>
        /// <returns>成功／不成功</returns>
        public bool SetSuffixLocalizeQueue(string jobLocale)
        {
            bool ret = false;

            // A blank job locale falls back to the ENGLISH_UNITED_STATES schema string, so the
            // comparison below always has a value to use.
            if (string.IsNullOrWhiteSpace(jobLocale))
            {
                jobLocale = SchemaName.JobLocaleSN.ENGLISH_UNITED_STATES.GetString();
            }

            // ローカライズ情報
            List<Language> languages = SingletonModelBase<LocalizeQueuePropertyBag>.Instance.Languages;

            try
            {
                // ローカライズサフィックスを取得
                foreach (var lang in languages)
                {
                    string imageLanguageNameSchema = lang.JobLocale;
                    // The first entry whose JobLocale equals the job locale exactly supplies the
                    // suffix; later entries with the same locale are ignored.
                    if (jobLocale.Equals(imageLanguageNameSchema))
                    {
                        // ローカライズで十分
                        _SuffixLocalizeQueue = lang.Suffix;
                        break;
                    }
                }

                // ローカライズサフィックスの設定が成功
                ret = true;
            }
            catch (Exception ex)
            {
                // log
                LogManager.Log(ex);
            }

            // True is returned whenever the loop completes, even with no match. In that case
            // _SuffixLocalizeQueue keeps its previous value, which is empty before any match.
            return ret;
        }

        /// <summary>
        /// PRINドライバのタイプを設定する
        /// </summary>
        /// <param name="applicationPrefix">ホストアプリケーションのPrefix</param>
        /// <returns>成功／不成功</returns>
        public bool SetDriverType(string applicationPrefix)
        {
            bool ret = false;

            // A blank prefix leaves _DriverType untouched and returns false. Otherwise the
            // converted value is stored before it is checked, so a conversion result of INIT
            // replaces any earlier type and the method returns false.
            if (!string.IsNullOrWhiteSpace(applicationPrefix))
            {
                // hostAppPrefixの値が不定または変化で有効なEnumを取得
                _DriverType = DriverTypeExt.GetEnum(applicationPrefix);

                // DriverTypeが設定できた
                if (_DriverType != DriverType.INIT)
                {
                    // Only a value other than INIT is logged, at INFO level, and reported as
                    // success.
                    LogManager.Log("DriverType", DriverTypeExt.GetString(_DriverType), LogEnum.INFO, 1);

                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// DriverTypeの設定がされているか
        /// </summary>
        /// <returns>設定済み／未設定</returns>
        public bool IsSetDriverType()
        {
            bool ret = false;

            // INIT and PRIN both count as not set, so a driver type of PRIN makes this return
            // false even after SetDriverType returned true; any other value counts as set.
            switch (_DriverType)
            {
                case DriverType.INIT:
                case DriverType.PRIN:
                    break;
                default:
                    ret = true;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// F000.jsonからウィンドウ、タブ、ダイアログのフォントサイズを設定する
        /// </summary>
        /// <returns>設定成功／失敗</returns>
        public bool SetFontSize()
        {
            // Each size is looked up independently, and GetFontSize falls back to FONTSIZE, so
            // this method always returns true.
            _FontSizeWindow = GetFontSize(ResourcesEnum.FONTSIZE_WINDOW_DESKTOP);
            _FontSizeTab = GetFontSize(ResourcesEnum.FONTSIZE_TAB_DESKTOP);
            _FontSizeDialog = GetFontSize(ResourcesEnum.FONTSIZE_DIALOG_DESKTOP);

            return true;
        }

        /// <summary>
        /// F000.jsonからフォントサイズの値を取る
        /// </summary>
        /// <param name="resourcesEnum">ウィンドウ、タブ、ダイアログのフォントサイズのEnum</param>
        /// <returns>フォントサイズ</returns>
        private int GetFontSize(ResourcesEnum resourcesEnum)
        {
            int fontSize = 0;
            string recvString = ResourcesManager.Instance.GetString(resourcesEnum);

            // Missing text gives FONTSIZE (20). Otherwise the text is converted with FONTSIZE
            // passed as the Int fallback argument, and any result below 1 is replaced by 20. So
            // "0" or "-5" give 20, while text converting to 14 gives 14.
            if (string.IsNullOrEmpty(recvString))
            {
                fontSize = FONTSIZE;
            }
            else
            {
                fontSize = recvString.Int(FONTSIZE);
                if(fontSize < 1)
                {
                    fontSize = FONTSIZE;
                }
            }

            return fontSize;
        }
    }
}
