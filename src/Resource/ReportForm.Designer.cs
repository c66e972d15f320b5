#pragma warning disable 1591

namespace LoggingUnitUtility.Resource {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ReportForm {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ReportForm() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LoggingUnitUtility.Resource.ReportForm", typeof(ReportForm).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべてについて、現在のスレッドの CurrentUICulture プロパティをオーバーライドします
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   「計測データフォルダが格納されているフォルダを選択してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DlgDsc_SelectDataDir {
            get {
                return ResourceManager.GetString("DlgDsc_SelectDataDir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「処理をキャンセルしました。  処理済みファイル数：{0} 件」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_Canceled {
            get {
                return ResourceManager.GetString("Msg_Canceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「集計マスタファイルのコピーに失敗しました。
        ///  {0}」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_Err_CopyMasterFile {
            get {
                return ResourceManager.GetString("Msg_Err_CopyMasterFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「報告書作成中にエラーが発生しました。
        ///  {0}」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_Err_CreateReport {
            get {
                return ResourceManager.GetString("Msg_Err_CreateReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「報告書ファイルの保存に失敗しました。
        ///  {0}」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_Err_SaveReportFile {
            get {
                return ResourceManager.GetString("Msg_Err_SaveReportFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「選択したフォルダのフォルダ名が計測データフォルダの形式で無いため処理をスキップします。
        ///  対象フォルダ名：{0}」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_InvalidDirName {
            get {
                return ResourceManager.GetString("Msg_InvalidDirName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「計測データが存在しません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_NoData {
            get {
                return ResourceManager.GetString("Msg_NoData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「計測データフォルダが格納されているフォルダが選択されていません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_NoSelectDir {
            get {
                return ResourceManager.GetString("Msg_NoSelectDir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「集計したシリアルが報告書最大シート数を超えました。
        /// 集計対象を絞るかマスタファイルの計測アイテム数を減らして下さい。
        /// シート番号：{0}」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_OverMaxSheets {
            get {
                return ResourceManager.GetString("Msg_OverMaxSheets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「なし」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NoStyle {
            get {
                return ResourceManager.GetString("NoStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「日」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SpanUnit_D {
            get {
                return ResourceManager.GetString("SpanUnit_D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「時間」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SpanUnit_H {
            get {
                return ResourceManager.GetString("SpanUnit_H", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「分」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SpanUnit_M {
            get {
                return ResourceManager.GetString("SpanUnit_M", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
