/*
 * Holds the print ticket, capabilities and property-bag nodes, plus two maximum values read from
 * ini files, and drives the static UserControlModelsConverter that builds, rebuilds and rearranges
 * the user-control models. Callers fill the write-only properties first. Convert then checks that
 * the ticket, capabilities, queue bag and both maxima are present, pushes the maxima into the
 * converter as integers and runs the conversion. ReconvertByTickets, RearrangeUserControlModels
 * and the Create methods forward later steps to the same converter. The static helpers check
 * whether models are usable and collapse models that cannot be shown.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// XMLのソースデータを一元管理する役割を持つマネージャークラスです。
    /// </summary>
    internal class UserControlModelsManager : PrinterExtensionManagerBase<UserControlModelsManager>
    {
        #region フィールド定義
        /// <summary>
        /// These values are filled only through the write-only setters below and read by Convert
        /// and ReconvertByTickets. Nothing resets them, so each value stays until it is set again.
        /// </summary>
        private Models.PrinterExtensionNode.PrintTicketsNode _PrintTicketsNode;
        private Models.PrinterExtensionNode.PrintCapabilitiesNode _PrintCapabilitiesNode;
        private Models.PrinterExtensionNode.PropertyBagNode _DriverPropertyBagNode;
        private Models.PrinterExtensionNode.PropertyBagNode _QueuePropertyBagNode;
        private Models.PrinterExtensionNode.PropertyBagNode _UserPropertyBagNode;
        /// <summary>
        /// Both maxima are kept as strings and converted to integers only inside Convert, after the
        /// empty check.
        /// </summary>
        private string _TextBoxMaxValue;
        private string _TextBoxMaxValueWatermark;
        #endregion

        #region プロパティ
        #region 内部データノード
        public UserControlModelsManager() { }

        /// <summary>
        /// スキーマ定義のPrintTicketのノードデータを設定します。
        /// </summary>
        public Models.PrinterExtensionNode.PrintTicketsNode PrintTicketsNode
        {
            set { _PrintTicketsNode = value; }
        }

        /// <summary>
        /// ケイパビリティのノードデータを設定します。
        /// </summary>
        public Models.PrinterExtensionNode.PrintCapabilitiesNode PrintCapabilitiesNode
        {
            set { _PrintCapabilitiesNode = value; }
        }

        /// <summary>
        /// DriverPropertyBagのノードデータを設定します。
        /// Context情報が格納されたXMLドキュメントを返す
        /// 印刷中に渡されるDriverScopedPropertyのデータで値として真のものを利用する
        /// </summary>
        public Models.PrinterExtensionNode.PropertyBagNode DriverPropertyBagNode
        {
            set { _DriverPropertyBagNode = value; }
        }

        /// <summary>
        /// PrintQueuePropertyBagのノードデータを設定します。
        /// プリントキューのコンテキスト情報が格納されたXMLドキュメントを返す
        /// 印刷中に渡されるPrintQueueScopedPropertyのデータで値として真のものを利用する
        /// </summary>
        public Models.PrinterExtensionNode.PropertyBagNode QueuePropertyBagNode
        {
            set { _QueuePropertyBagNode = value; }
        }

        /// <summary>
        /// UserPropertyBagのノードデータを設定します。
        /// ユーザーコンテキスト情報が格納されたXMLドキュメントを返す
        /// 印刷中に利用される情報は無いとのことなので利用しない
        /// </summary>
        public Models.PrinterExtensionNode.PropertyBagNode UserPropertyBagNode
        {
            set { _UserPropertyBagNode = value; }
        }

        /// <summary>
        /// マージン指定のiniから読み取った最大値。
        /// </summary>
        public string TextBoxMaxValue
        {
            set { _TextBoxMaxValue = value; }
        }

        /// <summary>
        /// ウォーターマーク用のiniから読み取った最大値。
        /// </summary>
        public string TextBoxMaxValueWatermark
        {
            set { _TextBoxMaxValueWatermark = value; }
        }
        #endregion
        #endregion

        #region メソッド
        #region 内部メソッド
        #region  全体に対する機能メソッド

        /// <summary>
        /// 作成済みのユーザーコントロールのModelの使用可能不可能を管理するメソッド
        /// 作成済みのユーザーコントロールのModelの中でいづれかが使用不可のモデルがある場合、
        /// falseをそれ以外は使用可のためtrueとする。
        /// </summary>
        /// <param name="models">使用可能かチェックしたいユーザーコントロールモデル配列</param>
        /// <returns>使用できないモデルがないか判定する</returns>
        public static bool IsAllUsable(params UserControlModelBase[] models)
        {
            //ユーザーコントロールのチェック

            bool isUsable = true;
            // Stops at the first unusable model and logs MSG070 once. An empty array leaves the
            // result true, and a null element throws NullReferenceException.
            foreach (var model in models)
            {
                if (model.IsUsable() == false)
                {
                    isUsable = false;
                    LogManager.Log(LogMessage.MSG070);
                    break;
                }
            }
            return isUsable;
        }

        /// <summary>
        /// 表示されているユーザーコントロールのModelの使用可能不可能を管理するメソッド
        /// 作成済みのユーザーコントロールのModelの中でいづれかが使用不可のモデルがある場合は、
        /// falseと親ノードも非表示にする。
        /// </summary>
        /// <param name="parentModel">親ノードのユーザーコントロールモデル</param>
        /// <param name="models">使用可能かチェックしたいユーザーコントロールモデル配列</param>
        /// <returns>親ノードが使用できないか、使用できないモデルがないかを判定する</returns>
        public static bool IsAllUsableParent(UserControlModelBase parentModel, params UserControlModelBase[] models)
        {
            bool isUsable = true;

            // The parent is wrapped into a one-element array, so an unusable parent logs MSG070
            // from IsAllUsable before MSG072 is logged here.
            if (IsAllUsable(parentModel) == false)
            {
                LogManager.Log(LogMessage.MSG072);
                // When the parent is unusable, the parent and every child are collapsed without
                // checking the children.
                HideModels(parentModel);
                HideModels(models);
                isUsable = false;
            }
            else
            {
                // With a usable parent the children are only checked. An unusable child makes the
                // result false, but nothing is hidden.
                isUsable = IsAllUsable(models);
            }

            return isUsable;
        }

        /// <summary>
        /// ユーザーコントロールを非表示にするメソッド
        /// </summary>
        /// <param name="models">非表示にしたいユーザーコントロールモデル配列</param>
        public static void HideModels(params UserControlModelBase[] models)
        {
            foreach (var model in models)
            {
                // Sets Collapsed whatever the model's current visibility or usability.
                model.Visibility = VisibilityEnum.Collapsed;
            }
        }
        #endregion
        #region モデル変換メソッド

        /// <summary>
        /// コンバータークラスの初期設定を行うメソッドです。
        /// </summary>
        /// <returns>成功時：true 失敗時：false</returns>
        public bool Convert()
        {

            // The START and END entries share MSG025, and the END entry records the boolean
            // result.
            LogManager.Log_START(LogMessage.MSG025);
            bool result = false;

            // Checks run in this order and stop at the first missing value, which is logged under
            // MSG021 together with its name. For example, a null capabilities node with a valid
            // ticket logs PrintCapabilities and returns false without touching the converter.
            if (object.Equals(_PrintTicketsNode, null))
            {
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("PrintTickets", "Null", LogEnum.WARN, 1);
            }
            else if (object.Equals(_PrintCapabilitiesNode, null))
            {
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("PrintCapabilities", "Null", LogEnum.WARN, 1);
            }
            else if (object.Equals(_QueuePropertyBagNode, null))
            {
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("QueuePropertyBagNode", "Null", LogEnum.WARN, 1);
            }
            else if (string.IsNullOrWhiteSpace(_TextBoxMaxValue))
            {
                // Whitespace-only strings count as missing, the same as null.
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("TextBoxMaxValue", "Null", LogEnum.WARN, 1);
            }
            else if (string.IsNullOrWhiteSpace(_TextBoxMaxValueWatermark))
            {
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("TextBoxMaxValueWatermark", "Null", LogEnum.WARN, 1);
            }
            else
            {
                // The maxima are written to the converter's static properties before Convert is
                // called, so the conversion sees them. ToInteger's result goes straight into the
                // converter.
                UserControlModelsConverter.TextBoxMaxValue = _TextBoxMaxValue.ToInteger();
                UserControlModelsConverter.TextBoxMaxValueWatermark = _TextBoxMaxValueWatermark.ToInteger();
                // The arguments are passed in the order capabilities, ticket, queue bag. Convert
                // returns void here, so result becomes true once all inputs are present and the
                // call returns without throwing.
                UserControlModelsConverter.Convert(_PrintCapabilitiesNode, _PrintTicketsNode, _QueuePropertyBagNode);
                result = true;
            }
            LogManager.Log_END(LogMessage.MSG025, result.ToString());
            return result;
        }

        /// <summary>
        /// モデル変換を行うメソッドです。
        /// </summary>
        /// <param name="favoriteSN"></param>
        /// <returns></returns>
        public bool ReconvertByTickets(Constants.SchemaName.FavoriteSN favoriteSN)
        {
            LogManager.Log_START(LogMessage.MSG025);
            bool result = false;

            // Only the ticket node is required here; the capabilities node, queue bag and maxima
            // are not checked again.
            if (object.Equals(_PrintTicketsNode, null))
            {
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("PrintTicketsNode", "Null", LogEnum.WARN, 1);
            }
            else
            {
                // Passes the stored ticket node and the chosen favorite to the converter. As in
                // Convert, true means the call was made and returned.
                UserControlModelsConverter.Reconvert(_PrintTicketsNode, favoriteSN);
                result = true;
            }
            LogManager.Log_END(LogMessage.MSG025, result.ToString());
            return result;
        }

        /// <summary>
        /// ユーザーコントロールモデルを再振分けします。
        /// </summary>
        public void RearrangeUserControlModels()
        {
            LogManager.Log_START(LogMessage.MSG053);
            // Wrapped in MSG053 start and end log entries. The method returns nothing, so callers
            // cannot learn the outcome from it.
            UserControlModelsConverter.RearrangeModels();
            LogManager.Log_END(LogMessage.MSG053);
        }

        /// <summary>
        /// お気に入りの作成を行います。
        /// お気に入りユーザーコントロールモデルを作成し、
        /// ユーザーコントロールモデルコレクションへ追加する。
        /// </summary>
        public bool CreateFavoritesModels()
        {
            bool result = false;
            LogManager.Log_TARGET("Favorite");
            // The result is true exactly when CreateFavorite returns true.
            if (UserControlModelsConverter.CreateFavorite())
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// ウォーターマークの作成を行います。
        /// ウォーターマークユーザーコントロールモデルを作成し、
        /// ユーザーコントロールモデルコレクションへ追加する。
        /// </summary>
        public bool CreateWatermarkModels()
        {
            bool result = false;
            LogManager.Log_TARGET("WatermarkFavorite");
            // The add-setting-name model is created only after the watermark favorite succeeds,
            // and its target log entry is written only then. A true result needs both steps to
            // succeed.
            if (UserControlModelsConverter.CreateWatermarkFavorite())
            {
                LogManager.Log_TARGET("WatermarkAddSettingName");
                if (UserControlModelsConverter.CreateWatermarkAddSettingName())
                {
                    result = true;
                }
            }
            return result;
        }
        #endregion

        #endregion
        #endregion
    }
}
