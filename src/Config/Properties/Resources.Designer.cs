namespace Config.Properties {
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronlyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスに使用される、キャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    SingleAssemblyComponentResourceManager temp = new SingleAssemblyComponentResourceManager(typeof(Resources));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   リソース ルックアップで現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。厳密に型指定されたこのリソース クラスを使用して、すべてのリソース ルックアップを実行します。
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
        ///   4:3 表示 (800×600) に似た一致を検索します。
        /// </summary>
        internal static string CmbDisplaySizeItem1 {
            get {
                return ResourceManager.GetString("CmbDisplaySizeItem1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   既存のキー割当と重複しています。
        /// </summary>
        internal static string ConflictAssignment {
            get {
                return ResourceManager.GetString("ConflictAssignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー に似た一致を検索します。
        /// </summary>
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プレイヤー名は3バイト以内にしてください に似た一致を検索します。
        /// </summary>
        internal static string ErrorPlayerName {
            get {
                return ResourceManager.GetString("ErrorPlayerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   170602.exe が見つかりませんでした。
        ///再インストールしてみてください。
        /// に似た一致を検索します。
        /// </summary>
        internal static string ExeNotFound {
            get {
                return ResourceManager.GetString("ExeNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   170602.exe の起動に失敗しました に似た一致を検索します。
        /// </summary>
        internal static string FailedToLaunch {
            get {
                return ResourceManager.GetString("FailedToLaunch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   更新に失敗しました。
        ///RefRainConfig.exe を再起動して、もう一度チェックを行ってください。
        /// に似た一致を検索します。
        /// </summary>
        internal static string FailedToUpdate {
            get {
                return ResourceManager.GetString("FailedToUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   お知らせ に似た一致を検索します。
        /// </summary>
        internal static string Notice {
            get {
                return ResourceManager.GetString("Notice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存 に似た一致を検索します。
        /// </summary>
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存して起動するぜ に似た一致を検索します。
        /// </summary>
        internal static string SaveAndLaunch {
            get {
                return ResourceManager.GetString("SaveAndLaunch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Twitterインストール検索アシスタントの起動に失敗しました。
        ///お手数ですが、自分自身で170602(RR)_Twitter_jp.zip
        ///を入手し、ゲーム同梱のinetc32.dllと入れ替えてください。
        /// に似た一致を検索します。
        /// </summary>
        internal static string TwitterNotFound {
            get {
                return ResourceManager.GetString("TwitterNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   config.txt への書き込みに失敗しました に似た一致を検索します。
        /// </summary>
        internal static string WritingError {
            get {
                return ResourceManager.GetString("WritingError", resourceCulture);
            }
        }
    }
}
