/*
 * Generic singleton base for favorites managers, where T is the concrete subclass. Each public
 * method wraps a protected virtual hook whose name is the same with a leading underscore, writes
 * start and end log entries with its result, and in most cases logs and swallows exceptions so the
 * caller just sees false. The base hooks are neutral: most report true, the dialog hooks return an
 * empty title and message, and _IsExist returns an empty key, so IsExist stays false until a
 * subclass overrides it. The dialog methods take their text from a hook, show it through
 * DialogManager, and turn the answer into a bool or MessageBoxResultEnum.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CalraTec.V4Driver.Common.Managers.Base
{
    /// <summary>
    /// ユーザーお気に入りマネージャー管理用クラス
    /// </summary>
    internal class FavoriteManagerBase<T> : SingletonManagerBase<T> where T : FavoriteManagerBase<T>, new()
    {
        /// <summary>
        /// 最大件数
        /// </summary>
        private int _MaxCount;

        #region Publicメソッド

        /// <summary>
        /// リーダー存在チェック
        /// </summary>
        /// <returns></returns>
        public virtual bool IsExist(ref int count)
        {
            LogManager.Log_START(LogMessage.MSG138);

            // IsExist returns true only when the stored favorites count parses to at least 1.
            bool rt = false;
            try
            {
                //初期化
                var val = SingletonManagerBase<PropertyBagManagerUser>.Instance;
                var value = string.Empty;

                // The hook supplies the property-bag key to look up. A blank key ends the check at
                // once, with count left untouched.
                string ans = _IsExist();

                if (string.IsNullOrWhiteSpace(ans)) return rt;

                // A missing key counts as "0", so count becomes 0 and false is returned. For
                // example, a stored "3" gives count 3 and true.
                if (!val.GetString(ans, out value)) value = "0";

                count = value.ToInteger();
                // count is already written before this test, so callers get the parsed number even
                // when false comes back.
                if (count < 1) return rt;

                //戻す
                rt = true;
            }
            catch (Exception e)
            {
                //LogManager.S-------------------------------------------------------------------------------------系出力
                LogManager.Log(e);
                //E-------------------------------------------------------------------------------------------------系出力
            }

            // The end entry records the result as its string form, "True" or "False".
            LogManager.Log_END(LogMessage.MSG138, rt.ToString());

            return rt;
        }

        /// <summary>
        /// 保存チェック
        /// </summary>
        /// <returns></returns>
        public virtual bool IsSaved()
        {
            LogManager.Log_START(LogMessage.MSG138);

            bool rt = false;
            try
            {
                // The base hook reports true, so a subclass without its own check is treated as
                // saved.
                rt = _IsSaved();
            }
            catch (Exception e)
            {
                //LogManager.S-------------------------------------------------------------------------------------系出力
                LogManager.Log(e);
                //E-------------------------------------------------------------------------------------------------系出力
            }

            LogManager.Log_END(LogMessage.MSG138, rt.ToString());

            return rt;
        }

        /// <summary>
        /// 登録が可能かどうかのチェック
        /// </summary>
        /// <returns></returns>
        public virtual bool IsAddEnable(ref int count)
        {
            LogManager.Log_START(LogMessage.MSG140);

            bool rt = false;

            // Unlike most wrappers here, there is no try/catch, so an exception from an override
            // reaches the caller and the end log entry is skipped.
            rt = _IsAddEnable(ref count);

            LogManager.Log_END(LogMessage.MSG140, rt.ToString());

            return rt;
        }

        /// <summary>
        /// 登録可能かどうかのチェック（インデックスは、false:-1,true:Indexまたは末尾値）重複する当該値のIndexが帰る
        /// </summary>
        /// <returns></returns>
        public virtual bool IsAddEnable(string title, out int index)
        {
            LogManager.Log_START(LogMessage.MSG140);

            bool rt = true;

            // This overload also has no try/catch. Per its summary, index is -1 when false and
            // otherwise the duplicate's position or the end position; the base hook returns true
            // with index 0.
            rt = _IsAddEnable(title, out index);

            LogManager.Log_END(LogMessage.MSG140, rt.ToString());

            return rt;
        }

        /// <summary>
        /// 該当する当該値を検索
        /// </summary>
        /// <param name="index">なし，読み込み項目：0</param>
        /// <returns></returns>
        public virtual bool Search(object valueObject, out int index)
        {
            LogManager.Log_START(LogMessage.MSG138);

            bool flag = false;
            // index is set to 0 before the hook runs, so it has a defined value even when the hook
            // throws and false is returned.
            index = 0;

            try
            {
                flag = _Search(valueObject, ref index);
            }
            catch (Exception e)
            {
                //LogManager.S-------------------------------------------------------------------------------------系出力
                LogManager.Log(e);
                //E-------------------------------------------------------------------------------------------------系出力
            }

            LogManager.Log_END(LogMessage.MSG138, flag.ToString());

            return flag;
        }

        /// <summary>
        /// 設定されている値との比較
        /// </summary>
        /// <returns></returns>
        public virtual bool Compare()
        {
            LogManager.Log_START(LogMessage.MSG136);

            bool rt = false;
            try
            {
                // The base hook reports true.
                rt = _Compare();
            }
            catch (Exception e)
            {
                //LogManager.S-------------------------------------------------------------------------------------系出力
                LogManager.Log(e);
                //E-------------------------------------------------------------------------------------------------系出力
            }

            LogManager.Log_END(LogMessage.MSG136, rt.ToString());

            return rt;
        }

        /// <summary>
        /// お気に入り登録
        /// </summary>
        /// <param name="title">タイトル</param>
        /// <param name="value">保存する当該値</param>
        /// <returns></returns>
        public virtual bool Add(ref int count, string title = "", object value = null)
        {
            LogManager.Log_START(LogMessage.MSG133);

            bool rt = false;
            try
            {
                // count is passed by reference, so the hook can change the caller's value.
                rt = _Add(ref count, title, value);
            }
            catch (Exception e)
            {
                //LogManager.S-------------------------------------------------------------------------------------系出力
                LogManager.Log(e);
                // A failed add writes a second log entry, MSG142 with 1, in addition to the
                // exception itself.
                LogManager.Log(LogMessage.MSG142, 1);
                //E-------------------------------------------------------------------------------------------------系出力
            }

            LogManager.Log_END(LogMessage.MSG133, rt.ToString());

            return rt;
        }

        /// <summary>
        /// 削除（値クリア）
        /// </summary>
        /// <param name="index">クリアする項目：1～5（全クリア時は０、該当indexのみクリアの場合は、該当index、）</param>
        /// <returns></returns>
        public virtual bool Delete(int index)
        {
            LogManager.Log_START(LogMessage.MSG134);

            bool rt = false;
            try
            {
                // Per the summary, 0 clears every entry and 1 to 5 clears one entry. The range is
                // not checked here; it is left to the hook.
                rt = _Delete(index);
            }
            catch (Exception e)
            {
                //LogManager.S-------------------------------------------------------------------------------------系出力
                LogManager.Log(e);
                //E-------------------------------------------------------------------------------------------------系出力
            }

            LogManager.Log_END(LogMessage.MSG134, rt.ToString());

            return rt;
        }

        /// <summary>
        /// お気に入り修正
        /// </summary>
        /// <param name="index">修正項目：1～5</param>
        /// <returns></returns>
        public virtual bool Update(int index)
        {
            LogManager.Log_START(LogMessage.MSG137);

            bool rt = false;
            try
            {
                // index goes to the hook with no range check; the summary gives 1 to 5.
                rt = _Update(index);
            }
            catch (Exception e)
            {
                //LogManager.S-------------------------------------------------------------------------------------系出力
                LogManager.Log(e);
                //E-------------------------------------------------------------------------------------------------系出力
            }

            LogManager.Log_END(LogMessage.MSG137, rt.ToString());

            return rt;
        }

        /// <summary>
        /// お気に入り情報読込（１～５、全部は０）各コントローラーに設定する
        /// </summary>
        /// <param name="count">読み込み項目：1～5 まで、が入ってくる</param>
        /// <returns></returns>
        public virtual bool Read(int count)
        {
            LogManager.Log_START(LogMessage.MSG135);

            bool rt = false;
            try
            {
                // Per the summary, count selects the entry to read (1 to 5, or 0 for all) and is
                // passed on unchecked.
                rt = _Read(count);
            }
            catch (Exception e)
            {
                //LogManager.S-------------------------------------------------------------------------------------系出力
                LogManager.Log(e);
                //E-------------------------------------------------------------------------------------------------系出力
            }

            LogManager.Log_END(LogMessage.MSG135, rt.ToString());

            return rt;
        }

        /// <summary>
        /// お気に入りのデータを復元
        /// 復元のロジック　主に入力)
        /// １．入力値を取得して、設定する
        /// 主に出力）
        /// ２．出力値を取得して、設定する。　出力値がない場合は、Defaultにする
        /// ３．ドライバのパラメータを設定する場合が発生する。
        /// </summary>
        /// <param name="index">クリアする項目：1～5（全クリア時は０、該当indexのみクリアの場合は、該当index、）</param>
        /// <returns></returns>
        public virtual bool Restore(int index)
        {
            LogManager.Log_START(LogMessage.MSG139);

            bool rt = false;
            try
            {
                // Restoring is left entirely to the hook; this wrapper only logs and turns
                // exceptions into false.
                rt = _Restore(index);
            }
            catch (Exception e)
            {
                //LogManager.S-------------------------------------------------------------------------------------系出力
                LogManager.Log(e);
                //E-------------------------------------------------------------------------------------------------系出力
            }

            LogManager.Log_END(LogMessage.MSG139, rt.ToString());

            return rt;
        }

        /// <summary>
        ///名前登録タイトルのゲッター
        /// </summary>
        /// <param name="title">名前登録タイトル</param>
        /// <returns></returns>
        public virtual bool GetTitle(ref string title)
        {
            // This getter writes no start or end log entries.
            bool rt = false;

            try
            {

                // Returns true only when the hook succeeds and the title it produced is non-blank.
                // The hook may already have changed title when false comes back.
                if (!_GetTitle(ref title)) return rt;

                if (string.IsNullOrWhiteSpace(title)) return rt;

                rt = true;

            }
            catch (Exception e)
            {
                //LogManager.S-------------------------------------------------------------------------------------系出力
                LogManager.Log(e);
                //E-------------------------------------------------------------------------------------------------系出力
            }

            return rt;
        }

        /// <summary>
        /// SelectedItemSourceのゲッター
        /// </summary>
        /// <param name="itemSource">項目</param>
        /// <returns></returns>
        public virtual bool GetSelectedItemSource(out ItemSource itemSource)
        {
            bool rt = false;
            itemSource = null;

            ShComboBoxModel shComboBoxModel = null;

            // The hook picks the combo box, and its result is not checked here; the usability test
            // below decides. This method has no try/catch, so exceptions from the hook or Clone
            // propagate.
            _GetSelectedItemSource(ref shComboBoxModel);

            if (UserControlModelsManager.IsAllUsable(shComboBoxModel))
            {
                // The caller receives the result of Clone() on the selected item.
                itemSource = shComboBoxModel.SelectedItemSource.Clone();
                rt = true;
            }

            return rt;
        }

        /// <summary>
        /// 項目をItemSourceに変換する。失敗時はnull
        /// </summary>
        /// <returns></returns>
        public virtual List<ItemSource> ConvertItemSources()
        {
            List<ItemSource> rt = null;

            try
            {
                // The hook fills a fresh empty list. null signals failure (the hook returned false
                // or threw), so an empty list means success with no items.
                rt = new List<ItemSource>();

                if (!_ConvertItemSources(ref rt))
                {
                    rt = null;
                }
            }
            catch (Exception e)
            {
                //LogManager.S-------------------------------------------------------------------------------------系出力
                LogManager.Log(e);
                //E-------------------------------------------------------------------------------------------------系出力
                rt = null;
            }

            return rt;
        }

        /// <summary>
        /// お気に入り登録 Max数チェックNG時の
        /// </summary>
        public virtual void ShowMessageMaxCount()
        {
            string messageBoxTitle = string.Empty;
            string messageBoxMessage = string.Empty;

            // Title and message come from the hook; the base hook leaves both empty.
            _ShowMessageMaxCount(out messageBoxTitle, out messageBoxMessage);

            DialogManager.ShowMessageDialog1(messageBoxTitle, messageBoxMessage);

        }
        /// <summary>
        /// 登録重複時のダイアログ表示
        /// </summary>
        /// <returns></returns>
        public async virtual Task<bool> ShowMessageOverlap()
        {

            string messageBoxTitle = string.Empty;
            string messageBoxMessage = string.Empty;

            _ShowMessageOverlap(out messageBoxTitle, out messageBoxMessage);

            // Shown as an OK/Cancel dialog with the information icon, and the awaited bool is
            // returned as is.
            return await DialogManager.ShowMessageDialog2(messageBoxTitle, messageBoxMessage, MessageBoxType.OK_CANCEL, MessageBoxIcon.INFORMATION);
        }

        /// <summary>
        /// お気に入り削除時エラー(警告を返す）
        /// </summary>
        /// <returns></returns>
        public async virtual Task<bool> ShowMessageDelete()
        {

            string messageBoxTitle = string.Empty;
            string messageBoxMessage = string.Empty;

            _ShowMessageDelete(out messageBoxTitle, out messageBoxMessage);

            // Shown as a Yes/No dialog with no icon, and its bool is returned as is.
            return await DialogManager.ShowMessageDialog2(messageBoxTitle, messageBoxMessage, MessageBoxType.YES_NO, MessageBoxIcon.NONE);
        }

        /// <summary>
        /// 未保存ダイアゴ
        /// </summary>
        /// <returns></returns>
        public async virtual Task<MessageBoxResultEnum> ShowMessageUnsaved(MessageBoxType messageBoxType, string title = "")
        {
            MessageBoxResultEnum messageBoxResult = MessageBoxResultEnum.INIT;

            var messageBoxTitle = string.Empty;
            var messageBoxMessage = string.Empty;

            // The hook also receives the dialog type and the optional title.
            _ShowMessageUnsaved(out messageBoxTitle, out messageBoxMessage, messageBoxType, title);

            switch (messageBoxType)
            {
                case MessageBoxType.OK:
                    // ShowMessageDialog1 gives no answer back here, so the result is set to OK.
                    DialogManager.ShowMessageDialog1(messageBoxTitle, messageBoxMessage);
                    messageBoxResult = MessageBoxResultEnum.OK;
                    break;
                case MessageBoxType.OK_CANCEL:
                    // true maps to OK and false to CANCEL.
                    if (await DialogManager.ShowMessageDialog2(messageBoxTitle, messageBoxMessage, messageBoxType, MessageBoxIcon.INFORMATION))
                    {
                        messageBoxResult = MessageBoxResultEnum.OK;
                    }
                    else
                    {
                        messageBoxResult = MessageBoxResultEnum.CANCEL;
                    }
                    break;
                case MessageBoxType.YES_NO:
                    // Same two-button call with Yes/No buttons: true maps to YES and false to NO.
                    if (await DialogManager.ShowMessageDialog2(messageBoxTitle, messageBoxMessage, messageBoxType, MessageBoxIcon.INFORMATION))
                    {
                        messageBoxResult = MessageBoxResultEnum.YES;
                    }
                    else
                    {
                        messageBoxResult = MessageBoxResultEnum.NO;
                    }
                    break;
                case MessageBoxType.YES_NO_CANCEL:
                    // The three-button case returns the dialog's own MessageBoxResultEnum and is
                    // shown with no icon.
                    messageBoxResult = await DialogManager.ShowMessageDialog3(messageBoxTitle, messageBoxMessage, MessageBoxIcon.NONE);
                    break;
                // Any other type shows nothing, and INIT is returned.
                default:
                    break;
            }

            return messageBoxResult;
        }

        #endregion

        #region protectedメソッド

        /// <summary>
        /// リーダー存在チェック
        /// </summary>
        /// <returns></returns>
        protected virtual string _IsExist()
        {
            // The empty key makes IsExist return false without reading the property bag.
            return string.Empty;
        }

        /// <summary>
        /// 保存チェック
        /// </summary>
        /// <returns></returns>
        protected virtual bool _IsSaved()
        {
            return true;
        }

        /// <summary>
        /// 登録が可能かどうかのチェック
        /// </summary>
        /// <returns></returns>
        protected virtual bool _IsAddEnable(ref int count)
        {
            return true;
        }

        /// <summary>
        /// 登録可能かどうかのチェック（インデックスは、false:-1,true:Indexまたは末尾値）
        /// </summary>
        /// <returns></returns>
        protected virtual bool _IsAddEnable(string title, out int index)
        {
            bool rt = true;
            // By default, any title is accepted at index 0.
            index = 0;

            return rt;
        }

        /// <summary>
        /// 該当する当該値を検索
        /// </summary>
        /// <param name="index">なし，読み込み項目：0</param>
        /// <returns></returns>
        protected virtual bool _Search(object valueObject, ref int index)
        {
            // By default, a match is reported and index keeps the 0 that Search set.
            return true;
        }

        /// <summary>
        /// 設定されている値との比較
        /// </summary>
        /// <returns></returns>
        protected virtual bool _Compare()
        {
            return true;
        }

        /// <summary>
        /// お気に入り登録
        /// </summary>
        /// <param name="title">タイトル</param>
        /// <param name="valueObjct">保存する当該値</param>
        /// <returns></returns>
        protected virtual bool _Add(ref int count, string title = "", object valueObjct = null)
        {
            return true;
        }

        /// <summary>
        /// 削除（値クリア）
        /// </summary>
        /// <param name="index">クリアする項目：1～5（全クリア時は０、該当indexのみクリアの場合は、該当index、）</param>
        /// <returns></returns>
        protected virtual bool _Delete(int index)
        {
            return true;
        }

        /// <summary>
        /// お気に入り修正
        /// </summary>
        /// <param name="index">修正項目：1～5</param>
        /// <returns></returns>
        protected virtual bool _Update(int index)
        {
            return true;
        }

        /// <summary>
        /// お気に入り情報読込（１～５、全部は０）
        /// </summary>
        /// <param name="count">読み込み項目：1～5 まで、が入ってくる</param>
        /// <returns></returns>
        protected virtual bool _Read(int count)
        {
            return true;
        }

        /// <summary>
        /// お気に入りのデータを復元
        /// 復元のロジック　主に入力)
        /// １．入力値を取得して、設定する
        /// 主に出力）
        /// ２．出力値を取得して、設定する。　出力値がない場合は、Defaultにする
        /// ３．ドライバのパラメータを設定する場合が発生する。
        /// </summary>
        /// <param name="index">クリアする項目：1～5（全クリア時は０、該当indexのみクリアの場合は、該当index、）</param>
        /// <returns></returns>
        protected virtual bool _Restore(int index)
        {
            return true;
        }

        /// <summary>
        ///名前登録タイトル（タイトルは１個）のゲッター
        /// </summary>
        /// <param name="title">名前登録タイトル</param>
        /// <returns></returns>
        protected virtual bool _GetTitle(ref string title)
        {
            return true;
        }

        /// <summary>
        /// SelectedItemSourceのゲッター
        /// </summary>
        /// <param name="shComboBoxModel">該当のShComboBox</param>
        /// <returns></returns>
        protected virtual void _GetSelectedItemSource(ref ShComboBoxModel shComboBoxModel)
        {

        }

        /// <summary>
        /// 項目をItemSourceに変換する。失敗時は設定しない
        /// </summary>
        /// <param name="itemSources">項目</param>
        /// <returns></returns>
        protected virtual bool _ConvertItemSources(ref List<ItemSource> itemSources)
        {
            // By default, success is reported without adding items, so ConvertItemSources returns
            // an empty list.
            bool rt = true;

            return rt;
        }

        /// <summary>
        /// お気に入り登録 Max数チェックNG時の
        /// </summary>
        protected virtual void _ShowMessageMaxCount(out string messageBoxTitle, out string messageBoxMessage)
        {
            // The base dialogs therefore show an empty title and message unless a subclass
            // overrides this.
            messageBoxTitle = string.Empty;
            messageBoxMessage = string.Empty;
        }

        /// <summary>
        /// 登録重複時のダイアログ表示
        /// </summary>
        /// <returns></returns>
        protected virtual void _ShowMessageOverlap(out string messageBoxTitle, out string messageBoxMessage)
        {
            messageBoxTitle = string.Empty;
            messageBoxMessage = string.Empty;
        }

        /// <summary>
        /// お気に入り削除時エラー(警告を返す）
        /// </summary>
        /// <returns></returns>
        protected virtual void _ShowMessageDelete(out string messageBoxTitle, out string messageBoxMessage)
        {
            messageBoxTitle = string.Empty;
            messageBoxMessage = string.Empty;
        }

        /// <summary>
        /// 未保存ダイアゴ
        /// </summary>
        /// <returns></returns>
        protected virtual void _ShowMessageUnsaved(out string messageBoxTitle, out string messageBoxMessage, MessageBoxType messageBoxType, string title = "")
        {
            messageBoxTitle = string.Empty;
            messageBoxMessage = string.Empty;
        }
        #endregion
    }
}
