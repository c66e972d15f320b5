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
    internal class LoggingSettingForm {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LoggingSettingForm() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LoggingUnitUtility.Resource.LoggingSettingForm", typeof(LoggingSettingForm).Assembly);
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
        ///   「インストール フォルダを選択してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DlgDsc_SelectLoggingIDDir {
            get {
                return ResourceManager.GetString("DlgDsc_SelectLoggingIDDir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「保存フォルダを選択してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DlgDsc_SelectSaveDir {
            get {
                return ResourceManager.GetString("DlgDsc_SelectSaveDir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「10 分」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LoggingCycle_10Min {
            get {
                return ResourceManager.GetString("LoggingCycle_10Min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「15 分」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LoggingCycle_15Min {
            get {
                return ResourceManager.GetString("LoggingCycle_15Min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「1 分」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LoggingCycle_1Min {
            get {
                return ResourceManager.GetString("LoggingCycle_1Min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「1 秒」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LoggingCycle_1Sec {
            get {
                return ResourceManager.GetString("LoggingCycle_1Sec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「30 分」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LoggingCycle_30Min {
            get {
                return ResourceManager.GetString("LoggingCycle_30Min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「5 分」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LoggingCycle_5Min {
            get {
                return ResourceManager.GetString("LoggingCycle_5Min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ハイレコーダー②オート」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LoggingMode_Auto {
            get {
                return ResourceManager.GetString("LoggingMode_Auto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ハイレコーダー②日付指定」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LoggingMode_Date {
            get {
                return ResourceManager.GetString("LoggingMode_Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Loggingすると得／保存先フォルダの作成に失敗しました。
        ///保存ファイルの出力先を変更してください。 ({0})」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_Err_CreateLoggingIDDir {
            get {
                return ResourceManager.GetString("Msg_Err_CreateLoggingIDDir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Loggingすると得／制御設定ファイルの読込みに失敗しました。 ({0})」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_Err_ReadLoggingSettingFile {
            get {
                return ResourceManager.GetString("Msg_Err_ReadLoggingSettingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Loggingすると得／制御設定ファイルの保存に失敗しました。 ({0})」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_Err_SaveLoggingSettingFile {
            get {
                return ResourceManager.GetString("Msg_Err_SaveLoggingSettingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「計測要素一覧と異なるアイテムが含まれています。 機種を選択しなおしてください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_InvalidItem {
            get {
                return ResourceManager.GetString("Msg_InvalidItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「アイテムが指定されていないチャンネルがあります。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_NoItem {
            get {
                return ResourceManager.GetString("Msg_NoItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「制御設定ファイルを保存しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_Saved {
            get {
                return ResourceManager.GetString("Msg_Saved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「設定器」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UnitName_Bs {
            get {
                return ResourceManager.GetString("UnitName_Bs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「拡張ユニット1」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UnitName_Ex1 {
            get {
                return ResourceManager.GetString("UnitName_Ex1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「拡張ユニット2」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UnitName_Ex2 {
            get {
                return ResourceManager.GetString("UnitName_Ex2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「拡張ユニット3」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UnitName_Ex3 {
            get {
                return ResourceManager.GetString("UnitName_Ex3", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
