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
    internal class AppException {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppException() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LoggingUnitUtility.Resource.AppException", typeof(AppException).Assembly);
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
        ///   「カラム数が不正です。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnCount_Invalid {
            get {
                return ResourceManager.GetString("ColumnCount_Invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Excel がインストールされていません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExcelNotInstalled {
            get {
                return ResourceManager.GetString("ExcelNotInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「行数が不正です。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LineCount_Invalid {
            get {
                return ResourceManager.GetString("LineCount_Invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「計測周期が不正です。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LoggingCycle_OutOfRange {
            get {
                return ResourceManager.GetString("LoggingCycle_OutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「計測項目が不正です。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LoggingItem_Invalid {
            get {
                return ResourceManager.GetString("LoggingItem_Invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「計測モードが不正です。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LoggingMode_OutOfRange {
            get {
                return ResourceManager.GetString("LoggingMode_OutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「計測開始時刻が不正です。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartTime_OutOfRange {
            get {
                return ResourceManager.GetString("StartTime_OutOfRange", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
