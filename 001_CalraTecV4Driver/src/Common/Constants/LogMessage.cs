using System;
using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.Constants {
    /// <summary>
    /// ログ出力用のメッセージクラス
    /// </summary>
    internal static class LogMessage {
        #region 用意しているメッセージ

        /// <summary>
        /// MSG001
        /// </summary>
        public static Tuple<LogEnum, string> MSG001 =
            Tuple.Create(LogEnum.ERROR, "MSG001:アプリケーションの判定に失敗しました");

        /// <summary>
        /// MSG002
        /// </summary>
        public static Tuple<LogEnum, string> MSG002 =
            Tuple.Create(LogEnum.ERROR, "MSG002:ドライバIDを取得できませんでした");

        /// <summary>
        /// MSG003
        /// </summary>
        public static Tuple<LogEnum, string> MSG003 =
            Tuple.Create(LogEnum.ERROR, "MSG003:システム設定ファイルの読み込みに失敗しました");

        /// <summary>
        /// MSG004
        /// </summary>
        public static Tuple<LogEnum, string> MSG004 =
            Tuple.Create(LogEnum.TRACE, "MSG004:ドライバイベントの設定処理");

        /// <summary>
        /// MSG005
        /// </summary>
        public static Tuple<LogEnum, string> MSG005 =
            Tuple.Create(LogEnum.TRACE, "MSG005:MainWindowの起動");

        /// <summary>
        /// MSG006
        /// </summary>
        public static Tuple<LogEnum, string> MSG006 =
            Tuple.Create(LogEnum.ERROR, "MSG006:必要情報がParseできませんでした");

        /// <summary>
        /// MSG007
        /// </summary>
        public static Tuple<LogEnum, string> MSG007 =
            Tuple.Create(LogEnum.ERROR, "MSG007:UserControlModelsへの変換に失敗しました");

        /// <summary>
        /// MSG008
        /// </summary>
        public static Tuple<LogEnum, string> MSG008 =
            Tuple.Create(LogEnum.TRACE, "MSG008:ドライバからの呼び出しイベント");

        /// <summary>
        /// MSG009
        /// </summary>
        public static Tuple<LogEnum, string> MSG009 =
            Tuple.Create(LogEnum.ERROR, "MSG009:ドライバからの引数がありません");

        /// <summary>
        /// MSG010
        /// </summary>
        public static Tuple<LogEnum, string> MSG010 =
            Tuple.Create(LogEnum.ERROR, "MSG010:MainWindowの起動に失敗しました");

        /// <summary>
        /// MSG011
        /// </summary>
        public static Tuple<LogEnum, string> MSG011 =
            Tuple.Create(LogEnum.TRACE, "MSG011:読み込み用Streamの生成");

        /// <summary>
        /// MSG012
        /// </summary>
        public static Tuple<LogEnum, string> MSG012 =
            Tuple.Create(LogEnum.ERROR, "MSG012:文字列から数値への変換に失敗しました");

        /// <summary>
        /// MSG013
        /// </summary>
        public static Tuple<LogEnum, string> MSG013 =
            Tuple.Create(LogEnum.ERROR, "MSG013:ViewModelへのメソッド転送に失敗しました");

        /// <summary>
        /// MSG014
        /// </summary>
        public static Tuple<LogEnum, string> MSG014 =
            Tuple.Create(LogEnum.ERROR, "MSG014:UserControlModelsからプロパティを取得できませんでした");

        /// <summary>
        /// MSG015
        /// </summary>
        public static Tuple<LogEnum, string> MSG015 =
            Tuple.Create(LogEnum.ERROR, "MSG015:PropertyBagのParse処理に失敗しました");

        /// <summary>
        /// MSG016
        /// </summary>
        public static Tuple<LogEnum, string> MSG016 =
            Tuple.Create(LogEnum.ERROR, "MSG016:Streamの生成に失敗しました");

        /// <summary>
        /// MSG017
        /// </summary>
        public static Tuple<LogEnum, string> MSG017 =
            Tuple.Create(LogEnum.TRACE, "MSG017:書き込み用Streamの生成");

        /// <summary>
        /// MSG018
        /// </summary>
        public static Tuple<LogEnum, string> MSG018 =
            Tuple.Create(LogEnum.WARN, "MSG018:指定されたディレクトリが存在しません");

        /// <summary>
        /// MSG019
        /// </summary>
        public static Tuple<LogEnum, string> MSG019 =
            Tuple.Create(LogEnum.WARN, "MSG019:指定されたファイルが存在しません");

        /// <summary>
        /// MSG020
        /// </summary>
        public static Tuple<LogEnum, string> MSG020 =
            Tuple.Create(LogEnum.TRACE, "MSG020:PrintTicketsのParse処理");

        /// <summary>
        /// MSG021
        /// </summary>
        public static Tuple<LogEnum, string> MSG021 =
            Tuple.Create(LogEnum.WARN, "MSG021:引数が不正です。");

        /// <summary>
        /// MSG022
        /// </summary>
        public static Tuple<LogEnum, string> MSG022 =
            Tuple.Create(LogEnum.ERROR, "MSG022:Parse処理に失敗しました");

        /// <summary>
        /// MSG023
        /// </summary>
        public static Tuple<LogEnum, string> MSG023 =
            Tuple.Create(LogEnum.TRACE, "MSG023:PrintCapabilitiesのParse処理");

        /// <summary>
        /// MSG024
        /// </summary>
        public static Tuple<LogEnum, string> MSG024 =
            Tuple.Create(LogEnum.TRACE, "MSG024:DriverPropertyBagの設定");

        /// <summary>
        /// MSG025
        /// </summary>
        public static Tuple<LogEnum, string> MSG025 =
            Tuple.Create(LogEnum.TRACE, "MSG025:UserControlModelsへの変換");

        /// <summary>
        /// MSG026
        /// </summary>
        public static Tuple<LogEnum, string> MSG026 =
            Tuple.Create(LogEnum.ERROR, "MSG026:Serialize処理に失敗しました");

        /// <summary>
        /// MSG027
        /// </summary>
        public static Tuple<LogEnum, string> MSG027 =
            Tuple.Create(LogEnum.TRACE, "MSG027:PrintTicketsのFormat処理");

        /// <summary>
        /// MSG028
        /// </summary>
        public static Tuple<LogEnum, string> MSG028 =
            Tuple.Create(LogEnum.ERROR, "MSG028:Format処理に失敗しました");

        /// <summary>
        /// MSG029
        /// </summary>
        public static Tuple<LogEnum, string> MSG029 =
            Tuple.Create(LogEnum.TRACE, "MSG029:PrintTicketsの書き込み処理");

        /// <summary>
        /// MSG030
        /// </summary>
        public static Tuple<LogEnum, string> MSG030 =
            Tuple.Create(LogEnum.WARN, "MSG030:UserControlTypeDictionaryで定義されている型に不正があります");

        /// <summary>
        /// MSG031
        /// </summary>
        public static Tuple<LogEnum, string> MSG031 =
            Tuple.Create(LogEnum.WARN, "MSG031:ItemSourceが生成されませんでした");

        /// <summary>
        /// MSG032
        /// </summary>
        public static Tuple<LogEnum, string> MSG032 =
            Tuple.Create(LogEnum.WARN, "MSG032:PropertyNodeDictionaryが存在しません");

        /// <summary>
        /// MSG033
        /// </summary>
        public static Tuple<LogEnum, string> MSG033 =
            Tuple.Create(LogEnum.WARN, "MSG033:PropertyNodeDictionaryに含まれていないキーです");

        /// <summary>
        /// MSG034
        /// </summary>
        public static Tuple<LogEnum, string> MSG034 =
            Tuple.Create(LogEnum.WARN, "MSG034:FeatuerNodeのリストが存在しません");

        /// <summary>
        /// MSG035
        /// </summary>
        public static Tuple<LogEnum, string> MSG035 =
            Tuple.Create(LogEnum.WARN, "MSG035:Schema名に対応する機能が存在しません。（SchemaDictionaryに含まれていないキーです）");

        /// <summary>
        /// MSG036
        /// </summary>
        public static Tuple<LogEnum, string> MSG036 =
            Tuple.Create(LogEnum.WARN, "MSG036:機能名に対応するModelを取得できませんでした。（UserControlTypeDictionaryに含まれていないキーです）");

        /// <summary>
        /// MSG037
        /// </summary>
        public static Tuple<LogEnum, string> MSG037 =
            Tuple.Create(LogEnum.TRACE, "MSG037:DriverPropertyBagのParse処理");

        /// <summary>
        /// MSG038
        /// </summary>
        public static Tuple<LogEnum, string> MSG038 =
            Tuple.Create(LogEnum.TRACE, "MSG038:OKボタン処理");

        /// <summary>
        /// MSG039
        /// </summary>
        public static Tuple<LogEnum, string> MSG039 =
            Tuple.Create(LogEnum.TRACE, "MSG039:Cancelボタン処理");

        /// <summary>
        /// MSG040
        /// </summary>
        public static Tuple<LogEnum, string> MSG040 =
            Tuple.Create(LogEnum.INFO, "MSG040:アプリケーションを終了しました");

        /// <summary>
        /// MSG041
        /// </summary>
        public static Tuple<LogEnum, string> MSG041 =
            Tuple.Create(LogEnum.TRACE, "MSG041:PrintTicketsのCommit処理");

        /// <summary>
        /// MSG042
        /// </summary>
        public static Tuple<LogEnum, string> MSG042 =
            Tuple.Create(LogEnum.TRACE, "MSG042:WindowのCloseフラグを変更");

        /// <summary>
        /// MSG043
        /// </summary>
        public static Tuple<LogEnum, string> MSG043 =
            Tuple.Create(LogEnum.ERROR, "MSG043:PropertyBagに存在しないSchema名です");

        /// <summary>
        /// MSG044
        /// </summary>
        public static Tuple<LogEnum, string> MSG044 =
            Tuple.Create(LogEnum.INFO, "MSG044:Windowの×ボタンが押されました");

        /// <summary>
        /// MSG045
        /// </summary>
        public static Tuple<LogEnum, string> MSG045 =
            Tuple.Create(LogEnum.TRACE, "MSG045:Validateの完了処理");

        /// <summary>
        /// MSG046
        /// </summary>
        public static Tuple<LogEnum, string> MSG046 =
            Tuple.Create(LogEnum.TRACE, "MSG046:Commitの完了処理");

        /// <summary>
        /// MSG047
        /// </summary>
        public static Tuple<LogEnum, string> MSG047 =
            Tuple.Create(LogEnum.TRACE, "MSG047:Model変更処理");

        /// <summary>
        /// MSG048
        /// </summary>
        public static Tuple<LogEnum, string> MSG048 =
            Tuple.Create(LogEnum.TRACE, "MSG048:DisplayUpdate処理");

        /// <summary>
        /// MSG049
        /// </summary>
        public static Tuple<LogEnum, string> MSG049 =
            Tuple.Create(LogEnum.TRACE, "MSG049:Defauls処理");

        /// <summary>
        /// MSG050
        /// </summary>
        public static Tuple<LogEnum, string> MSG050 =
            Tuple.Create(LogEnum.TRACE, "MSG050:イベント　フォーカスアウト");

        /// <summary>
        /// MSG051
        /// </summary>
        public static Tuple<LogEnum, string> MSG051 =
            Tuple.Create(LogEnum.INFO, "MSG051:DisplayUpdateが呼ばれました");

        /// <summary>
        /// MSG052
        /// </summary>
        public static Tuple<LogEnum, string> MSG052 =
            Tuple.Create(LogEnum.INFO, "MSG052:Rootイベントが呼ばれました");

        /// <summary>
        /// MSG053
        /// </summary>
        public static Tuple<LogEnum, string> MSG053 =
            Tuple.Create(LogEnum.TRACE, "MSG053:UserControlModelの結合・分解処理");

        /// <summary>
        /// MSG054
        /// </summary>
        public static Tuple<LogEnum, string> MSG054 =
            Tuple.Create(LogEnum.WARN, "MSG054:UserControlModelの結合・分解処理に失敗しました。");

        /// <summary>
        /// MSG055
        /// </summary>
        public static Tuple<LogEnum, string> MSG055 =
            Tuple.Create(LogEnum.WARN, "MSG055:UserControlModelへの変換に必要なTicketsのデータが不足しています。");

        /// <summary>
        /// MSG056
        /// </summary>
        public static Tuple<LogEnum, string> MSG056 =
            Tuple.Create(LogEnum.WARN, "MSG056:UserControlModelsへの登録に失敗しました");


        /// <summary>
        /// MSG057
        /// </summary>
        public static Tuple<LogEnum, string> MSG057 =
            Tuple.Create(LogEnum.WARN, "MSG057:UserControlModelsで定義されているクラス型と一致しませんでした");

        /// <summary>
        /// MSG058
        /// </summary>
        public static Tuple<LogEnum, string> MSG058 =
            Tuple.Create(LogEnum.WARN, "MSG058:ParameterInitNodeのリストが存在しません");

        /// <summary>
        /// MSG059
        /// </summary>
        public static Tuple<LogEnum, string> MSG059 =
            Tuple.Create(LogEnum.WARN, "MSG059:ParameterInitNodeに存在しないプロパティです");

        /// <summary>
        /// MSG060
        /// </summary>
        public static Tuple<LogEnum, string> MSG060 =
            Tuple.Create(LogEnum.WARN, "MSG060:ParameterInitNodeで定義されている型と一致しません");

        /// <summary>
        /// MSG061
        /// </summary>
        public static Tuple<LogEnum, string> MSG061 =
             Tuple.Create(LogEnum.TRACE, "MSG061:PrintTickets出力対象外です");

        /// <summary>
        /// MSG062
        /// </summary>
        public static Tuple<LogEnum, string> MSG062 =
            Tuple.Create(LogEnum.WARN, "MSG062:SelectedOption・TicketsParameterInitNodeが存在しません");

        /// <summary>
        /// MSG063
        /// </summary>
        public static Tuple<LogEnum, string> MSG063 =
            Tuple.Create(LogEnum.WARN, "MSG063:Schema名が存在しません");

        /// <summary>
        /// MSG064
        /// </summary>
        public static Tuple<LogEnum, string> MSG064 =
            Tuple.Create(LogEnum.WARN, "MSG064:未作成もしくは生成に失敗したModelです");

        /// <summary>
        /// MSG065
        /// </summary>
        public static Tuple<LogEnum, string> MSG065 =
            Tuple.Create(LogEnum.TRACE, "MSG065:FeatureNodeをUserControlに変換");

        /// <summary>
        /// MSG066
        /// </summary>
        public static Tuple<LogEnum, string> MSG066 =
            Tuple.Create(LogEnum.TRACE, "MSG066:ParameterDefNodeをUserControlに変換");

        /// <summary>
        /// MSG067
        /// </summary>
        public static Tuple<LogEnum, string> MSG067 =
            Tuple.Create(LogEnum.TRACE, "MSG067:Model変換追加処理　結合・分解系Modelの生成");

        /// <summary>
        /// MSG068
        /// </summary>
        public static Tuple<LogEnum, string> MSG068 =
            Tuple.Create(LogEnum.TRACE, "MSG068:Model変換追加処理　Button系Modelの生成");

        /// <summary>
        /// MSG069
        /// </summary>
        public static Tuple<LogEnum, string> MSG069 =
            Tuple.Create(LogEnum.TRACE, "MSG069:Model変換追加処理　ComboBox系Modelの作成");

        /// <summary>
        /// MSG070
        /// </summary>
        public static Tuple<LogEnum, string> MSG070 =
            Tuple.Create(LogEnum.WARN, "MSG070:未作成もしくは生成に失敗したModelが含まれています");

        /// <summary>
        /// MSG071
        /// </summary>
        public static Tuple<LogEnum, string> MSG071 =
            Tuple.Create(LogEnum.TRACE, "MSG071:描画更新処理");

        /// <summary>
        /// MSG072
        /// </summary>
        public static Tuple<LogEnum, string> MSG072 =
            Tuple.Create(LogEnum.WARN, "MSG072:親となるModelが未作成もしくは生成に失敗しています。配下のModelを非表示に設定します");

        /// <summary>
        /// MSG073
        /// </summary>
        public static Tuple<LogEnum, string> MSG073 =
            Tuple.Create(LogEnum.ERROR, "MSG073:CultureInfoの生成に失敗しています");

        /// <summary>
        /// MSG074
        /// </summary>
        public static Tuple<LogEnum, string> MSG074 =
            Tuple.Create(LogEnum.WARN, "MSG074:リソースに指定のキーが存在しません");

        /// <summary>
        /// MSG075
        /// </summary>
        public static Tuple<LogEnum, string> MSG075 =
            Tuple.Create(LogEnum.ERROR, "MSG075:リソースから文字列の取得に失敗しています");

        /// <summary>
        /// MSG076
        /// </summary>
        public static Tuple<LogEnum, string> MSG076 =
            Tuple.Create(LogEnum.TRACE, "MSG076:描画更新処理 Watermark");

        /// <summary>
        /// MSG077
        /// </summary>
        public static Tuple<LogEnum, string> MSG077 =
            Tuple.Create(LogEnum.TRACE, "MSG077:UserPropertyBag系Modelの処理");

        /// <summary>
        /// MSG078
        /// </summary>
        public static Tuple<LogEnum, string> MSG078 =
            Tuple.Create(LogEnum.TRACE, "MSG078:QueuePropertyBagの設定");

        /// <summary>
        /// MSG079
        /// </summary>
        public static Tuple<LogEnum, string> MSG079 =
            Tuple.Create(LogEnum.TRACE, "MSG079:QueuePropertyBagのParse処理");

        /// <summary>
        /// MSG080
        /// </summary>
        public static Tuple<LogEnum, string> MSG080 =
            Tuple.Create(LogEnum.TRACE, "MSG080:QueuePropertyBagの登録処理");

        /// <summary>
        /// MSG081
        /// </summary>
        public static Tuple<LogEnum, string> MSG081 =
            Tuple.Create(LogEnum.INFO, "MSG081:QueuePropertyBagに登録しました");

        /// <summary>
        /// MSG082
        /// </summary>
        public static Tuple<LogEnum, string> MSG082 =
            Tuple.Create(LogEnum.WARN, "MSG082:ComboBoxのSelectedItemSourceの設定に失敗しました");

        /// <summary>
        /// MSG083
        /// </summary>
        public static Tuple<LogEnum, string> MSG083 =
            Tuple.Create(LogEnum.WARN, "MSG083:ComboBoxのDefaultItemSourceの設定に失敗しました");

        /// <summary>
        /// MSG084
        /// </summary>
        public static Tuple<LogEnum, string> MSG084 =
            Tuple.Create(LogEnum.ERROR, "MSG084:この文字列は整数型に変換できません");

        /// <summary>
        /// MSG085
        /// </summary>
        public static Tuple<LogEnum, string> MSG085 =
            Tuple.Create(LogEnum.TRACE, "MSG085:Model変換追加処理　追加処理が必要なModelの処理");

        /// <summary>
        /// MSG086
        /// </summary>
        public static Tuple<LogEnum, string> MSG086 =
            Tuple.Create(LogEnum.WARN, "MSG086:リソースが空白です");

        /// <summary>
        /// MSG087
        /// </summary>
        public static Tuple<LogEnum, string> MSG087 =
            Tuple.Create(LogEnum.ERROR, "MSG087:文字列のフォーマットに失敗しました");

        /// <summary>
        /// MSG088
        /// </summary>
        public static Tuple<LogEnum, string> MSG088 =
            Tuple.Create(LogEnum.TRACE, "MSG088:Model変換追加処理　Rangeの表示の設定処理");

        /// <summary>
        /// MSG089
        /// </summary>
        public static Tuple<LogEnum, string> MSG089 =
            Tuple.Create(LogEnum.TRACE, "MSG089:Model変換追加処理　TextBoxの入力制御の設定処理");

        /// <summary>
        /// MSG090
        /// </summary>
        public static Tuple<LogEnum, string> MSG090 =
            Tuple.Create(LogEnum.TRACE, "MSG090:Model変換追加処理　用紙サイズの抽出処理");

        /// <summary>
        /// MSG091
        /// </summary>
        public static Tuple<LogEnum, string> MSG091 =
            Tuple.Create(LogEnum.TRACE, "MSG091:UserPropertyBagの設定");

        /// <summary>
        /// MSG092
        /// </summary>
        public static Tuple<LogEnum, string> MSG092 =
            Tuple.Create(LogEnum.TRACE, "MSG092:UserPropertyBagのParse処理");

        /// <summary>
        /// MSG093
        /// </summary>
        public static Tuple<LogEnum, string> MSG093 =
            Tuple.Create(LogEnum.TRACE, "MSG093:UserPropertyBagの登録処理");

        /// <summary>
        /// MSG094
        /// </summary>
        public static Tuple<LogEnum, string> MSG094 =
            Tuple.Create(LogEnum.INFO, "MSG094:UserPropertyBagに登録しました");

        /// <summary>
        /// MSG095
        /// </summary>
        public static Tuple<LogEnum, string> MSG095 =
            Tuple.Create(LogEnum.TRACE, "MSG095:Favoritesの追加処理");

        /// <summary>
        /// MSG096
        /// </summary>
        public static Tuple<LogEnum, string> MSG096 =
            Tuple.Create(LogEnum.TRACE, "MSG096:FavoritesのKeyValueリスト生成処理");

        /// <summary>
        /// MSG097
        /// </summary>
        public static Tuple<LogEnum, string> MSG097 =
            Tuple.Create(LogEnum.TRACE, "MSG097:FavoritesのFactoryDefaults追加処理");

        /// <summary>
        /// MSG098
        /// </summary>
        public static Tuple<LogEnum, string> MSG098 =
            Tuple.Create(LogEnum.TRACE, "MSG098:Favoritesの削除処理");

        /// <summary>
        /// MSG099
        /// </summary>
        public static Tuple<LogEnum, string> MSG099 =
            Tuple.Create(LogEnum.TRACE, "MSG099:Favoritesの読み込み処理");

        /// <summary>
        /// MSG100
        /// </summary>
        public static Tuple<LogEnum, string> MSG100 =
            Tuple.Create(LogEnum.TRACE, "MSG100:Favoritesのデータ反映処理");

        /// <summary>
        /// MSG101
        /// </summary>
        public static Tuple<LogEnum, string> MSG101 =
            Tuple.Create(LogEnum.TRACE, "MSG101:FavoritesのFactoryDefaultsの確認処理");

        /// <summary>
        /// MSG102
        /// </summary>
        public static Tuple<LogEnum, string> MSG102 =
            Tuple.Create(LogEnum.TRACE, "MSG102:Favoritesの項目リスト生成処理");

        /// <summary>
        /// MSG103
        /// </summary>
        public static Tuple<LogEnum, string> MSG103 =
            Tuple.Create(LogEnum.INFO, "MSG103:FactoryDefaultsが存在しません");

        /// <summary>
        /// MSG104
        /// </summary>
        public static Tuple<LogEnum, string> MSG104 =
            Tuple.Create(LogEnum.TRACE, "MSG104:FavoritesのUntitled追加処理");

        /// <summary>
        /// MSG105
        /// </summary>
        public static Tuple<LogEnum, string> MSG105 =
            Tuple.Create(LogEnum.TRACE, "MSG105:XElementの書き込み処理");

        /// <summary>
        /// MSG106
        /// </summary>
        public static Tuple<LogEnum, string> MSG106 =
            Tuple.Create(LogEnum.TRACE, "MSG106:描画更新処理 Favorites");

        /// <summary>
        /// MSG107
        /// </summary>
        public static Tuple<LogEnum, string> MSG107 =
            Tuple.Create(LogEnum.TRACE, "MSG107:Favoritesの項目リスト更新処理");

        /// <summary>
        /// MSG108
        /// </summary>
        public static Tuple<LogEnum, string> MSG108 =
            Tuple.Create(LogEnum.TRACE, "MSG108:FavoritesのXElement比較処理");

        /// <summary>
        /// MSG109
        /// </summary>
        public static Tuple<LogEnum, string> MSG109 =
            Tuple.Create(LogEnum.TRACE, "MSG109:XElementの不要Node削除処理");

        /// <summary>
        /// MSG110
        /// </summary>
        public static Tuple<LogEnum, string> MSG110 =
            Tuple.Create(LogEnum.TRACE, "MSG110:UserControlModelの選択情報の更新処理");

        /// <summary>
        /// MSG111
        /// </summary>
        public static Tuple<LogEnum, string> MSG111 =
            Tuple.Create(LogEnum.TRACE, "MSG111:暗号化処理");

        /// <summary>
        /// MSG112
        /// </summary>
        public static Tuple<LogEnum, string> MSG112 =
            Tuple.Create(LogEnum.TRACE, "MSG112:復号化処理");

        /// <summary>
        /// MSG113
        /// </summary>
        public static Tuple<LogEnum, string> MSG113 =
            Tuple.Create(LogEnum.ERROR, "MSG113:暗号化処理に失敗しました");

        /// <summary>
        /// MSG114
        /// </summary>
        public static Tuple<LogEnum, string> MSG114 =
            Tuple.Create(LogEnum.ERROR, "MSG114:復号化処理に失敗しました");

        /// <summary>
        /// MSG115
        /// </summary>
        public static Tuple<LogEnum, string> MSG115 =
            Tuple.Create(LogEnum.WARN, "MSG115:バッファサイズの取得に失敗しました");

        /// <summary>
        /// MSG116
        /// </summary>
        public static Tuple<LogEnum, string> MSG116 =
            Tuple.Create(LogEnum.WARN, "MSG116:DLLの処理に失敗しました");

        /// <summary>
        /// MSG117
        /// </summary>
        public static Tuple<LogEnum, string> MSG117 =
            Tuple.Create(LogEnum.INFO, "MSG117:Dllをロードしました");

        /// <summary>
        /// MSG118
        /// </summary>
        public static Tuple<LogEnum, string> MSG118 =
            Tuple.Create(LogEnum.INFO, "MSG118:Dllを解放しました");

        /// <summary>
        /// MSG119
        /// </summary>
        public static Tuple<LogEnum, string> MSG119 =
            Tuple.Create(LogEnum.ERROR, "MSG119:Dllのメソッドの設定に失敗しました");

        /// <summary>
        /// MSG120
        /// </summary>
        public static Tuple<LogEnum, string> MSG120 =
            Tuple.Create(LogEnum.TRACE, "MSG120:Model変換追加処理　特別な制限処理が必要なModelの処理");

        /// <summary>
        /// MSG121
        /// </summary>
        public static Tuple<LogEnum, string> MSG121 =
            Tuple.Create(LogEnum.WARN, "MSG121:UserControlModelの取得に失敗しました");

        /// <summary>
        /// MSG122
        /// </summary>
        public static Tuple<LogEnum, string> MSG122 =
            Tuple.Create(LogEnum.TRACE, "MSG122:FavoritesのUntitled削除処理");
        
        /// <summary>
        /// MSG123
        /// </summary>
        public static Tuple<LogEnum, string> MSG123 =
            Tuple.Create(LogEnum.WARN, "MSG123:Model変換時にCapabilitiesの情報の反映に失敗しました");

        /// <summary>
        /// MSG124
        /// </summary>
        public static Tuple<LogEnum, string> MSG124 =
             Tuple.Create(LogEnum.WARN, "MSG124:Model変換時にTicketsの情報の反映に失敗しました");

        /// <summary>
        /// MSG125
        /// </summary>
        public static Tuple<LogEnum, string> MSG125 =
            Tuple.Create(LogEnum.WARN, "MSG125:Model変換時にPropertyBagの情報の反映に失敗しました");

        /// <summary>
        /// MSG126
        /// </summary>
        public static Tuple<LogEnum, string> MSG126 =
            Tuple.Create(LogEnum.WARN, "MSG126:UserControlModelへの変換に必要なPropertyBagのデータが不足しています。");

        /// <summary>
        /// MSG127
        /// </summary>
        public static Tuple<LogEnum, string> MSG127 =
              Tuple.Create(LogEnum.ERROR, "MSG127:名前空間が存在しません");

        /// <summary>
        /// MSG128
        /// </summary>
        public static Tuple<LogEnum, string> MSG128 =
              Tuple.Create(LogEnum.ERROR, "MSG128:該当するEnumが存在しません");

        /// <summary>
        /// MSG129
        /// </summary>
        public static Tuple<LogEnum, string> MSG129 =
            Tuple.Create(LogEnum.TRACE, "MSG129:UserControlModelsのバックアップ処理");

        /// <summary>
        /// MSG130
        /// </summary>
        public static Tuple<LogEnum, string> MSG130 =
            Tuple.Create(LogEnum.TRACE, "MSG130:UserControlModelsのバックアップ削除処理");
        
        /// <summary>
        /// MSG131
        /// </summary>
        public static Tuple<LogEnum, string> MSG131 =
            Tuple.Create(LogEnum.TRACE, "MSG131:UserControlModelsのバックアップ反映処理");

        /// <summary>
        /// MSG132
        /// </summary>
        public static Tuple<LogEnum, string> MSG132 =
            Tuple.Create(LogEnum.TRACE, "MSG132:Model変換追加処理　同一スキーマ名で異なる文言を表示する必要があるものの処理");

        /// <summary>
        /// MSG133
        /// </summary>
        public static Tuple<LogEnum, string> MSG133 =
            Tuple.Create(LogEnum.TRACE, "MSG133:お気に入り登録処理");

        /// <summary>
        /// MSG134
        /// </summary>
        public static Tuple<LogEnum, string> MSG134 =
            Tuple.Create(LogEnum.TRACE, "MSG134:お気に入り削除処理");

        /// <summary>
        /// MSG135
        /// </summary>
        public static Tuple<LogEnum, string> MSG135 =
            Tuple.Create(LogEnum.TRACE, "MSG135:お気に入り読み込み処理");

        /// <summary>
        /// MSG136
        /// </summary>
        public static Tuple<LogEnum, string> MSG136 =
            Tuple.Create(LogEnum.TRACE, "MSG136:お気に入り比較処理");

        /// <summary>
        /// MSG137
        /// </summary>
        public static Tuple<LogEnum, string> MSG137 =
            Tuple.Create(LogEnum.TRACE, "MSG137:お気に入り更新処理");

        /// <summary>
        /// MSG138
        /// </summary>
        public static Tuple<LogEnum, string> MSG138 =
            Tuple.Create(LogEnum.TRACE, "MSG138:お気に入り存在確認処理");

        /// <summary>
        /// MSG139
        /// </summary>
        public static Tuple<LogEnum, string> MSG139 =
            Tuple.Create(LogEnum.TRACE, "MSG139:お気に入りデータ反映処理");

        /// <summary>
        /// MSG140
        /// </summary>
        public static Tuple<LogEnum, string> MSG140 =
            Tuple.Create(LogEnum.TRACE, "MSG140:お気に入りデータ追加判定処理");

        /// <summary>
        /// MSG141
        /// </summary>
        public static Tuple<LogEnum, string> MSG141 =
            Tuple.Create(LogEnum.TRACE, "MSG141:Watermarkお気に入りプリセットデータ追加処理");

        /// <summary>
        /// MSG142
        /// </summary>
        public static Tuple<LogEnum, string> MSG142 =
            Tuple.Create(LogEnum.ERROR, "MSG142:Watermarkお気に入り登録に失敗しました");

        /// <summary>
        /// MSG143
        /// </summary>
        public static Tuple<LogEnum, string> MSG143 =
            Tuple.Create(LogEnum.ERROR, "MSG143:Watermarkお気に入り削除に失敗しました");

        /// <summary>
        /// MSG144
        /// </summary>
        public static Tuple<LogEnum, string> MSG144 =
            Tuple.Create(LogEnum.ERROR, "MSG144:Watermarkお気に入り読み込みに失敗しました");

        /// <summary>
        /// MSG145
        /// </summary>
        public static Tuple<LogEnum, string> MSG145 =
            Tuple.Create(LogEnum.ERROR, "MSG145:Watermarkお気に入り比較に失敗しました");

        /// <summary>
        /// MSG146
        /// </summary>
        public static Tuple<LogEnum, string> MSG146 =
            Tuple.Create(LogEnum.ERROR, "MSG146:Watermarkお気に入り更新に失敗しました");

        /// <summary>
        /// MSG147
        /// </summary>
        public static Tuple<LogEnum, string> MSG147 =
            Tuple.Create(LogEnum.ERROR, "MSG147:Watermarkお気に入り存在確認に失敗しました");

        /// <summary>
        /// MSG148
        /// </summary>
        public static Tuple<LogEnum, string> MSG148 =
            Tuple.Create(LogEnum.ERROR, "MSG148:Watermarkお気に入りデータ反映に失敗しました");

        /// <summary>
        /// MSG149
        /// </summary>
        public static Tuple<LogEnum, string> MSG149 =
            Tuple.Create(LogEnum.ERROR, "MSG149:Watermarkお気に入りデータ追加判定に失敗しました");

        /// <summary>
        /// MSG150
        /// </summary>
        public static Tuple<LogEnum, string> MSG150 =
            Tuple.Create(LogEnum.ERROR, "MSG150:Watermarkお気に入りプリセットデータ追加に失敗しました");

        /// <summary>
        /// MSG151
        /// </summary>
        public static Tuple<LogEnum, string> MSG151 =
            Tuple.Create(LogEnum.TRACE, "MSG151:Watermarkお気に入りコンボボックス生成処理");

        /// <summary>
        /// MSG152
        /// </summary>
        public static Tuple<LogEnum, string> MSG152 =
            Tuple.Create(LogEnum.ERROR, "MSG152:Watermarkお気に入りコンボボックス生成に失敗しました");

        /// <summary>
        /// MSG153
        /// </summary>
        public static Tuple<LogEnum, string> MSG153 =
            Tuple.Create(LogEnum.TRACE, "MSG153:お気に入りデータ検索処理");

        /// <summary>
        /// MSG154
        /// </summary>
        public static Tuple<LogEnum, string> MSG154 =
            Tuple.Create(LogEnum.TRACE, "MSG154:Model変換追加処理　TextBox系Modelの作成");

        /// <summary>
        /// MSG155
        /// </summary>
        public static Tuple<LogEnum, string> MSG155 =
             Tuple.Create(LogEnum.TRACE, "MSG155:PropertyBagから補正値を取得する必要のあるModelの処理");

        /// <summary>
        /// MSG156
        /// </summary>
        public static Tuple<LogEnum, string> MSG156 =
            Tuple.Create(LogEnum.ERROR, "MSG156:PropertuBagへの登録に失敗しました");
        
        /// <summary>
        /// MSG157
        /// </summary>
        public static Tuple<LogEnum, string> MSG157 =
            Tuple.Create(LogEnum.TRACE, "MSG157:描画更新処理 PrintPosition");

        /// <summary>
        /// MSG158
        /// </summary>
        public static Tuple<LogEnum, string> MSG158 =
            Tuple.Create(LogEnum.TRACE, "MSG158:ダイアログ表示　Zoom");

        /// <summary>
        /// MSG159
        /// </summary>
        public static Tuple<LogEnum, string> MSG159 =
            Tuple.Create(LogEnum.TRACE, "MSG159:ダイアログ表示　CustomPaper");

        /// <summary>
        /// MSG160
        /// </summary>
        public static Tuple<LogEnum, string> MSG160 =
            Tuple.Create(LogEnum.TRACE, "MSG160:ダイアログ表示　OtherSettings");

        /// <summary>
        /// MSG161
        /// </summary>
        public static Tuple<LogEnum, string> MSG161 =
            Tuple.Create(LogEnum.TRACE, "MSG161:ダイアログ表示　PrintPosition");
        
        /// <summary>
        /// MSG162
        /// </summary>
        public static Tuple<LogEnum, string> MSG162 =
            Tuple.Create(LogEnum.TRACE, "MSG162:ダイアログ表示　Watermark");
        /// <summary>
        /// MSG163
        /// </summary>
        public static Tuple<LogEnum, string> MSG163 =
            Tuple.Create(LogEnum.TRACE, "MSG163:ダイアログ表示　Favorites");
        /// <summary>
        /// MSG164
        /// </summary>
        public static Tuple<LogEnum, string> MSG164 =
            Tuple.Create(LogEnum.TRACE, "MSG164:ダイアログ表示　WatermarkAdd");

        /// <summary>
        /// MSG165
        /// </summary>
        public static Tuple<LogEnum, string> MSG165 =
            Tuple.Create(LogEnum.TRACE, "MSG165:ダイアログ表示　About");
        
        /// <summary>
        /// MSG166
        /// </summary>
        public static Tuple<LogEnum, string> MSG166 =
            Tuple.Create(LogEnum.TRACE, "MSG166:メッセージボックス表示　WatermarkDelete");

        /// <summary>
        /// MSG167
        /// </summary>
        public static Tuple<LogEnum, string> MSG167 =
            Tuple.Create(LogEnum.INFO, "MSG167:イベント　ボタンクリック");

        /// <summary>
        /// MSG168
        /// </summary>
        public static Tuple<LogEnum, string> MSG168 =
            Tuple.Create(LogEnum.INFO, "MSG168:イベント　チェックボックス　ON");

        /// <summary>
        /// MSG169
        /// </summary>
        public static Tuple<LogEnum, string> MSG169 =
            Tuple.Create(LogEnum.INFO, "MSG169:イベント　チェックボックス　OFF");

        /// <summary>
        /// MSG170
        /// </summary>
        public static Tuple<LogEnum, string> MSG170 =
            Tuple.Create(LogEnum.INFO, "MSG170:イベント　コンボボックス選択変更");

        /// <summary>
        /// MSG171
        /// </summary>
        public static Tuple<LogEnum, string> MSG171 =
            Tuple.Create(LogEnum.INFO, "MSG171:イベント　コンボボックス　リストクローズ");

        /// <summary>
        /// MSG172
        /// </summary>
        public static Tuple<LogEnum, string> MSG172 =
            Tuple.Create(LogEnum.INFO, "MSG172:イベント　ボタンクリック（カウント）");

        /// <summary>
        /// MSG173
        /// </summary>
        public static Tuple<LogEnum, string> MSG173 =
            Tuple.Create(LogEnum.INFO, "MSG173:イベント　テキストボックス変更");

        /// <summary>
        /// MSG174
        /// </summary>
        public static Tuple<LogEnum, string> MSG174 =
            Tuple.Create(LogEnum.TRACE, "MSG174:Model設定処理");

        /// <summary>
        /// MSG175
        /// </summary>
        public static Tuple<LogEnum, string> MSG175 =
            Tuple.Create(LogEnum.TRACE, "MSG175:このViewModelは後続の処理は不要です");

        /// <summary>
        /// MSG176
        /// </summary>
        public static Tuple<LogEnum, string> MSG176 =
            Tuple.Create(LogEnum.TRACE, "MSG176:デバイス設定の確認・設定処理");

        /// <summary>
        /// MSG177
        /// </summary>
        public static Tuple<LogEnum, string> MSG177 =
            Tuple.Create(LogEnum.INFO, "MSG177:DeviceSettings項目です");

        /// <summary>
        /// MSG178
        /// </summary>
        public static Tuple<LogEnum, string> MSG178 =
            Tuple.Create(LogEnum.TRACE, "MSG178:デバイス設定によるModelの制限処理");

        /// <summary>
        /// MSG179
        /// </summary>
        public static Tuple<LogEnum, string> MSG179 =
            Tuple.Create(LogEnum.TRACE, "MSG179:Indexをゼロに設定します");

        /// <summary>
        /// MSG180
        /// </summary>
        public static Tuple<LogEnum, string> MSG180 =
            Tuple.Create(LogEnum.TRACE, "MSG180:ダイアログ　OK処理");

        /// <summary>
        /// MSG181
        /// </summary>
        public static Tuple<LogEnum, string> MSG181 =
            Tuple.Create(LogEnum.TRACE, "MSG181:ダイアログ　Cancel処理");

        /// <summary>
        /// MSG182
        /// </summary>
        public static Tuple<LogEnum, string> MSG182 =
            Tuple.Create(LogEnum.TRACE, "MSG182:ダイアログ　デフォルト処理");

        /// <summary>
        /// MSG183
        /// </summary>
        public static Tuple<LogEnum, string> MSG183 =
            Tuple.Create(LogEnum.TRACE, "MSG183:タブ表示切り替え処理");

        /// <summary>
        /// MSG184
        /// </summary>
        public static Tuple<LogEnum, string> MSG184 =
            Tuple.Create(LogEnum.TRACE, "MSG184:PrintTickets　比較処理");

        /// <summary>
        /// MSG185
        /// </summary>
        public static Tuple<LogEnum, string> MSG185 =
            Tuple.Create(LogEnum.TRACE, "MSG185:PrintTickets　比較処理　比較対象外です");

        /// <summary>
        /// MSG186
        /// </summary>
        public static Tuple<LogEnum, string> MSG186 =
            Tuple.Create(LogEnum.TRACE, "MSG186:PrintTickets　比較処理　対象に含まれていません");

        /// <summary>
        /// MSG187
        /// </summary>
        public static Tuple<LogEnum, string> MSG187 =
            Tuple.Create(LogEnum.TRACE, "MSG187:PrintTickets　比較処理　値が異なります");

        /// <summary>
        /// MSG188
        /// </summary>
        public static Tuple<LogEnum, string> MSG188 =
            Tuple.Create(LogEnum.TRACE, "MSG188:Model変換追加処理　コンボボックスの表示順の設定を行う処理");

        /// <summary>
        /// MSG189
        /// </summary>
        public static Tuple<LogEnum, string> MSG189 =
            Tuple.Create(LogEnum.TRACE, "MSG189:Model変換追加処理　PropertyBagから補正値を取得する必要のあるModelの処理");

        #endregion
    }
}
