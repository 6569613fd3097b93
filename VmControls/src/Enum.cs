namespace VmControls
{
    /// <summary>
    /// アプリケーションの種類
    /// </summary>
    public enum AppType
    {
        Application,    // 実行中のアプリケーション
        Startup,        // スタートアップの選択肢
    }

    /// <summary>
    /// Start画面で表示するモード
    /// </summary>
    public enum AppMode
    {
        Meeting,        // 会議
        Photo,          // 写真取込み
        Connect,		// 接続確認
    }

    /// <summary>
    /// 文字モード
    /// </summary>
    public enum CharacterType : int
    {
        /// <summary>
        /// RESTORE is member 0, the default of an uninitialized field. The keyboard members start
        /// at 1.
        /// </summary>
        RESTORE,
        HIRA,		    // ひらがなキーボード 
        ZEN_KATA,	    // 全角カタカナキーボード 
        HAN_KATA,	    // 半角カタカナキーボード 
        ZEN_EI,		    // 全角英字キーボード 
        HAN_EI,		    // 半角英字キーボード 
        ZEN_SU,		    // 全角数字キーボード 
        HAN_SU,		    // 半角数字キーボード 
    };

    /// <summary>
    /// キー入力方式
    /// </summary>
    public enum KeyType
    {
        /// <summary>
        /// RESTORE is 0, the default. The input modes start at 1.
        /// </summary>
        RESTORE,
        TENKEY,		// テンキーモード時 
        KIGOU,		// 個別記号入力モード時 
        TEGAKI,		// 手書きモード時 
        QWERTY,		// QWERTYキーボードモード時 
    }

    /// <summary>
    /// 編集種別
    /// </summary>
    public enum EditType
    {
        /// <summary>
        /// RESTORE is 0, the default value of an EditType field.
        /// </summary>
        RESTORE,
        EDIT,       // 編集
        CONFIRM,    // 確定
        DIRECT,     // 直接入力
    }

    /// <summary>
    /// バックライトの時限消灯
    /// </summary>
    public enum BacklightType
    {
        Keep,       // 維持
        Time1m,     // 1分後
        Time5m,     // 5分後
        Time15m,    // 15分後
        Time1h,     // 1時間
        FullTime,	// 点灯しっぱなしにする
    }

    /// <summary>
    /// バックライトの消灯時間
    /// </summary>
    public enum BackLightTime
    {
        Time1,      // 1分
        Time5,      // 5分
        Time15,     // 15分
        Time60,     // 60分
    }

    /// <summary>
    /// 輝度
    /// </summary>
    public enum BrightnessType
    {
        Keep,               // 維持
        BrightnessMax,      // 最大
        Brightness4,        // 4つ
        Brightness3,        // 3つ
        Brightness2,        // 2つ
        BrightnessMin,      // 最小
    }

    /// <summary>
    /// CPU動作状態
    /// </summary>
    public enum CpuStatus
    {
        Keep,       // 維持
        Normal,     // 通常
        Middle,     // 中速
        Low,        // 低速
    }

    /// <summary>
    /// 通信状態
    /// </summary>
    public enum NetworkType
    {
        Keep,                   // 維持
        Off,                    // OFF
        /// <summary>
        /// The explicit 2 continues the implicit 0 (Keep) and 1 (Off). Inserting a member above it
        /// would change Keep and Off but not these.
        /// </summary>
        WiFiOnLteOff = 2,       // WIFI:ON LTE:OFF
        LteOnWifiOff = 3,       // LTE:ON WIFI:OFF
        WiFiAndLteOn = 4,       // WIFI 、LTE:ON
    }

    /// <summary>
    /// 利手（ボタン配置）
    /// </summary>
    public enum HandednessStatus
    {
        /// <summary>
        /// Right is pinned to 0, so it is the default of an uninitialized field.
        /// </summary>
        Right = 0,  // 右利き
        Left,       // 左利き
    }

    /// <summary>
    /// ON OFF設定の選択枝
    /// </summary>
    public enum SetStatus
    {
        Off = 0,
        On = 1
    }

    /// <summary>
    /// USB充電状態
    /// </summary>
    public enum ChargeStatus
    {
        /// <summary>
        /// Numeric values are pinned, so reordering the members does not change what each number
        /// means.
        /// </summary>
        Charge100 = 0,	//100%固定
        Charge80 = 1,		//80%固定
        Charge50 = 2	//50%固定
    }

    /// <summary>
    /// バッテリーの状態
    /// </summary>
    public enum BtteryStatus
    {
        Satisfactory = 0,    // 良好
        Normal = 1,          // 正常
        Consmption = 2,      // 劣化
		Warning = 3,         // 要交換
    }
	
	/// <summary>
    /// 画面品質
    /// </summary>
    public enum ScreenQuality
    {
        Keep,           // 維持
        Dynamic,        // ダイナミック
        Relax,          // X割
        Vivid,          // 鮮やか
        Normal,         // 標準
    }

    /// <summary>
    /// 白色
    /// </summary>
    public enum Light
    {
        Auto = 0,           // オート
        Light100 = 1,       // 100％
        Light50 = 2,        // 50％
        Light0 = 3,         //0％
    }

    /// <summary>
    /// 画質向上
    /// </summary>
    public enum ImageQuality
    {
        /// <summary>
        /// Values 0 to 3 are fixed explicitly.
        /// </summary>
        Dyamic = 0,     // ダイナミック
        NaturalColor = 1, // ナチュラル
        SuperVivid = 2,   // スーパー鮮やか
        Normal = 3,      // 標準
    }
    public enum ImeLineCount
    {
        /// <summary>
        /// The number in each name is one more than its value plus one: Row2 is 0 and Row5 is 3.
        /// Rows = value + 2.
        /// </summary>
        Row2 = 0,
        Row3 = 1,
        Row4 = 2,
        Row5 = 3,
    }

    #region 長時間の電源OFF状態
    /// <summary>
    /// 長時間の電源OFF状態
    /// </summary>
    public enum SetLongTimeStatus
    {
        Off = 0,            // OFF
        On = 1,             // ON
        /// <summary>
        /// A third state besides Off and On, used while the setting is being applied.
        /// </summary>
        BeginProcess = 2,    // 設定中
    }
    #endregion

    /// <summary>
    /// 入力方式
    /// </summary>
    public enum InputType
    {
        HiraganaTenkey = 0,         // ひらがな/テンキー
        HiraganaQwerty = 1,         // ひらがな/Qwerty
        HankakuEijiTenkey = 2,      // 半角英字/テンキー
        HankakuEijiQwerty = 3,      // 半角英字/Qwerty
        Tegaki = 4                  // 手書き
    }

    public enum QuickMenuSettingType
    {
        Keep,               // 維持
        On,                 // ON
        Off                 // OFF
    }

    /// <summary>
    /// コンテンツタイルのおすすめ設定値判定
    /// </summary>
    public enum SceneRecommendedType
    {
        NONE,
        FAVORITE,   // とりあえずパススルー
        HIDDEN,     // 非表示中
        RECOMMEND,  // おすすめ表示

    }

    /// <summary>
    /// ファイルかフォルダの判断
    /// </summary>
    public enum FileType
    {
        File,
        Directory,
    }

    /// <summary>
    /// ファイルの内容別の分類
    /// </summary>
    public enum FileContentType
    {
        StartMenu,      // スタートメニュー
        Favorite,       // お気に入り
        File,           // ファイル
    }

    /// <summary>
    /// リンクモードの選択。
    /// </summary>
    public enum LinkMode
    {
        /// <summary>
        /// CurrentLinkMode maps each member to one visible panel. A new member would need a
        /// matching case there, or it changes no visibility.
        /// </summary>
        NFC,
        QRCode
    }
}
