#pragma warning disable 1591

namespace LanguageResources.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class Resources {
        
        /// <summary>
        /// Holds the one ResourceManager that every string getter shares. It stays null until the
        /// ResourceManager property is first read, so loading the class does not open the embedded
        /// resources; the first string read in a process triggers that work.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture handed to every GetString call. It is null by default, and while it is null each
        /// lookup uses the calling thread's CurrentUICulture at the moment of the call, not a
        /// culture fixed when the class was loaded. Being static, it is shared by all threads and
        /// all callers.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is internal and empty because every member is static; no instance is
        /// ever needed, and code outside this assembly cannot create one.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            // Creates the manager on first use and returns the same object on every later read.
            // All string properties below reach the resources only through this getter, so this is
            // the single place that decides which assembly and base name the lookups use.
            get {
                // The null check takes no lock, so two threads reading this for the first time
                // together can each build a manager; the later assignment replaces the earlier
                // one, and since both use the same base name and assembly, lookups through either
                // return the same strings.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the manifest name of the embedded .resources file,
                    // here the namespace plus Properties.Resources. If no resources exist under
                    // that name, GetString throws MissingManifestResourceException rather than
                    // returning null. Satellite assemblies for other cultures are located relative
                    // to the assembly that contains this class.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanguageResources.Properties.Resources", typeof(Resources).Assembly);
                    // Stored for reuse because ResourceManager keeps each culture's loaded
                    // resource set internally; reusing one manager means later lookups hit those
                    // loaded sets instead of reading the assembly again.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべてのリソース参照に対して現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            // Returns whatever was last assigned, or null if nothing was. Null here does not mean
            // no culture applies: it means each lookup falls back to the calling thread's
            // CurrentUICulture.
            get {
                return resourceCulture;
            }
            // The setter is static and unsynchronized: a value assigned on one thread changes the
            // culture used by lookups on every thread from then on.
            set {
                // Only this field changes; strings that callers already fetched keep their old
                // language, so anything displayed must be read again from these properties to show
                // the new culture. Assigning null returns to the thread's CurrentUICulture.
                // Example: after setting fr-FR, a lookup tries fr-FR resources, then fr, then the
                // neutral resources embedded in this assembly.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Returns the entry whose key is exactly ADMIN_APL_KEYBOARD_SCT_BIND_TITLE, looked up in
        /// resourceCulture or, when that is null, in the thread's CurrentUICulture. Every property
        /// in this class has this shape, and the string literal, not the property name, decides
        /// which .resx entry is read: renaming the property alone keeps working, while editing the
        /// literal alone breaks the lookup.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_BIND_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_BIND_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString matches keys case-sensitively by default, so the literal must match the .resx
        /// name letter for letter, including upper case. A key found in no culture, not even the
        /// neutral one, makes the getter return null instead of throwing.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_BTN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_BTN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// No text is kept in this class; each read calls GetString again. That is cheap after the
        /// first read because the manager keeps the culture's resource set loaded.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_EDIT_BTN {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_EDIT_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// If this is the first string read in the process, it also triggers creation of the shared
        /// manager through the ResourceManager getter before the lookup runs.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_INPUT_REGIST_BTN {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_INPUT_REGIST_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_APL_KEYBOARD_SCT_KEY, _KEY_DESCRIPTION and _KEY_NAME are three unrelated entries
        /// that only share a prefix; nothing here derives one text from another.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_KEY {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        /// Read independently of ADMIN_APL_KEYBOARD_SCT_KEY; a culture that translates one of the
        /// two but not the other shows them in different languages, because fallback is decided key
        /// by key.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_KEY_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_KEY_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns text only; it holds no key data of its own, and any key value shown beside this
        /// label has to come from the caller.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_KEY_NAME {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_KEY_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        /// First of several ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_* entries, which sit here in
        /// alphabetical order of their keys (ALT, COMBINATION, CTRL, DESCRIPTION, MAIN_TITLE,
        /// SHIFT, WIN); this class sets no display order for them.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_ALT {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_ALT", resourceCulture);
            }
        }
        
        /// <summary>
        /// When the satellite assembly for the current culture lacks this key, the lookup moves to
        /// the parent culture and then to the neutral resources. A partly translated culture
        /// therefore shows mixed-language text rather than null.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_COMBINATION {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_COMBINATION", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_COMBINATION_DESCRIPTION is a separate entry from
        /// ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_COMBINATION, not a suffix appended to it; callers
        /// showing both read both properties.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_COMBINATION_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_COMBINATION_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like its ALT, SHIFT and WIN neighbours, this returns a label string only; the getters do
        /// not read or compare any keyboard state.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_CTRL {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_CTRL", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns a string or null and never supplies default text of its own; a caller that binds
        /// this to a label sees null only when the key is absent from every culture's resources.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// MAIN_TITLE keys exist under several prefixes in this class; each is its own entry, and
        /// changing one in the .resx leaves the others as they were.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_MAIN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_MAIN_TITLE", resourceCulture);
            }
        }
        
        public static string ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_SHIFT {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_SHIFT", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString returns the stored value unchanged, including any line breaks or spacing
        /// written into the .resx; this getter does no trimming or formatting.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_WIN {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_KEY_REGIST_WIN", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_APL_KEYBOARD_SCT_KEY_SORT_DESCRIPTION and
        /// ADMIN_APL_KEYBOARD_SCT_SHEET_SORT_DESCRIPTION are distinct entries, so their texts can
        /// diverge per culture.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_KEY_SORT_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_KEY_SORT_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Any read can throw MissingManifestResourceException when neither the chosen culture nor
        /// the neutral resources can be found, not only return null; this getter does not catch it.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_RESET_BTN {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_RESET_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_APL_KEYBOARD_SCT_SHEET_* entries start here. Each is an independent GetString
        /// call, so a screen that reads several of them while another thread changes Culture can
        /// end up with some texts in the old language and some in the new.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_SHEET_BIND_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_SHEET_BIND_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key text, not any screen layout, fixes where this property appears:
        /// SHEET_EDIT_APL_TITLE sorts before SHEET_EDIT_DELETE_BTN simply because A precedes D.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_SHEET_EDIT_APL_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_SHEET_EDIT_APL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString throws InvalidOperationException if the entry under this key holds something
        /// other than a string, for example if it is re-added to the .resx as a file or image
        /// resource.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_SHEET_EDIT_DELETE_BTN {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_SHEET_EDIT_DELETE_BTN", resourceCulture);
            }
        }
        
        public static string ADMIN_APL_KEYBOARD_SCT_SHEET_EDIT_NAME_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_SHEET_EDIT_NAME_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the text stored under this key and nothing more; whether there is any data to
        /// show is decided by callers, not here.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_SHEET_EDIT_NO_BIND_DATA {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_SHEET_EDIT_NO_BIND_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_APL_KEYBOARD_SCT_SHEET_EDIT_REGIST_BTN and ADMIN_APL_KEYBOARD_SCT_INPUT_REGIST_BTN
        /// are separate entries; translating one does not change the other.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_SHEET_EDIT_REGIST_BTN {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_SHEET_EDIT_REGIST_BTN", resourceCulture);
            }
        }
        
        public static string ADMIN_APL_KEYBOARD_SCT_SHEET_EDIT_SELECT_BTN {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_SHEET_EDIT_SELECT_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three sort-button keys exist in this group (SHEET_EDIT_SORT_BTN, SHEET_SETTING_SORT_BTN
        /// and SORT_BTN); each is looked up on its own.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_SHEET_EDIT_SORT_BTN {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_SHEET_EDIT_SORT_BTN", resourceCulture);
            }
        }
        
        public static string ADMIN_APL_KEYBOARD_SCT_SHEET_EDIT_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_SHEET_EDIT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// SHEET_SETTING_DELETE_BTN and SHEET_EDIT_DELETE_BTN are distinct keys; editing one entry
        /// in the .resx leaves the other unchanged.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_SHEET_SETTING_DELETE_BTN {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_SHEET_SETTING_DELETE_BTN", resourceCulture);
            }
        }
        
        public static string ADMIN_APL_KEYBOARD_SCT_SHEET_SETTING_SORT_BTN {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_SHEET_SETTING_SORT_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// There is no setter: the program cannot change this text at run time except by switching
        /// Culture so that a different culture's entry is read.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_SHEET_SETTING_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_SHEET_SETTING_TITLE", resourceCulture);
            }
        }
        
        public static string ADMIN_APL_KEYBOARD_SCT_SHEET_SORT_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_SHEET_SORT_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_APL_KEYBOARD_SCT_SHEET_TITLE sorts after every ADMIN_APL_KEYBOARD_SCT_SHEET_* key
        /// with a longer middle part, because S in SORT precedes T in TITLE.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_SHEET_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_SHEET_TITLE", resourceCulture);
            }
        }
        
        public static string ADMIN_APL_KEYBOARD_SCT_SORT_BTN {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_SORT_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Passes resourceCulture explicitly instead of letting the manager pick the culture
        /// itself; that explicit argument is what lets the Culture property override the thread's
        /// UI culture for every lookup.
        /// </summary>
        public static string ADMIN_APL_KEYBOARD_SCT_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_APL_KEYBOARD_SCT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal ADMIN_APL_KYBOARD_SCT_CREATE_BTN is spelled as it stands and therefore sorts
        /// after every ADMIN_APL_KEYBOARD_SCT_* key. The .resx entry must carry the identical
        /// spelling; changing it on only one side makes GetString return null.
        /// </summary>
        public static string ADMIN_APL_KYBOARD_SCT_CREATE_BTN {
            get {
                return ResourceManager.GetString("ADMIN_APL_KYBOARD_SCT_CREATE_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// First of the ADMIN_APL_LINK_* keys. The returned text reflects the culture at the time
        /// of the read, so copies that callers keep go stale after Culture changes.
        /// </summary>
        public static string ADMIN_APL_LINK_BTN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_APL_LINK_BTN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain label lookup; this class performs no connection work of any kind and reads nothing
        /// but the embedded resources.
        /// </summary>
        public static string ADMIN_APL_LINK_CONNECT {
            get {
                return ResourceManager.GetString("ADMIN_APL_LINK_CONNECT", resourceCulture);
            }
        }
        
        public static string ADMIN_APL_LINK_MAIN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_APL_LINK_MAIN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns only the localized label stored under this key; no network value is read, stored
        /// or checked by this class.
        /// </summary>
        public static string ADMIN_APL_LINK_NETWORK_PASSWORD {
            get {
                return ResourceManager.GetString("ADMIN_APL_LINK_NETWORK_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        /// A separate entry from ADMIN_APL_LINK_NETWORK_PASSWORD; the description is not built from
        /// the label, so both must exist in the .resx for both to show translated text.
        /// </summary>
        public static string ADMIN_APL_LINK_NETWORK_PASSWORD_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_APL_LINK_NETWORK_PASSWORD_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADMIN_APL_LINK_NETWORK_PASSWORD_DISP {
            get {
                return ResourceManager.GetString("ADMIN_APL_LINK_NETWORK_PASSWORD_DISP", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_APL_LINK_NETWORK_SSID and LINK_MTG_CONNECT_INFO_SSID are different keys and can
        /// hold different texts.
        /// </summary>
        public static string ADMIN_APL_LINK_NETWORK_SSID {
            get {
                return ResourceManager.GetString("ADMIN_APL_LINK_NETWORK_SSID", resourceCulture);
            }
        }
        
        public static string ADMIN_APL_LINK_START_MEETING {
            get {
                return ResourceManager.GetString("ADMIN_APL_LINK_START_MEETING", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_APL_LINK_TDL_START and its _DESCRIPTION partner are fetched by separate calls; a
        /// culture translating only one of them shows the two in different languages, since
        /// fallback works per key.
        /// </summary>
        public static string ADMIN_APL_LINK_TDL_START {
            get {
                return ResourceManager.GetString("ADMIN_APL_LINK_TDL_START", resourceCulture);
            }
        }
        
        public static string ADMIN_APL_LINK_TDL_START_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_APL_LINK_TDL_START_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_APL_MAIN_TITLE sits after the ADMIN_APL_LINK_* keys because the properties follow
        /// the order of the key names, not a screen or menu order.
        /// </summary>
        public static string ADMIN_APL_MAIN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_APL_MAIN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_APL_OTHER_BTN_TITLE and ADMIN_SYS_OTHER_BTN_TITLE are different keys, so the two
        /// texts can differ.
        /// </summary>
        public static string ADMIN_APL_OTHER_BTN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_APL_OTHER_BTN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_APL_SCT_APL_* keys begin here; they are separate from the ADMIN_APL_KEYBOARD_SCT_*
        /// entries above despite the shared SCT part.
        /// </summary>
        public static string ADMIN_APL_SCT_APL_ACTIVE_BTN {
            get {
                return ResourceManager.GetString("ADMIN_APL_SCT_APL_ACTIVE_BTN", resourceCulture);
            }
        }
        
        public static string ADMIN_APL_SCT_APL_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_APL_SCT_APL_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the stored text for this key; any selection state the text refers to is kept by
        /// callers, since this class holds no state besides the manager and the culture.
        /// </summary>
        public static string ADMIN_APL_SCT_APL_DESELECT_BTN {
            get {
                return ResourceManager.GetString("ADMIN_APL_SCT_APL_DESELECT_BTN", resourceCulture);
            }
        }
        
        public static string ADMIN_APL_SCT_APL_LIST_BTN {
            get {
                return ResourceManager.GetString("ADMIN_APL_SCT_APL_LIST_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_APL_SCT_APL_REGIST_BTN is another independent entry; a missing translation here
        /// falls back on its own without affecting neighbouring keys.
        /// </summary>
        public static string ADMIN_APL_SCT_APL_REGIST_BTN {
            get {
                return ResourceManager.GetString("ADMIN_APL_SCT_APL_REGIST_BTN", resourceCulture);
            }
        }
        
        public static string ADMIN_APL_SCT_APL_SEARCH_BTN {
            get {
                return ResourceManager.GetString("ADMIN_APL_SCT_APL_SEARCH_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, it returns a new lookup result each time; comparing the result
        /// by reference with an earlier read is not meaningful, only string equality is.
        /// </summary>
        public static string ADMIN_APL_SCT_APL_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_APL_SCT_APL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_APL_SCT_SORT_DESCRIPTION and ADMIN_APL_KEYBOARD_SCT_KEY_SORT_DESCRIPTION are both
        /// present as separate entries; editing one does not change the other.
        /// </summary>
        public static string ADMIN_APL_SCT_SORT_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_APL_SCT_SORT_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last ADMIN_APL_* key; ADMIN_NOTIFICATION_* keys follow in name order.
        /// </summary>
        public static string ADMIN_APL_SMARTINPUT_BTN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_APL_SMARTINPUT_BTN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_NOTIFICATION_* keys begin here. As with every getter, a missing resource assembly
        /// makes this throw MissingManifestResourceException, while a missing key alone returns
        /// null.
        /// </summary>
        public static string ADMIN_NOTIFICATION_CANCEL_BUTTON {
            get {
                return ResourceManager.GetString("ADMIN_NOTIFICATION_CANCEL_BUTTON", resourceCulture);
            }
        }
        
        public static string ADMIN_NOTIFICATION_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_NOTIFICATION_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// The label text is all this returns; the checked state of any checkbox is not kept or
        /// read here.
        /// </summary>
        public static string ADMIN_NOTIFICATION_EXTRA_CHECKBOX {
            get {
                return ResourceManager.GetString("ADMIN_NOTIFICATION_EXTRA_CHECKBOX", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_NOTIFICATION_OK_BUTTON and MSG_OK_BTN are different keys, so an OK label can read
        /// differently depending on which property a caller uses.
        /// </summary>
        public static string ADMIN_NOTIFICATION_OK_BUTTON {
            get {
                return ResourceManager.GetString("ADMIN_NOTIFICATION_OK_BUTTON", resourceCulture);
            }
        }
        
        public static string ADMIN_NOTIFICATION_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_NOTIFICATION_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TOAST pair is looked up exactly like the other ADMIN_NOTIFICATION_* entries; only
        /// the key, and so the .resx entry read, differs.
        /// </summary>
        public static string ADMIN_NOTIFICATION_TOAST_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_NOTIFICATION_TOAST_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADMIN_NOTIFICATION_TOAST_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_NOTIFICATION_TOAST_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The prefix ADMIN_OTH is used as it stands; the key sorts between the
        /// ADMIN_NOTIFICATION_* and ADMIN_SYS_* keys, and the .resx name must match it exactly.
        /// </summary>
        public static string ADMIN_OTH_HELP_BTN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_OTH_HELP_BTN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_CPU_* entries begin here. The LOW, MIDDLE and NORMAL radio labels below appear
        /// in alphabetical key order, not in any order of the options themselves.
        /// </summary>
        public static string ADMIN_SYS_CPU_BTN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_CPU_BTN_TITLE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_CPU_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_CPU_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_CPU_LOW_RADIO {
            get {
                return ResourceManager.GetString("ADMIN_SYS_CPU_LOW_RADIO", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_CPU_MAIN_TITLE falls between LOW_RADIO and MIDDLE_RADIO only because MA sorts
        /// between LO and MI.
        /// </summary>
        public static string ADMIN_SYS_CPU_MAIN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_CPU_MAIN_TITLE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_CPU_MIDDLE_RADIO {
            get {
                return ResourceManager.GetString("ADMIN_SYS_CPU_MIDDLE_RADIO", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_CPU_NORMAL_RADIO {
            get {
                return ResourceManager.GetString("ADMIN_SYS_CPU_NORMAL_RADIO", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_ENV_* keys begin here; each is a plain label or description lookup with no
        /// environment checks in this class.
        /// </summary>
        public static string ADMIN_SYS_ENV_DISPLAY_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_ENV_DISPLAY_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// LEFT, POS and RIGHT sort alphabetically, which is why ADMIN_SYS_ENV_DISPLAY_POS sits
        /// between the two side labels.
        /// </summary>
        public static string ADMIN_SYS_ENV_DISPLAY_LEFT {
            get {
                return ResourceManager.GetString("ADMIN_SYS_ENV_DISPLAY_LEFT", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_ENV_DISPLAY_POS {
            get {
                return ResourceManager.GetString("ADMIN_SYS_ENV_DISPLAY_POS", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_ENV_DISPLAY_RIGHT {
            get {
                return ResourceManager.GetString("ADMIN_SYS_ENV_DISPLAY_RIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_ENV_HOWTO_DESCRIPTION and ADMIN_SYS_ENV_HOWTO_TITLE are read by separate
        /// calls; reading both during a Culture change can mix languages between them.
        /// </summary>
        public static string ADMIN_SYS_ENV_HOWTO_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_ENV_HOWTO_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_ENV_HOWTO_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_ENV_HOWTO_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_ENV_KEYBOARD_SHORTCUT is a different key from the ADMIN_APL_KEYBOARD_SCT_*
        /// entries; none of them refer to each other here.
        /// </summary>
        public static string ADMIN_SYS_ENV_KEYBOARD_SHORTCUT {
            get {
                return ResourceManager.GetString("ADMIN_SYS_ENV_KEYBOARD_SHORTCUT", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_ENV_KEYBOARD_SHORTCUT_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_ENV_KEYBOARD_SHORTCUT_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns only the title text; no setting values are read or written by this class.
        /// </summary>
        public static string ADMIN_SYS_ENV_SETTING_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_ENV_SETTING_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_HAND_* keys begin here, with LEFT_HAND before MAIN_TITLE before RIGHT_HAND in
        /// name order.
        /// </summary>
        public static string ADMIN_SYS_HAND_BTN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_HAND_BTN_TITLE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_HAND_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_HAND_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// LEFT_HAND and LEFT_HAND_DESCRIPTION are separate entries; a culture that lacks only the
        /// description falls back for that key alone.
        /// </summary>
        public static string ADMIN_SYS_HAND_LEFT_HAND {
            get {
                return ResourceManager.GetString("ADMIN_SYS_HAND_LEFT_HAND", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_HAND_LEFT_HAND_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_HAND_LEFT_HAND_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_HAND_MAIN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_HAND_MAIN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// RIGHT_HAND mirrors LEFT_HAND as a separate key; the two texts are not related by
        /// anything in this class.
        /// </summary>
        public static string ADMIN_SYS_HAND_RIGHT_HAND {
            get {
                return ResourceManager.GetString("ADMIN_SYS_HAND_RIGHT_HAND", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_HAND_RIGHT_HAND_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_HAND_RIGHT_HAND_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_HELP_BTN_TITLE and ADMIN_OTH_HELP_BTN_TITLE are different keys that can carry
        /// different texts.
        /// </summary>
        public static string ADMIN_SYS_HELP_BTN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_HELP_BTN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_IMAGE_* keys begin here; this getter returns text only and does nothing with
        /// images.
        /// </summary>
        public static string ADMIN_SYS_IMAGE_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IMAGE_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_IMAGE_DYNAMIC, _NORMAL, _RELAX and _VIVID each have a matching _DESCRIPTION
        /// key. The pairing exists only in the names; nothing here checks that both entries of a
        /// pair are present.
        /// </summary>
        public static string ADMIN_SYS_IMAGE_DYNAMIC {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IMAGE_DYNAMIC", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IMAGE_DYNAMIC_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IMAGE_DYNAMIC_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IMAGE_MAIN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IMAGE_MAIN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_IMAGE_MODE_BTN_TITLE sorts between MAIN_TITLE and NORMAL by key name only.
        /// </summary>
        public static string ADMIN_SYS_IMAGE_MODE_BTN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IMAGE_MODE_BTN_TITLE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IMAGE_NORMAL {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IMAGE_NORMAL", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the description stored for this key; if it is missing in the current culture,
        /// the neutral text is used instead, even if the matching label is translated.
        /// </summary>
        public static string ADMIN_SYS_IMAGE_NORMAL_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IMAGE_NORMAL_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IMAGE_RELAX {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IMAGE_RELAX", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IMAGE_RELAX_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IMAGE_RELAX_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_IMAGE_VIVID and its description close the ADMIN_SYS_IMAGE_* group;
        /// ADMIN_SYS_IME_* keys follow.
        /// </summary>
        public static string ADMIN_SYS_IMAGE_VIVID {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IMAGE_VIVID", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IMAGE_VIVID_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IMAGE_VIVID_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_IME_* keys begin here and run to ADMIN_SYS_IME_USER_DICTIONARY_REGIST; each is
        /// a plain text lookup, and this class has no input-method behaviour.
        /// </summary>
        public static string ADMIN_SYS_IME_ATOK_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_ATOK_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_ATOK_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_ATOK_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns label text only; any change the label describes happens elsewhere.
        /// </summary>
        public static string ADMIN_SYS_IME_CHANGE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_IME_CONNECTION_SETTING and its _DESCRIPTION are separate entries read by
        /// separate calls.
        /// </summary>
        public static string ADMIN_SYS_IME_CONNECTION_SETTING {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_CONNECTION_SETTING", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_CONNECTION_SETTING_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_CONNECTION_SETTING_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in IMEASSIST with no separator as it stands, while
        /// ADMIN_SYS_IME_INPUT_ASSIST uses one; each literal must match its own .resx entry.
        /// </summary>
        public static string ADMIN_SYS_IME_DEFAULT_IMEASSIST {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_DEFAULT_IMEASSIST", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_DEFAULT_IMEASSIST_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_DEFAULT_IMEASSIST_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_DISPLAY_LAYOUT {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_DISPLAY_LAYOUT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns text only; this class stores no display option for the mark or the layout above.
        /// </summary>
        public static string ADMIN_SYS_IME_DISPLAY_MARK {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_DISPLAY_MARK", resourceCulture);
            }
        }
        
        /// <summary>
        /// Despite COUNT in the key, this returns a string, not a number. The getter does no
        /// formatting, so if the text needs a value filled in, the caller must supply it, for
        /// instance with string.Format.
        /// </summary>
        public static string ADMIN_SYS_IME_HAND_WRITE_ITEM_COUNT {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_HAND_WRITE_ITEM_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_IME_HAND_WRITE_RECT and ADMIN_SYS_IME_HAND_WRITE_RECT_DISCRIPT are separate
        /// entries; the second is not derived from the first.
        /// </summary>
        public static string ADMIN_SYS_IME_HAND_WRITE_RECT {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_HAND_WRITE_RECT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in DISCRIPT as it stands; the .resx must use the identical spelling, since
        /// GetString compares names exactly.
        /// </summary>
        public static string ADMIN_SYS_IME_HAND_WRITE_RECT_DISCRIPT {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_HAND_WRITE_RECT_DISCRIPT", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_INPUT_ASSIST {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_INPUT_ASSIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_IME_INPUT_DISPLAY_TYPE and its _DESCRIPTION are read independently; each falls
        /// back on its own if untranslated.
        /// </summary>
        public static string ADMIN_SYS_IME_INPUT_DISPLAY_TYPE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_INPUT_DISPLAY_TYPE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_INPUT_DISPLAY_TYPE_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_INPUT_DISPLAY_TYPE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_INPUT_HAND_WRITE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_INPUT_HAND_WRITE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three INPUT_MODE_* keys, CONVERSION_ONLY, DIRECT and EDITOR, appear in alphabetical
        /// order; the class implies no default mode.
        /// </summary>
        public static string ADMIN_SYS_IME_INPUT_MODE_CONVERSION_ONLY {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_INPUT_MODE_CONVERSION_ONLY", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_INPUT_MODE_DIRECT {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_INPUT_MODE_DIRECT", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_INPUT_MODE_EDITOR {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_INPUT_MODE_EDITOR", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_IME_INPUT_STYLE heads a group with an unnumbered description and numbered ones
        /// below.
        /// </summary>
        public static string ADMIN_SYS_IME_INPUT_STYLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_INPUT_STYLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_IME_INPUT_STYLE_DESCRIPTION and its numbered siblings 1 to 6 are seven
        /// independent entries. The unnumbered one is not a concatenation of the others; a caller
        /// wanting all of them reads each property.
        /// </summary>
        public static string ADMIN_SYS_IME_INPUT_STYLE_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_INPUT_STYLE_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numbered suffixes here run 1 to 6, so name order and numeric order agree; compare
        /// LINK_MTG_RESERVE_DESCRIPTION_* below, where 10 to 13 sort before 2.
        /// </summary>
        public static string ADMIN_SYS_IME_INPUT_STYLE_DESCRIPTION1 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_INPUT_STYLE_DESCRIPTION1", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_INPUT_STYLE_DESCRIPTION2 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_INPUT_STYLE_DESCRIPTION2", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_INPUT_STYLE_DESCRIPTION3 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_INPUT_STYLE_DESCRIPTION3", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_INPUT_STYLE_DESCRIPTION4 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_INPUT_STYLE_DESCRIPTION4", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_INPUT_STYLE_DESCRIPTION5 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_INPUT_STYLE_DESCRIPTION5", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_INPUT_STYLE_DESCRIPTION6 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_INPUT_STYLE_DESCRIPTION6", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_IME_INPUT_USER_DICTIONARY and the ADMIN_SYS_IME_USER_DICTIONARY_* keys are
        /// separate entries despite the similar names.
        /// </summary>
        public static string ADMIN_SYS_IME_INPUT_USER_DICTIONARY {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_INPUT_USER_DICTIONARY", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key names such as ADMIN_SYS_IME_KEY_TYPE_12KEY are plain identifiers; the digits belong
        /// to the name and are never parsed.
        /// </summary>
        public static string ADMIN_SYS_IME_KEY_TYPE_12KEY {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_KEY_TYPE_12KEY", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_KEY_TYPE_HANDWRITE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_KEY_TYPE_HANDWRITE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_KEY_TYPE_QWERTY {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_KEY_TYPE_QWERTY", resourceCulture);
            }
        }
        
        /// <summary>
        /// RESTORE is one more KEY_TYPE label; the four KEY_TYPE_* entries here are all independent
        /// lookups.
        /// </summary>
        public static string ADMIN_SYS_IME_KEY_TYPE_RESTORE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_KEY_TYPE_RESTORE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_IME_LEARN_RESET, _TITLE and _TITLE_DESCRIPTION form a chain of names but three
        /// separate entries; MSG_IME_LEARN_RESET_CONFIRM is yet another key.
        /// </summary>
        public static string ADMIN_SYS_IME_LEARN_RESET {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_LEARN_RESET", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_LEARN_RESET_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_LEARN_RESET_TITLE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_LEARN_RESET_TITLE_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_LEARN_RESET_TITLE_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_IME_MAIN_TITLE sits after the LEARN_RESET_* keys purely by name order.
        /// </summary>
        public static string ADMIN_SYS_IME_MAIN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_MAIN_TITLE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_READING {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_READING", resourceCulture);
            }
        }
        
        /// <summary>
        /// The STARTUP_DESCRIPTION, STARTUP_ICON and STARTUP_TYPE keys are read one by one; this
        /// class holds no startup option.
        /// </summary>
        public static string ADMIN_SYS_IME_STARTUP_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_STARTUP_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_STARTUP_ICON {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_STARTUP_ICON", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_STARTUP_TYPE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_STARTUP_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns a button label only; selecting dictionary items is up to callers.
        /// </summary>
        public static string ADMIN_SYS_IME_USER_DICTIONARY_ALL_SELECT {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_USER_DICTIONARY_ALL_SELECT", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_IME_USER_DICTIONARY_DELETE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_USER_DICTIONARY_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last ADMIN_SYS_IME_* key in name order; the ADMIN_SYS_INFO_* keys follow.
        /// </summary>
        public static string ADMIN_SYS_IME_USER_DICTIONARY_REGIST {
            get {
                return ResourceManager.GetString("ADMIN_SYS_IME_USER_DICTIONARY_REGIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_INFO_1 is the only numbered ADMIN_SYS_INFO_* key; the digit places it before
        /// the lettered keys such as AUTH_INFO.
        /// </summary>
        public static string ADMIN_SYS_INFO_1 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_1", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_INFO_AUTH_INFO {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_AUTH_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns only the label; any version shown beside it is supplied by callers, since this
        /// class reads nothing but resources.
        /// </summary>
        public static string ADMIN_SYS_INFO_BIOS_VER {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_BIOS_VER", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_INFO_BTN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_BTN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_INFO_ELEC_MANUAL starts a group with _DESCRIPTION, _REF and _OCEANS variants,
        /// all of which are separate entries.
        /// </summary>
        public static string ADMIN_SYS_INFO_ELEC_MANUAL {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_ELEC_MANUAL", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_INFO_ELEC_MANUAL_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_ELEC_MANUAL_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _OCEANS variants, such as ADMIN_SYS_INFO_ELEC_MANUAL_DESCRIPTION_OCEANS, are
        /// separate entries from their plain counterparts. This class does not choose between them;
        /// whichever property a caller reads decides the text shown.
        /// </summary>
        public static string ADMIN_SYS_INFO_ELEC_MANUAL_DESCRIPTION_OCEANS {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_ELEC_MANUAL_DESCRIPTION_OCEANS", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_INFO_ELEC_MANUAL_OCEANS {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_ELEC_MANUAL_OCEANS", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_INFO_ELEC_MANUAL_REF and ADMIN_SYS_INFO_ELEC_MANUAL_REF_OCEANS follow the same
        /// plain and _OCEANS pairing, each looked up under its own key.
        /// </summary>
        public static string ADMIN_SYS_INFO_ELEC_MANUAL_REF {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_ELEC_MANUAL_REF", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_INFO_ELEC_MANUAL_REF_OCEANS {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_ELEC_MANUAL_REF_OCEANS", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_INFO_ENV_TITLE is distinct from ADMIN_SYS_ENV_SETTING_TITLE; the two groups
        /// share no entries.
        /// </summary>
        public static string ADMIN_SYS_INFO_ENV_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_ENV_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_INFO_LICENSE_DESCRIPTION returns whatever text the .resx holds for this key,
        /// however long; the getter imposes no length limit.
        /// </summary>
        public static string ADMIN_SYS_INFO_LICENSE_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_LICENSE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_INFO_LICENSE_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_LICENSE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_INFO_MAIN_TITLE and ADMIN_SYS_INFO_SUB_TITLE are separate entries read by
        /// separate calls.
        /// </summary>
        public static string ADMIN_SYS_INFO_MAIN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_MAIN_TITLE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_INFO_MODEL_NAME {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_MODEL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        /// Label text only; no system value is queried here.
        /// </summary>
        public static string ADMIN_SYS_INFO_OS_VER {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_OS_VER", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_INFO_QUICKAGENT_VER {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_QUICKAGENT_VER", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_INFO_SUB_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_SUB_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_INFO_UPDATE starts a group of update-related labels; none of these getters
        /// performs or checks any update.
        /// </summary>
        public static string ADMIN_SYS_INFO_UPDATE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_UPDATE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_INFO_UPDATE_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_UPDATE_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the label; the time or value it introduces comes from callers, not from this
        /// lookup.
        /// </summary>
        public static string ADMIN_SYS_INFO_UPDATE_LAST_UPDATED {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_UPDATE_LAST_UPDATED", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_INFO_UPDATE_LIST_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_UPDATE_LIST_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// A text entry only; returning it does not test whether any list is empty, which is
        /// decided by the caller.
        /// </summary>
        public static string ADMIN_SYS_INFO_UPDATE_LIST_EMPTY {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_UPDATE_LIST_EMPTY", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_INFO_UPDATE_RUN {
            get {
                return ResourceManager.GetString("ADMIN_SYS_INFO_UPDATE_RUN", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_MAIN_TITLE sorts between the ADMIN_SYS_INFO_* and ADMIN_SYS_MAX_CHARGE_* keys
        /// by name.
        /// </summary>
        public static string ADMIN_SYS_MAIN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAIN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_MAX_CHARGE_100, _50 and _80 are ordered by key text, so 100 comes before 50
        /// and 80; callers that need numeric order must arrange them themselves.
        /// </summary>
        public static string ADMIN_SYS_MAX_CHARGE_100 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAX_CHARGE_100", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_MAX_CHARGE_50 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAX_CHARGE_50", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_MAX_CHARGE_80 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAX_CHARGE_80", resourceCulture);
            }
        }
        
        /// <summary>
        /// BATTERY_STATUS_1 and BATTERY_STATUS_2 are numbered entries next to the lettered status
        /// keys; the digits sort them first.
        /// </summary>
        public static string ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_1 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_1", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_2 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each BATTERY_STATUS level (CAUTION, GOOD, NORMAL, WARNING) has a plain key and a
        /// _DISPLAY key; both are fetched the same way and can hold different texts.
        /// </summary>
        public static string ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_CAUTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_CAUTION", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_CAUTION_DISPLAY {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_CAUTION_DISPLAY", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns only text; which status applies is worked out outside this class.
        /// </summary>
        public static string ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_GOOD {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_GOOD", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_GOOD_DISPLAY {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_GOOD_DISPLAY", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_NORMAL {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_NORMAL", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_NORMAL_DISPLAY is read on its own; a missing
        /// translation for it alone falls back to the neutral text.
        /// </summary>
        public static string ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_NORMAL_DISPLAY {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_NORMAL_DISPLAY", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_WARNING {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_WARNING", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_WARNING_DISPLAY {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_WARNING_DISPLAY", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_MAX_CHARGE_BTN_TITLE, _DESCRIPTION, _MAIN_TITLE and _STATUS_TITLE close this
        /// group as separate entries.
        /// </summary>
        public static string ADMIN_SYS_MAX_CHARGE_BTN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAX_CHARGE_BTN_TITLE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_MAX_CHARGE_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAX_CHARGE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_MAX_CHARGE_MAIN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAX_CHARGE_MAIN_TITLE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_MAX_CHARGE_STATUS_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_MAX_CHARGE_STATUS_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_* keys begin here; each getter returns text only and makes no network
        /// call.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_APPLY {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_APPLY", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_AUTO_ADD {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_AUTO_ADD", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_AUTO_GET_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_AUTO_GET_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_CANCEL, MSG_CANCEL_BTN and ADMIN_NOTIFICATION_CANCEL_BUTTON are
        /// separate keys; translating one leaves the others unchanged.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_CANCEL {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_CANCEL", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_CONNECT_FAST_SETTING {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_CONNECT_FAST_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_DEFAULT_GATEWAY and ADMIN_SYS_NETWORK_IPV6_DEFAULT_GATEWAY are
        /// different entries and are read independently.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_DEFAULT_GATEWAY {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_DEFAULT_GATEWAY", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_DEFAULT_NAME {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_DEFAULT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_DEFAULT_PRINTER is a different key from ADMIN_SYS_NETWORK_PRINER
        /// further below; each literal must match its own .resx name.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_DEFAULT_PRINTER {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_DEFAULT_PRINTER", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_DELETE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_DELETE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_DETAIL_SETTING_CHECK {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_DETAIL_SETTING_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_DNS_1 and _DNS_2 are two labels under their own keys; the digits are
        /// part of the names.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_DNS_1 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_DNS_1", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_DNS_2 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_DNS_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// DNS_AUTO_GET and DNS_INPUT are separate option labels; the class holds no choice between
        /// them.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_DNS_AUTO_GET {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_DNS_AUTO_GET", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_DNS_INPUT {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_DNS_INPUT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the label for this key; no protocol setting is stored or read here.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_INTERNET_PROTOCOL {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_INTERNET_PROTOCOL", resourceCulture);
            }
        }
        
        /// <summary>
        /// A label only; any address shown with it comes from the caller.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_IP_ADDRESS {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_IP_ADDRESS", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_IP_AUTO_GET {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_IP_AUTO_GET", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_IP_INPUT and ADMIN_SYS_NETWORK_IPV6_INPUT are different keys and can
        /// carry different texts.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_IP_INPUT {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_IP_INPUT", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_IPV4 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_IPV4", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_IPV6 starts a run of IPV6_* keys that mirror the IPv4 labels above
        /// under their own names.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_IPV6 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_IPV6", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_IPV6_ADDRESS {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_IPV6_ADDRESS", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_IPV6_AUTO_GET {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_IPV6_AUTO_GET", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_IPV6_DEFAULT_GATEWAY {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_IPV6_DEFAULT_GATEWAY", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_IPV6_DNS_1 and _2 are separate from the IPv4 DNS_1 and DNS_2 entries.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_IPV6_DNS_1 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_IPV6_DNS_1", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_IPV6_DNS_2 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_IPV6_DNS_2", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_IPV6_DNS_AUTO_GET {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_IPV6_DNS_AUTO_GET", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_IPV6_DNS_INPUT {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_IPV6_DNS_INPUT", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_IPV6_INPUT {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_IPV6_INPUT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in SUBNETPREFIX with no separator as it stands; the .resx must match that
        /// spelling exactly.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_IPV6_SUBNETPREFIX {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_IPV6_SUBNETPREFIX", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_LAN_* keys begin here; each is a plain lookup.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_LAN_ADDRESS {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_LAN_ADDRESS", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_LAN_AUTO_SCRIPT {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_LAN_AUTO_SCRIPT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in SETTINIG as it stands; the .resx must use the identical spelling, since
        /// a one-letter difference makes GetString return null.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_LAN_AUTO_SETTINIG {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_LAN_AUTO_SETTINIG", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_LAN_AUTO_STRUCTURE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_LAN_AUTO_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_LAN_AUTO_STRUCTURE_DESCRIPTION is read separately from
        /// ADMIN_SYS_NETWORK_LAN_AUTO_STRUCTURE.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_LAN_AUTO_STRUCTURE_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_LAN_AUTO_STRUCTURE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_LAN_LOCAL_PROXY_USE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_LAN_LOCAL_PROXY_USE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_LAN_PROXY starts the proxy labels; no proxy value is stored by this
        /// class.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_LAN_PROXY {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_LAN_PROXY", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in ADDRESSS with three S as it stands; renaming it on one side only breaks
        /// the lookup.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_LAN_PROXY_ADDRESSS {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_LAN_PROXY_ADDRESSS", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_LAN_PROXY_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_LAN_PROXY_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns label text only; any port shown beside it is supplied by callers.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_LAN_PROXY_PORT {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_LAN_PROXY_PORT", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_LAN_SETTING {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_LAN_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_LOCAL_NET is a separate entry from ADMIN_SYS_NETWORK_LAN_SETTING
        /// despite their related names.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_LOCAL_NET {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_LOCAL_NET", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_MAIN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_MAIN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_MB_* keys hold four labels (APN_NAME, PASS_NAME, PROTOCOL_NAME,
        /// USER_NAME); this class stores no account data, only text.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_MB_APN_NAME {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_MB_APN_NAME", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_MB_PASS_NAME {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_MB_PASS_NAME", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_MB_PROTOCOL_NAME {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_MB_PROTOCOL_NAME", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_MB_USER_NAME {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_MB_USER_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_NEW_BTN_TITLE returns the button label only.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_NEW_BTN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_NEW_BTN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_PRF_* keys begin here and run to ADMIN_SYS_NETWORK_PRF_WIFI_NAME.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_PRF_BASE_SETTING {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PRF_BASE_SETTING", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_PRF_BTN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PRF_BTN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The abbreviation CONTYPE is part of the key as it stands; the getter does not interpret
        /// it.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_PRF_CONTYPE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PRF_CONTYPE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_PRF_INFO_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PRF_INFO_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_PRF_LAN, _LTE and _WIFI are three labels that sit in alphabetical
        /// rather than any preference order.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_PRF_LAN {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PRF_LAN", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_PRF_LTE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PRF_LTE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_PRF_NAME {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PRF_NAME", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_PRF_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PRF_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_PRF_TYPE heads the five PRF_TYPE_* labels HOME, MOBILE, OFFICE, OTHER
        /// and OUTER, listed alphabetically.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_PRF_TYPE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PRF_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_PRF_TYPE_HOME and SCENE_EDIT_NETWORK_PRF_HOME are distinct keys with
        /// similar suffixes; keeping their texts consistent is left to the .resx, not enforced
        /// here.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_PRF_TYPE_HOME {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PRF_TYPE_HOME", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_PRF_TYPE_MOBILE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PRF_TYPE_MOBILE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_PRF_TYPE_OFFICE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PRF_TYPE_OFFICE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_PRF_TYPE_OTHER {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PRF_TYPE_OTHER", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_NETWORK_PRF_TYPE_OUTER sorts after OTHER because OU follows OT.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_PRF_TYPE_OUTER {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PRF_TYPE_OUTER", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_PRF_WIFI {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PRF_WIFI", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_PRF_WIFI_NAME {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PRF_WIFI_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in PRINER as it stands and is separate from
        /// ADMIN_SYS_NETWORK_DEFAULT_PRINTER; each must match its own .resx spelling.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_PRINER {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PRINER", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in PROXY_NOUSE with no separator between NO and USE as it stands.
        /// </summary>
        public static string ADMIN_SYS_NETWORK_PROXY_NOUSE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_PROXY_NOUSE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_NETWORK_SUBNETMASK {
            get {
                return ResourceManager.GetString("ADMIN_SYS_NETWORK_SUBNETMASK", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_OTHER_BTN_TITLE and ADMIN_APL_OTHER_BTN_TITLE are different entries.
        /// </summary>
        public static string ADMIN_SYS_OTHER_BTN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_OTHER_BTN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_USB_* keys hold a button title, a description and a title as three separate
        /// lookups.
        /// </summary>
        public static string ADMIN_SYS_USB_BTN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_USB_BTN_TITLE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_USB_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_USB_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_USB_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_USB_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_USER_DIC_* keys begin here; they are separate from the
        /// ADMIN_SYS_IME_USER_DICTIONARY_* and MSG_USER_DIC_* entries.
        /// </summary>
        public static string ADMIN_SYS_USER_DIC_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_USER_DIC_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_USER_DIC_DISPLAY_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_USER_DIC_DISPLAY_TITLE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_USER_DIC_READING_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_USER_DIC_READING_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns a button label only; nothing is saved by this class.
        /// </summary>
        public static string ADMIN_SYS_USER_DIC_SAVE_BTN {
            get {
                return ResourceManager.GetString("ADMIN_SYS_USER_DIC_SAVE_BTN", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_USER_DIC_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_USER_DIC_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ADMIN_SYS_WINDOWSIZE_* keys begin here; this class does not read or change any window
        /// size.
        /// </summary>
        public static string ADMIN_SYS_WINDOWSIZE_BTN_TITLE {
            get {
                return ResourceManager.GetString("ADMIN_SYS_WINDOWSIZE_BTN_TITLE", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_WINDOWSIZE_CAUTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_WINDOWSIZE_CAUTION", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_WINDOWSIZE_DESCRIPTION {
            get {
                return ResourceManager.GetString("ADMIN_SYS_WINDOWSIZE_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// The size labels appear by name: LARGER, MIDIUM1, MIDIUM2, SMALLER; this is not a size
        /// order.
        /// </summary>
        public static string ADMIN_SYS_WINDOWSIZE_LARGER {
            get {
                return ResourceManager.GetString("ADMIN_SYS_WINDOWSIZE_LARGER", resourceCulture);
            }
        }
        
        /// <summary>
        /// MIDIUM1 and MIDIUM2 are spelled as they stand; the .resx entries must carry the same
        /// names for these lookups to find them.
        /// </summary>
        public static string ADMIN_SYS_WINDOWSIZE_MIDIUM1 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_WINDOWSIZE_MIDIUM1", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_WINDOWSIZE_MIDIUM2 {
            get {
                return ResourceManager.GetString("ADMIN_SYS_WINDOWSIZE_MIDIUM2", resourceCulture);
            }
        }
        
        public static string ADMIN_SYS_WINDOWSIZE_SMALLER {
            get {
                return ResourceManager.GetString("ADMIN_SYS_WINDOWSIZE_SMALLER", resourceCulture);
            }
        }
        
        /// <summary>
        /// HELP_* keys begin here; HELP_BACK_BTN, HELP_CLOSE_BTN and HELP_NEXT_BTN are independent
        /// labels.
        /// </summary>
        public static string HELP_BACK_BTN {
            get {
                return ResourceManager.GetString("HELP_BACK_BTN", resourceCulture);
            }
        }
        
        public static string HELP_CLOSE_BTN {
            get {
                return ResourceManager.GetString("HELP_CLOSE_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// HELP_CONFIRM_CHECK returns label text only; any checked state is kept by callers.
        /// </summary>
        public static string HELP_CONFIRM_CHECK {
            get {
                return ResourceManager.GetString("HELP_CONFIRM_CHECK", resourceCulture);
            }
        }
        
        public static string HELP_NEXT_BTN {
            get {
                return ResourceManager.GetString("HELP_NEXT_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_ALL_* keys begin here: a LTESHARING_ON set and a RESTART_WIFI set, each split into
        /// content and title entries.
        /// </summary>
        public static string LINK_ALL_LTESHARING_ON_CONTENT {
            get {
                return ResourceManager.GetString("LINK_ALL_LTESHARING_ON_CONTENT", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_ALL_LTESHARING_ON_OK_BUTTON is a separate key from MSG_OK_BTN and
        /// ADMIN_NOTIFICATION_OK_BUTTON.
        /// </summary>
        public static string LINK_ALL_LTESHARING_ON_OK_BUTTON {
            get {
                return ResourceManager.GetString("LINK_ALL_LTESHARING_ON_OK_BUTTON", resourceCulture);
            }
        }
        
        public static string LINK_ALL_LTESHARING_ON_TITLE {
            get {
                return ResourceManager.GetString("LINK_ALL_LTESHARING_ON_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_ALL_RESTART_WIFI_CONTENT and _TITLE are read by separate calls; a caller showing
        /// both should read them after any Culture change, not before.
        /// </summary>
        public static string LINK_ALL_RESTART_WIFI_CONTENT {
            get {
                return ResourceManager.GetString("LINK_ALL_RESTART_WIFI_CONTENT", resourceCulture);
            }
        }
        
        public static string LINK_ALL_RESTART_WIFI_TITLE {
            get {
                return ResourceManager.GetString("LINK_ALL_RESTART_WIFI_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_CONNECT_* keys begin here; the getters perform no connection work.
        /// </summary>
        public static string LINK_CONNECT_END_WIFI_BTN {
            get {
                return ResourceManager.GetString("LINK_CONNECT_END_WIFI_BTN", resourceCulture);
            }
        }
        
        public static string LINK_CONNECT_START {
            get {
                return ResourceManager.GetString("LINK_CONNECT_START", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_CONNECT_START and LINK_CONNECT_START_BTN are two entries; the button label is not
        /// derived from the heading.
        /// </summary>
        public static string LINK_CONNECT_START_BTN {
            get {
                return ResourceManager.GetString("LINK_CONNECT_START_BTN", resourceCulture);
            }
        }
        
        public static string LINK_CONNECT_START_DESCRIPTION {
            get {
                return ResourceManager.GetString("LINK_CONNECT_START_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LINK_CONNECT_WIFI_DESCRIPTION {
            get {
                return ResourceManager.GetString("LINK_CONNECT_WIFI_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_HINT_* keys begin here with an ENABLE_QRCODE content and title pair.
        /// </summary>
        public static string LINK_HINT_ENABLE_QRCODE_CONTENT {
            get {
                return ResourceManager.GetString("LINK_HINT_ENABLE_QRCODE_CONTENT", resourceCulture);
            }
        }
        
        public static string LINK_HINT_ENABLE_QRCODE_TITLE {
            get {
                return ResourceManager.GetString("LINK_HINT_ENABLE_QRCODE_TITLE", resourceCulture);
            }
        }
        
        public static string LINK_HINT_HOW_TO_USE_NFC {
            get {
                return ResourceManager.GetString("LINK_HINT_HOW_TO_USE_NFC", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the text for this key as stored; any link target is not held by this class.
        /// </summary>
        public static string LINK_HINT_HYPERLINK_TEXT {
            get {
                return ResourceManager.GetString("LINK_HINT_HYPERLINK_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_MTG_CONNECT_INFO heads six labelled entries (COMPUTER_NAME, MACHINE_COUNT,
        /// NETWORK_CONNECT_STATUS, PASSWORD_DISPLAY, SECURITYKEY, SSID).
        /// </summary>
        public static string LINK_MTG_CONNECT_INFO {
            get {
                return ResourceManager.GetString("LINK_MTG_CONNECT_INFO", resourceCulture);
            }
        }
        
        public static string LINK_MTG_CONNECT_INFO_COMPUTER_NAME {
            get {
                return ResourceManager.GetString("LINK_MTG_CONNECT_INFO_COMPUTER_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        /// MACHINE_COUNT returns a string label, not a count; any number shown with it comes from
        /// callers.
        /// </summary>
        public static string LINK_MTG_CONNECT_INFO_MACHINE_COUNT {
            get {
                return ResourceManager.GetString("LINK_MTG_CONNECT_INFO_MACHINE_COUNT", resourceCulture);
            }
        }
        
        public static string LINK_MTG_CONNECT_INFO_NETWORK_CONNECT_STATUS {
            get {
                return ResourceManager.GetString("LINK_MTG_CONNECT_INFO_NETWORK_CONNECT_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns only the label; no password or key value passes through this class.
        /// </summary>
        public static string LINK_MTG_CONNECT_INFO_PASSWORD_DISPLAY {
            get {
                return ResourceManager.GetString("LINK_MTG_CONNECT_INFO_PASSWORD_DISPLAY", resourceCulture);
            }
        }
        
        public static string LINK_MTG_CONNECT_INFO_SECURITYKEY {
            get {
                return ResourceManager.GetString("LINK_MTG_CONNECT_INFO_SECURITYKEY", resourceCulture);
            }
        }
        
        public static string LINK_MTG_CONNECT_INFO_SSID {
            get {
                return ResourceManager.GetString("LINK_MTG_CONNECT_INFO_SSID", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_MTG_END_* keys: a button, two descriptions and a title, all read independently.
        /// </summary>
        public static string LINK_MTG_END_BTN {
            get {
                return ResourceManager.GetString("LINK_MTG_END_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_MTG_END_CLIENT_DESCRIPTION and LINK_MTG_END_HOST_DESCRIPTION are separate entries;
        /// which one is shown is chosen by callers.
        /// </summary>
        public static string LINK_MTG_END_CLIENT_DESCRIPTION {
            get {
                return ResourceManager.GetString("LINK_MTG_END_CLIENT_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LINK_MTG_END_HOST_DESCRIPTION {
            get {
                return ResourceManager.GetString("LINK_MTG_END_HOST_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LINK_MTG_END_TITLE {
            get {
                return ResourceManager.GetString("LINK_MTG_END_TITLE", resourceCulture);
            }
        }
        
        public static string LINK_MTG_QUICKAGENT_INSTALL_TITLE {
            get {
                return ResourceManager.GetString("LINK_MTG_QUICKAGENT_INSTALL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LINK_MTG_RESERVE_DESCRIPTION_* keys run 1 to 13 but sit here in text order: 1, 10,
        /// 11, 12, 13, then 2 to 9. Code that walks them in numeric order must pick them by name,
        /// not by position in this class.
        /// </summary>
        public static string LINK_MTG_RESERVE_DESCRIPTION_1 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_DESCRIPTION_1", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_DESCRIPTION_10 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_DESCRIPTION_10", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_DESCRIPTION_11 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_DESCRIPTION_11", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_DESCRIPTION_12 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_DESCRIPTION_12", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_DESCRIPTION_13 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_DESCRIPTION_13", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_MTG_RESERVE_DESCRIPTION_2 appears after _13 because the character after the
        /// underscore, 2, sorts after 1.
        /// </summary>
        public static string LINK_MTG_RESERVE_DESCRIPTION_2 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_DESCRIPTION_2", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_DESCRIPTION_3 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_DESCRIPTION_3", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_DESCRIPTION_4 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_DESCRIPTION_4", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_DESCRIPTION_5 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_DESCRIPTION_5", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_DESCRIPTION_6 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_DESCRIPTION_6", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_DESCRIPTION_7 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_DESCRIPTION_7", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_DESCRIPTION_8 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_DESCRIPTION_8", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_DESCRIPTION_9 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_DESCRIPTION_9", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_MTG_RESERVE_HOST_BUTTON and LINK_MTG_RESERVE_MAIN_TITLE sit between the numbered
        /// DESCRIPTION keys and the NFC ones by name order.
        /// </summary>
        public static string LINK_MTG_RESERVE_HOST_BUTTON {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_HOST_BUTTON", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_MAIN_TITLE {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_MAIN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_MTG_RESERVE_NFC_DESCRIPTION_1 to _5 are five separate entries; with single digits,
        /// name order and numeric order agree.
        /// </summary>
        public static string LINK_MTG_RESERVE_NFC_DESCRIPTION_1 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_NFC_DESCRIPTION_1", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_NFC_DESCRIPTION_2 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_NFC_DESCRIPTION_2", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_NFC_DESCRIPTION_3 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_NFC_DESCRIPTION_3", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_NFC_DESCRIPTION_4 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_NFC_DESCRIPTION_4", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_NFC_DESCRIPTION_5 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_NFC_DESCRIPTION_5", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_MTG_RESERVE_QR_DESCRIPTION_1 to _7 form a separate numbered set from the NFC one;
        /// the two sets share no entries.
        /// </summary>
        public static string LINK_MTG_RESERVE_QR_DESCRIPTION_1 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_QR_DESCRIPTION_1", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_QR_DESCRIPTION_2 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_QR_DESCRIPTION_2", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_QR_DESCRIPTION_3 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_QR_DESCRIPTION_3", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_QR_DESCRIPTION_4 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_QR_DESCRIPTION_4", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_QR_DESCRIPTION_5 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_QR_DESCRIPTION_5", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_QR_DESCRIPTION_6 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_QR_DESCRIPTION_6", resourceCulture);
            }
        }
        
        public static string LINK_MTG_RESERVE_QR_DESCRIPTION_7 {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_QR_DESCRIPTION_7", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the label text for this key only; no installation is started by this class.
        /// </summary>
        public static string LINK_MTG_RESERVE_QUICKAGENTLINK_INSTALL {
            get {
                return ResourceManager.GetString("LINK_MTG_RESERVE_QUICKAGENTLINK_INSTALL", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_MTG_START begins a group of start, child and end-of-meeting texts.
        /// </summary>
        public static string LINK_MTG_START {
            get {
                return ResourceManager.GetString("LINK_MTG_START", resourceCulture);
            }
        }
        
        public static string LINK_MTG_START_BTN {
            get {
                return ResourceManager.GetString("LINK_MTG_START_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_MTG_START_CHILD_BTN and LINK_MTG_START_CHILD_END_BTN are separate entries; the
        /// second is not built from the first.
        /// </summary>
        public static string LINK_MTG_START_CHILD_BTN {
            get {
                return ResourceManager.GetString("LINK_MTG_START_CHILD_BTN", resourceCulture);
            }
        }
        
        public static string LINK_MTG_START_CHILD_END_BTN {
            get {
                return ResourceManager.GetString("LINK_MTG_START_CHILD_END_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_MTG_START_CHILD_END_MTG_DESCRIPTION_1 to _5 are independent entries; a caller
        /// joining them into one text reads all five.
        /// </summary>
        public static string LINK_MTG_START_CHILD_END_MTG_DESCRIPTION_1 {
            get {
                return ResourceManager.GetString("LINK_MTG_START_CHILD_END_MTG_DESCRIPTION_1", resourceCulture);
            }
        }
        
        public static string LINK_MTG_START_CHILD_END_MTG_DESCRIPTION_2 {
            get {
                return ResourceManager.GetString("LINK_MTG_START_CHILD_END_MTG_DESCRIPTION_2", resourceCulture);
            }
        }
        
        public static string LINK_MTG_START_CHILD_END_MTG_DESCRIPTION_3 {
            get {
                return ResourceManager.GetString("LINK_MTG_START_CHILD_END_MTG_DESCRIPTION_3", resourceCulture);
            }
        }
        
        public static string LINK_MTG_START_CHILD_END_MTG_DESCRIPTION_4 {
            get {
                return ResourceManager.GetString("LINK_MTG_START_CHILD_END_MTG_DESCRIPTION_4", resourceCulture);
            }
        }
        
        public static string LINK_MTG_START_CHILD_END_MTG_DESCRIPTION_5 {
            get {
                return ResourceManager.GetString("LINK_MTG_START_CHILD_END_MTG_DESCRIPTION_5", resourceCulture);
            }
        }
        
        public static string LINK_MTG_START_DESCRIPTION {
            get {
                return ResourceManager.GetString("LINK_MTG_START_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two-level numbering follows: 1, then 2_1 to 2_3, then 3_1 to 3_5, then 4 and 5. There is
        /// no plain _2 or _3 key, so asking the manager for LINK_MTG_START_END_MTG_DESCRIPTION_2 by
        /// name would return null.
        /// </summary>
        public static string LINK_MTG_START_END_MTG_DESCRIPTION_1 {
            get {
                return ResourceManager.GetString("LINK_MTG_START_END_MTG_DESCRIPTION_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_MTG_START_END_MTG_DESCRIPTION_2_1 to _2_3 are three separate entries with no
        /// combined _2 entry behind them.
        /// </summary>
        public static string LINK_MTG_START_END_MTG_DESCRIPTION_2_1 {
            get {
                return ResourceManager.GetString("LINK_MTG_START_END_MTG_DESCRIPTION_2_1", resourceCulture);
            }
        }
        
        public static string LINK_MTG_START_END_MTG_DESCRIPTION_2_2 {
            get {
                return ResourceManager.GetString("LINK_MTG_START_END_MTG_DESCRIPTION_2_2", resourceCulture);
            }
        }
        
        public static string LINK_MTG_START_END_MTG_DESCRIPTION_2_3 {
            get {
                return ResourceManager.GetString("LINK_MTG_START_END_MTG_DESCRIPTION_2_3", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_MTG_START_END_MTG_DESCRIPTION_3_1 to _3_5 are five entries read one by one; each
        /// falls back on its own if untranslated.
        /// </summary>
        public static string LINK_MTG_START_END_MTG_DESCRIPTION_3_1 {
            get {
                return ResourceManager.GetString("LINK_MTG_START_END_MTG_DESCRIPTION_3_1", resourceCulture);
            }
        }
        
        public static string LINK_MTG_START_END_MTG_DESCRIPTION_3_2 {
            get {
                return ResourceManager.GetString("LINK_MTG_START_END_MTG_DESCRIPTION_3_2", resourceCulture);
            }
        }
        
        public static string LINK_MTG_START_END_MTG_DESCRIPTION_3_3 {
            get {
                return ResourceManager.GetString("LINK_MTG_START_END_MTG_DESCRIPTION_3_3", resourceCulture);
            }
        }
        
        public static string LINK_MTG_START_END_MTG_DESCRIPTION_3_4 {
            get {
                return ResourceManager.GetString("LINK_MTG_START_END_MTG_DESCRIPTION_3_4", resourceCulture);
            }
        }
        
        public static string LINK_MTG_START_END_MTG_DESCRIPTION_3_5 {
            get {
                return ResourceManager.GetString("LINK_MTG_START_END_MTG_DESCRIPTION_3_5", resourceCulture);
            }
        }
        
        public static string LINK_MTG_START_END_MTG_DESCRIPTION_4 {
            get {
                return ResourceManager.GetString("LINK_MTG_START_END_MTG_DESCRIPTION_4", resourceCulture);
            }
        }
        
        public static string LINK_MTG_START_END_MTG_DESCRIPTION_5 {
            get {
                return ResourceManager.GetString("LINK_MTG_START_END_MTG_DESCRIPTION_5", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_MTG_START_END_MTG_QR_DESCRIPTION_3_3 is a separate entry from
        /// LINK_MTG_START_END_MTG_DESCRIPTION_3_3; which one appears depends on the property a
        /// caller reads.
        /// </summary>
        public static string LINK_MTG_START_END_MTG_QR_DESCRIPTION_3_3 {
            get {
                return ResourceManager.GetString("LINK_MTG_START_END_MTG_QR_DESCRIPTION_3_3", resourceCulture);
            }
        }
        
        public static string LINK_MTG_START_MAIN_TITLE {
            get {
                return ResourceManager.GetString("LINK_MTG_START_MAIN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_MTG_START_NFC_BTN and LINK_MTG_START_QR_BTN are two independent button labels.
        /// </summary>
        public static string LINK_MTG_START_NFC_BTN {
            get {
                return ResourceManager.GetString("LINK_MTG_START_NFC_BTN", resourceCulture);
            }
        }
        
        public static string LINK_MTG_START_QR_BTN {
            get {
                return ResourceManager.GetString("LINK_MTG_START_QR_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_PHOTO_IMPORT_* keys begin here; these getters return text only and import nothing.
        /// </summary>
        public static string LINK_PHOTO_IMPORT {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT", resourceCulture);
            }
        }
        
        public static string LINK_PHOTO_IMPORT_BTN {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns a string label, not a count; any number displayed with it is supplied by
        /// callers.
        /// </summary>
        public static string LINK_PHOTO_IMPORT_COUNT {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_COUNT", resourceCulture);
            }
        }
        
        public static string LINK_PHOTO_IMPORT_DESCRIPTION {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LINK_PHOTO_IMPORT_END_BTN {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_END_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_PHOTO_IMPORT_MAIN_DESCRIPTION and MAIN_DESCRIPTION2 are separate entries; the
        /// suffix 2 has no underscore as it stands.
        /// </summary>
        public static string LINK_PHOTO_IMPORT_MAIN_DESCRIPTION {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_MAIN_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LINK_PHOTO_IMPORT_MAIN_DESCRIPTION2 {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_MAIN_DESCRIPTION2", resourceCulture);
            }
        }
        
        public static string LINK_PHOTO_IMPORT_MAIN_TITLE {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_MAIN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_PHOTO_IMPORT_MAX_DRIVESIZE_CONTENT and _TITLE are read separately; any size value
        /// they refer to is not held here.
        /// </summary>
        public static string LINK_PHOTO_IMPORT_MAX_DRIVESIZE_CONTENT {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_MAX_DRIVESIZE_CONTENT", resourceCulture);
            }
        }
        
        public static string LINK_PHOTO_IMPORT_MAX_DRIVESIZE_TITLE {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_MAX_DRIVESIZE_TITLE", resourceCulture);
            }
        }
        
        public static string LINK_PHOTO_IMPORT_NFC_BTN {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_NFC_BTN", resourceCulture);
            }
        }
        
        public static string LINK_PHOTO_IMPORT_QR_BTN {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_QR_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_PHOTO_IMPORT_RESERVE_* keys begin here with a button, three numbered descriptions
        /// and four OPEN labels.
        /// </summary>
        public static string LINK_PHOTO_IMPORT_RESERVE_BTN {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_RESERVE_BTN", resourceCulture);
            }
        }
        
        public static string LINK_PHOTO_IMPORT_RESERVE_DESCRIPTION_1 {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_RESERVE_DESCRIPTION_1", resourceCulture);
            }
        }
        
        public static string LINK_PHOTO_IMPORT_RESERVE_DESCRIPTION_2 {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_RESERVE_DESCRIPTION_2", resourceCulture);
            }
        }
        
        public static string LINK_PHOTO_IMPORT_RESERVE_DESCRIPTION_3 {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_RESERVE_DESCRIPTION_3", resourceCulture);
            }
        }
        
        /// <summary>
        /// IMAGE_OPEN, MOVIE_OPEN, MUSIC_OPEN and OTHER_OPEN are four separate labels; opening
        /// anything happens outside this class.
        /// </summary>
        public static string LINK_PHOTO_IMPORT_RESERVE_IMAGE_OPEN {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_RESERVE_IMAGE_OPEN", resourceCulture);
            }
        }
        
        public static string LINK_PHOTO_IMPORT_RESERVE_MOVIE_OPEN {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_RESERVE_MOVIE_OPEN", resourceCulture);
            }
        }
        
        public static string LINK_PHOTO_IMPORT_RESERVE_MUSIC_OPEN {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_RESERVE_MUSIC_OPEN", resourceCulture);
            }
        }
        
        public static string LINK_PHOTO_IMPORT_RESERVE_OTHER_OPEN {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_RESERVE_OTHER_OPEN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only _2 and _4 exist among the LINK_PHOTO_IMPORT_RESERVE_QR_DESCRIPTION_* keys in this
        /// class; asking the manager for _1 or _3 by name returns null.
        /// </summary>
        public static string LINK_PHOTO_IMPORT_RESERVE_QR_DESCRIPTION_2 {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_RESERVE_QR_DESCRIPTION_2", resourceCulture);
            }
        }
        
        public static string LINK_PHOTO_IMPORT_RESERVE_QR_DESCRIPTION_4 {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_RESERVE_QR_DESCRIPTION_4", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_PHOTO_IMPORT_WIFI_TEXT returns the stored text as is; no network value is read
        /// here.
        /// </summary>
        public static string LINK_PHOTO_IMPORT_WIFI_TEXT {
            get {
                return ResourceManager.GetString("LINK_PHOTO_IMPORT_WIFI_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        /// LINK_QUICK_INSTALL_* keys hold a cancel label and two descriptions, DESCRIPTION and
        /// DESCRIPTION2, as separate entries.
        /// </summary>
        public static string LINK_QUICK_INSTALL_CANCEL {
            get {
                return ResourceManager.GetString("LINK_QUICK_INSTALL_CANCEL", resourceCulture);
            }
        }
        
        public static string LINK_QUICK_INSTALL_DESCRIPTION {
            get {
                return ResourceManager.GetString("LINK_QUICK_INSTALL_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LINK_QUICK_INSTALL_DESCRIPTION2 {
            get {
                return ResourceManager.GetString("LINK_QUICK_INSTALL_DESCRIPTION2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The prefix MGS is spelled as it stands, which places these two keys before every MSG_*
        /// key; the .resx names must match exactly.
        /// </summary>
        public static string MGS_SHEET_DELETE_DESCRIPTION {
            get {
                return ResourceManager.GetString("MGS_SHEET_DELETE_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// MGS_SHEET_DELETE_TITLE and MSG_SHEET_DELETE_CONFIRM_TITLE are distinct keys and can hold
        /// different texts.
        /// </summary>
        public static string MGS_SHEET_DELETE_TITLE {
            get {
                return ResourceManager.GetString("MGS_SHEET_DELETE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_* keys begin here and make up most of the remaining entries before the SCENE_* ones.
        /// </summary>
        public static string MSG_CANCEL_BTN {
            get {
                return ResourceManager.GetString("MSG_CANCEL_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns message text only; no count is checked here, and any limit mentioned in the text
        /// is enforced elsewhere.
        /// </summary>
        public static string MSG_CONNECT_MACHINE_MAX_COUNT {
            get {
                return ResourceManager.GetString("MSG_CONNECT_MACHINE_MAX_COUNT", resourceCulture);
            }
        }
        
        public static string MSG_DISPLAY_SIZE_EDIT_TITLE {
            get {
                return ResourceManager.GetString("MSG_DISPLAY_SIZE_EDIT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_EDIT_CONTENT_REGIST_ALERT returns text only; whether an alert is shown is decided by
        /// callers.
        /// </summary>
        public static string MSG_EDIT_CONTENT_REGIST_ALERT {
            get {
                return ResourceManager.GetString("MSG_EDIT_CONTENT_REGIST_ALERT", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_IME_LEARN_RESET_CONFIRM and its _TITLE are read separately from the
        /// ADMIN_SYS_IME_LEARN_RESET_* entries.
        /// </summary>
        public static string MSG_IME_LEARN_RESET_CONFIRM {
            get {
                return ResourceManager.GetString("MSG_IME_LEARN_RESET_CONFIRM", resourceCulture);
            }
        }
        
        public static string MSG_IME_LEARN_RESET_CONFIRM_TITLE {
            get {
                return ResourceManager.GetString("MSG_IME_LEARN_RESET_CONFIRM_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_KEYINPUT_EDIT_TITLE {
            get {
                return ResourceManager.GetString("MSG_KEYINPUT_EDIT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_MEETING_MAX_COUNT is a string; if it needs a number filled in, the caller must do
        /// that, since this getter does no formatting.
        /// </summary>
        public static string MSG_MEETING_MAX_COUNT {
            get {
                return ResourceManager.GetString("MSG_MEETING_MAX_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MSG_NETWORK_*_ERROR_CONTENT and _TITLE keys come in pairs that are each read
        /// separately; a caller building a dialog reads both properties.
        /// </summary>
        public static string MSG_NETWORK_APCONNECT_WIFI_ERROR_CONTENT {
            get {
                return ResourceManager.GetString("MSG_NETWORK_APCONNECT_WIFI_ERROR_CONTENT", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_APCONNECT_WIFI_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_APCONNECT_WIFI_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_CONNECT_APCONNECT_ERROR_CONTENT {
            get {
                return ResourceManager.GetString("MSG_NETWORK_CONNECT_APCONNECT_ERROR_CONTENT", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_CONNECT_APCONNECT_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_CONNECT_APCONNECT_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_NETWORK_ERROR_ALERT and MSG_NETWORK_ERROR_ALERT_TITLE are another content and title
        /// pair under their own names.
        /// </summary>
        public static string MSG_NETWORK_ERROR_ALERT {
            get {
                return ResourceManager.GetString("MSG_NETWORK_ERROR_ALERT", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_ERROR_ALERT_TITLE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_ERROR_ALERT_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_MEETING_APCONNECT_ERROR_CONTENT {
            get {
                return ResourceManager.GetString("MSG_NETWORK_MEETING_APCONNECT_ERROR_CONTENT", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_MEETING_APCONNECT_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_MEETING_APCONNECT_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ANDROID pair here is looked up like any other; the word in the key does not affect
        /// how the lookup works.
        /// </summary>
        public static string MSG_NETWORK_MEETING_CONNECT_ANDROID_ERROR_CONTENT {
            get {
                return ResourceManager.GetString("MSG_NETWORK_MEETING_CONNECT_ANDROID_ERROR_CONTENT", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_MEETING_CONNECT_ANDROID_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_MEETING_CONNECT_ANDROID_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_MEETING_CONNECT_HOST_ERROR_CONTENT {
            get {
                return ResourceManager.GetString("MSG_NETWORK_MEETING_CONNECT_HOST_ERROR_CONTENT", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_MEETING_CONNECT_HOST_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_MEETING_CONNECT_HOST_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_NETWORK_MEETING_START_ERROR_CONTENT and _TITLE form one more pair; both fall back
        /// independently when untranslated.
        /// </summary>
        public static string MSG_NETWORK_MEETING_START_ERROR_CONTENT {
            get {
                return ResourceManager.GetString("MSG_NETWORK_MEETING_START_ERROR_CONTENT", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_MEETING_START_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_MEETING_START_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_NFC_LINK_MEETING_ERROR_CONTENT {
            get {
                return ResourceManager.GetString("MSG_NETWORK_NFC_LINK_MEETING_ERROR_CONTENT", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_NFC_LINK_MEETING_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_NFC_LINK_MEETING_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The title key reads PHOTE while its content partner reads PHOTO; each literal must match
        /// its own .resx entry, so callers pair these two properties rather than building keys from
        /// one stem.
        /// </summary>
        public static string MSG_NETWORK_NFC_LINK_PHOTE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_NFC_LINK_PHOTE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_NFC_LINK_PHOTO_ERROR_CONTENT {
            get {
                return ResourceManager.GetString("MSG_NETWORK_NFC_LINK_PHOTO_ERROR_CONTENT", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_NETWORK_NFC_RECEIVE_ERROR_* and MSG_NETWORK_PHOTO_NFC_RECEIVE_ERROR_* are separate
        /// pairs with separate texts.
        /// </summary>
        public static string MSG_NETWORK_NFC_RECEIVE_ERROR_CONTENT {
            get {
                return ResourceManager.GetString("MSG_NETWORK_NFC_RECEIVE_ERROR_CONTENT", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_NFC_RECEIVE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_NFC_RECEIVE_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_NETWORK_PHOTO_FOLDER_ERROR_CONTENT1 and CONTENT2 are two entries with digits joined
        /// directly to CONTENT as they stand.
        /// </summary>
        public static string MSG_NETWORK_PHOTO_FOLDER_ERROR_CONTENT1 {
            get {
                return ResourceManager.GetString("MSG_NETWORK_PHOTO_FOLDER_ERROR_CONTENT1", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_PHOTO_FOLDER_ERROR_CONTENT2 {
            get {
                return ResourceManager.GetString("MSG_NETWORK_PHOTO_FOLDER_ERROR_CONTENT2", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_PHOTO_FOLDER_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_PHOTO_FOLDER_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_PHOTO_NFC_RECEIVE_ERROR_CONTENT {
            get {
                return ResourceManager.GetString("MSG_NETWORK_PHOTO_NFC_RECEIVE_ERROR_CONTENT", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_PHOTO_NFC_RECEIVE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_PHOTO_NFC_RECEIVE_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_NETWORK_PHOTO_START_ERROR_CONTENT and _TITLE are read separately, as are the
        /// PHOTO_WIFI pair that follows.
        /// </summary>
        public static string MSG_NETWORK_PHOTO_START_ERROR_CONTENT {
            get {
                return ResourceManager.GetString("MSG_NETWORK_PHOTO_START_ERROR_CONTENT", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_PHOTO_START_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_PHOTO_START_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_PHOTO_WIFI_ERROR_CONTENT {
            get {
                return ResourceManager.GetString("MSG_NETWORK_PHOTO_WIFI_ERROR_CONTENT", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_PHOTO_WIFI_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_PHOTO_WIFI_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_NETWORK_PRF_DELETE_CONFIRM pairs in name only with MSG_PRF_DELETE_CONFIRM_TITLE
        /// further down; the two keys use different prefixes.
        /// </summary>
        public static string MSG_NETWORK_PRF_DELETE_CONFIRM {
            get {
                return ResourceManager.GetString("MSG_NETWORK_PRF_DELETE_CONFIRM", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_PROFILE_CHANGE_ALERT {
            get {
                return ResourceManager.GetString("MSG_NETWORK_PROFILE_CHANGE_ALERT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The QUICKAGENT_INSTALL error pair is looked up like the others, each under its own key.
        /// </summary>
        public static string MSG_NETWORK_QUICKAGENT_INSTALL_ERROR_CONTENT {
            get {
                return ResourceManager.GetString("MSG_NETWORK_QUICKAGENT_INSTALL_ERROR_CONTENT", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_QUICKAGENT_INSTALL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_QUICKAGENT_INSTALL_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_NETWORK_SETTING_APPLY and its _TITLE return text only; no setting is applied by this
        /// class.
        /// </summary>
        public static string MSG_NETWORK_SETTING_APPLY {
            get {
                return ResourceManager.GetString("MSG_NETWORK_SETTING_APPLY", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_SETTING_APPLY_TITLE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_SETTING_APPLY_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_NETWORK_SOFTAP_ERROR_CONTENT pairs by name with MSG_NETWORK_SOFTAP_WIFI_ERROR_TITLE;
        /// the extra WIFI part in the title key is spelled as it stands.
        /// </summary>
        public static string MSG_NETWORK_SOFTAP_ERROR_CONTENT {
            get {
                return ResourceManager.GetString("MSG_NETWORK_SOFTAP_ERROR_CONTENT", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_SOFTAP_WIFI_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_SOFTAP_WIFI_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_NETWORK_WIFI_ERROR_CONTENT {
            get {
                return ResourceManager.GetString("MSG_NETWORK_WIFI_ERROR_CONTENT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in TITILE as it stands; the .resx must carry the same spelling or this
        /// returns null.
        /// </summary>
        public static string MSG_NETWORK_WIFI_ERROR_TITILE {
            get {
                return ResourceManager.GetString("MSG_NETWORK_WIFI_ERROR_TITILE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_OK_BTN is one of several OK-style labels under different keys; which one appears
        /// depends on the property a caller reads.
        /// </summary>
        public static string MSG_OK_BTN {
            get {
                return ResourceManager.GetString("MSG_OK_BTN", resourceCulture);
            }
        }
        
        public static string MSG_PRF_DELETE_CONFIRM_TITLE {
            get {
                return ResourceManager.GetString("MSG_PRF_DELETE_CONFIRM_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_PRF_EDIT_TITLE returns a title string only; no profile data passes through this
        /// class.
        /// </summary>
        public static string MSG_PRF_EDIT_TITLE {
            get {
                return ResourceManager.GetString("MSG_PRF_EDIT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_PROCESS_NETWORK_LTE_* and MSG_PROCESS_SCENE_ALL_* are two description and title
        /// pairs, each read independently.
        /// </summary>
        public static string MSG_PROCESS_NETWORK_LTE_DESCRIPTION {
            get {
                return ResourceManager.GetString("MSG_PROCESS_NETWORK_LTE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MSG_PROCESS_NETWORK_LTE_TITLE {
            get {
                return ResourceManager.GetString("MSG_PROCESS_NETWORK_LTE_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_PROCESS_SCENE_ALL_DESCRIPTION {
            get {
                return ResourceManager.GetString("MSG_PROCESS_SCENE_ALL_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MSG_PROCESS_SCENE_ALL_TITLE {
            get {
                return ResourceManager.GetString("MSG_PROCESS_SCENE_ALL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_PROFILE_REGIST_MAX_COUNT returns text; any limit it describes is enforced outside
        /// this class.
        /// </summary>
        public static string MSG_PROFILE_REGIST_MAX_COUNT {
            get {
                return ResourceManager.GetString("MSG_PROFILE_REGIST_MAX_COUNT", resourceCulture);
            }
        }
        
        public static string MSG_PROFILE_REGIST_MAX_COUNT_TITLE {
            get {
                return ResourceManager.GetString("MSG_PROFILE_REGIST_MAX_COUNT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_SCENE_* keys begin here; each is a plain message lookup.
        /// </summary>
        public static string MSG_SCENE_DELETE_MESSAGE {
            get {
                return ResourceManager.GetString("MSG_SCENE_DELETE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_SCENE_DELETE_STARTUP_TITLE and MSG_SCENE_DELETE_TITLE are separate titles; the class
        /// does not choose between them.
        /// </summary>
        public static string MSG_SCENE_DELETE_STARTUP_TITLE {
            get {
                return ResourceManager.GetString("MSG_SCENE_DELETE_STARTUP_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_SCENE_DELETE_TITLE {
            get {
                return ResourceManager.GetString("MSG_SCENE_DELETE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MSG_SCENE_EDIT_*_REGIST_TITLE keys (ACTIVEAPL, APLTIME, CHARGEAMOUNT, FAVORITE and
        /// plain) are five separate titles in name order.
        /// </summary>
        public static string MSG_SCENE_EDIT_ACTIVEAPL_REGIST_TITLE {
            get {
                return ResourceManager.GetString("MSG_SCENE_EDIT_ACTIVEAPL_REGIST_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_SCENE_EDIT_APLTIME_REGIST_TITLE {
            get {
                return ResourceManager.GetString("MSG_SCENE_EDIT_APLTIME_REGIST_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_SCENE_EDIT_CHARGEAMOUNT_REGIST_TITLE {
            get {
                return ResourceManager.GetString("MSG_SCENE_EDIT_CHARGEAMOUNT_REGIST_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_SCENE_EDIT_FAVORITE_REGIST_TITLE {
            get {
                return ResourceManager.GetString("MSG_SCENE_EDIT_FAVORITE_REGIST_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_SCENE_EDIT_REGIST_TITLE {
            get {
                return ResourceManager.GetString("MSG_SCENE_EDIT_REGIST_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_SCENE_EDIT_STARTUP_ITEM_DELETE_CONFIRM returns confirmation text only; no item is
        /// deleted here.
        /// </summary>
        public static string MSG_SCENE_EDIT_STARTUP_ITEM_DELETE_CONFIRM {
            get {
                return ResourceManager.GetString("MSG_SCENE_EDIT_STARTUP_ITEM_DELETE_CONFIRM", resourceCulture);
            }
        }
        
        public static string MSG_SCENE_EDIT_STARTUP_TITLE {
            get {
                return ResourceManager.GetString("MSG_SCENE_EDIT_STARTUP_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_SCENE_REGIST_MAX_COUNT and its _TITLE are read separately; the limit itself is not
        /// held by this class.
        /// </summary>
        public static string MSG_SCENE_REGIST_MAX_COUNT {
            get {
                return ResourceManager.GetString("MSG_SCENE_REGIST_MAX_COUNT", resourceCulture);
            }
        }
        
        public static string MSG_SCENE_REGIST_MAX_COUNT_TITLE {
            get {
                return ResourceManager.GetString("MSG_SCENE_REGIST_MAX_COUNT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_SCREEN_SIZE_CHANGE_CONFIRM and MSG_WINDOWSIZE_CONFIRM are different keys that can
        /// carry different texts.
        /// </summary>
        public static string MSG_SCREEN_SIZE_CHANGE_CONFIRM {
            get {
                return ResourceManager.GetString("MSG_SCREEN_SIZE_CHANGE_CONFIRM", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_SHEET_DELETE_CONFIRM_* entries are separate from the MGS_SHEET_DELETE_* pair near
        /// the top of the MSG group.
        /// </summary>
        public static string MSG_SHEET_DELETE_CONFIRM_DESCRIPTION {
            get {
                return ResourceManager.GetString("MSG_SHEET_DELETE_CONFIRM_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MSG_SHEET_DELETE_CONFIRM_TITLE {
            get {
                return ResourceManager.GetString("MSG_SHEET_DELETE_CONFIRM_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_SHEET_DELETE_MIN_ERROR returns text only; the minimum it refers to is checked by
        /// callers.
        /// </summary>
        public static string MSG_SHEET_DELETE_MIN_ERROR {
            get {
                return ResourceManager.GetString("MSG_SHEET_DELETE_MIN_ERROR", resourceCulture);
            }
        }
        
        public static string MSG_SHEET_DELETE_MIN_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_SHEET_DELETE_MIN_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_SHEET_EDIT_TITLE {
            get {
                return ResourceManager.GetString("MSG_SHEET_EDIT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_SHEET_REGIST_MAX_COUNT and its _TITLE are one more max-count pair, each under its
        /// own key.
        /// </summary>
        public static string MSG_SHEET_REGIST_MAX_COUNT {
            get {
                return ResourceManager.GetString("MSG_SHEET_REGIST_MAX_COUNT", resourceCulture);
            }
        }
        
        public static string MSG_SHEET_REGIST_MAX_COUNT_TITLE {
            get {
                return ResourceManager.GetString("MSG_SHEET_REGIST_MAX_COUNT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns message text only; detecting a duplicate name is done by callers before this
        /// text is shown.
        /// </summary>
        public static string MSG_SHEET_REGIST_SHEET_NAME_DUPLICATE {
            get {
                return ResourceManager.GetString("MSG_SHEET_REGIST_SHEET_NAME_DUPLICATE", resourceCulture);
            }
        }
        
        public static string MSG_SHEET_REGIST_SHEET_NAME_DUPLICATE_TITLE {
            get {
                return ResourceManager.GetString("MSG_SHEET_REGIST_SHEET_NAME_DUPLICATE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_SHORTCUTKEY_INIT_CONFIRM and its _TITLE are read separately from
        /// MSG_SHORTCUTKEY_KEY_SELECT_* entries.
        /// </summary>
        public static string MSG_SHORTCUTKEY_INIT_CONFIRM {
            get {
                return ResourceManager.GetString("MSG_SHORTCUTKEY_INIT_CONFIRM", resourceCulture);
            }
        }
        
        public static string MSG_SHORTCUTKEY_INIT_CONFIRM_TITLE {
            get {
                return ResourceManager.GetString("MSG_SHORTCUTKEY_INIT_CONFIRM_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// KEY_SELECT_MAX_ERROR and KEY_SELECT_MIN_ERROR are separate pairs; the limits they
        /// mention are enforced elsewhere.
        /// </summary>
        public static string MSG_SHORTCUTKEY_KEY_SELECT_MAX_ERROR {
            get {
                return ResourceManager.GetString("MSG_SHORTCUTKEY_KEY_SELECT_MAX_ERROR", resourceCulture);
            }
        }
        
        public static string MSG_SHORTCUTKEY_KEY_SELECT_MAX_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_SHORTCUTKEY_KEY_SELECT_MAX_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_SHORTCUTKEY_KEY_SELECT_MIN_ERROR {
            get {
                return ResourceManager.GetString("MSG_SHORTCUTKEY_KEY_SELECT_MIN_ERROR", resourceCulture);
            }
        }
        
        public static string MSG_SHORTCUTKEY_KEY_SELECT_MIN_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MSG_SHORTCUTKEY_KEY_SELECT_MIN_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_SYS_LINK_EDIT_TITLE is a standalone title entry.
        /// </summary>
        public static string MSG_SYS_LINK_EDIT_TITLE {
            get {
                return ResourceManager.GetString("MSG_SYS_LINK_EDIT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in DISCRIPT as it stands, like ADMIN_SYS_IME_HAND_WRITE_RECT_DISCRIPT; both
        /// must match their .resx names exactly.
        /// </summary>
        public static string MSG_USER_DIC_DELETE_DISCRIPT {
            get {
                return ResourceManager.GetString("MSG_USER_DIC_DELETE_DISCRIPT", resourceCulture);
            }
        }
        
        public static string MSG_USER_DIC_DELETE_TITLE {
            get {
                return ResourceManager.GetString("MSG_USER_DIC_DELETE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSG_USER_DIC_EDIT_TITLE and the MSG_USER_DIC_REGIST_MAX_COUNT pair below are independent
        /// lookups.
        /// </summary>
        public static string MSG_USER_DIC_EDIT_TITLE {
            get {
                return ResourceManager.GetString("MSG_USER_DIC_EDIT_TITLE", resourceCulture);
            }
        }
        
        public static string MSG_USER_DIC_REGIST_MAX_COUNT {
            get {
                return ResourceManager.GetString("MSG_USER_DIC_REGIST_MAX_COUNT", resourceCulture);
            }
        }
        
        public static string MSG_USER_DIC_REGIST_MAX_COUNT_TITLE {
            get {
                return ResourceManager.GetString("MSG_USER_DIC_REGIST_MAX_COUNT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last MSG_* key; the SCENE_* keys follow in name order.
        /// </summary>
        public static string MSG_WINDOWSIZE_CONFIRM {
            get {
                return ResourceManager.GetString("MSG_WINDOWSIZE_CONFIRM", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_CHARGE_AMOUNT_NAME_1 to _3 are three separate entries; the digits only name them
        /// and are not parsed.
        /// </summary>
        public static string SCENE_CHARGE_AMOUNT_NAME_1 {
            get {
                return ResourceManager.GetString("SCENE_CHARGE_AMOUNT_NAME_1", resourceCulture);
            }
        }
        
        public static string SCENE_CHARGE_AMOUNT_NAME_2 {
            get {
                return ResourceManager.GetString("SCENE_CHARGE_AMOUNT_NAME_2", resourceCulture);
            }
        }
        
        public static string SCENE_CHARGE_AMOUNT_NAME_3 {
            get {
                return ResourceManager.GetString("SCENE_CHARGE_AMOUNT_NAME_3", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_* keys begin here and make up the rest of the class apart from the final
        /// SCENE_SETTING_MAIN_TITLE.
        /// </summary>
        public static string SCENE_EDIT_ACTION {
            get {
                return ResourceManager.GetString("SCENE_EDIT_ACTION", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_ACTION_DESCRIPTION {
            get {
                return ResourceManager.GetString("SCENE_EDIT_ACTION_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_ACTIVE_APL starts a set of SEL_* and SELECT_* keys; both spellings exist as
        /// separate entries.
        /// </summary>
        public static string SCENE_EDIT_ACTIVE_APL {
            get {
                return ResourceManager.GetString("SCENE_EDIT_ACTIVE_APL", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_ACTIVE_APL_REGIST_BTN {
            get {
                return ResourceManager.GetString("SCENE_EDIT_ACTIVE_APL_REGIST_BTN", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_ACTIVE_APL_SEL_BTN {
            get {
                return ResourceManager.GetString("SCENE_EDIT_ACTIVE_APL_SEL_BTN", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_ACTIVE_APL_SEL_DESCRIPTION {
            get {
                return ResourceManager.GetString("SCENE_EDIT_ACTIVE_APL_SEL_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_ACTIVE_APL_SEL_LIST {
            get {
                return ResourceManager.GetString("SCENE_EDIT_ACTIVE_APL_SEL_LIST", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_ACTIVE_APL_SEL_MAIN_TITLE {
            get {
                return ResourceManager.GetString("SCENE_EDIT_ACTIVE_APL_SEL_MAIN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_ACTIVE_APL_SEL_REJECT and SCENE_EDIT_ACTIVE_APL_SELECT_REJECT are different
        /// keys despite their similar meaning in the names; each must exist in the .resx to show
        /// translated text.
        /// </summary>
        public static string SCENE_EDIT_ACTIVE_APL_SEL_REJECT {
            get {
                return ResourceManager.GetString("SCENE_EDIT_ACTIVE_APL_SEL_REJECT", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_ACTIVE_APL_SEL_SEARCH_BTN {
            get {
                return ResourceManager.GetString("SCENE_EDIT_ACTIVE_APL_SEL_SEARCH_BTN", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_ACTIVE_APL_SEL_STARTUP {
            get {
                return ResourceManager.GetString("SCENE_EDIT_ACTIVE_APL_SEL_STARTUP", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_ACTIVE_APL_SELECT_ADD {
            get {
                return ResourceManager.GetString("SCENE_EDIT_ACTIVE_APL_SELECT_ADD", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_ACTIVE_APL_SELECT_REJECT {
            get {
                return ResourceManager.GetString("SCENE_EDIT_ACTIVE_APL_SELECT_REJECT", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_ACTIVE_DESCRIPTION and SCENE_EDIT_ACTIVE_TITLE sort after the ACTIVE_APL_*
        /// keys because D and T follow A.
        /// </summary>
        public static string SCENE_EDIT_ACTIVE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SCENE_EDIT_ACTIVE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_ACTIVE_TITLE {
            get {
                return ResourceManager.GetString("SCENE_EDIT_ACTIVE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_BATTERY begins a group with a description, main title, register button and
        /// three SEL_* options.
        /// </summary>
        public static string SCENE_EDIT_BATTERY {
            get {
                return ResourceManager.GetString("SCENE_EDIT_BATTERY", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_BATTERY_DESCRIPTION {
            get {
                return ResourceManager.GetString("SCENE_EDIT_BATTERY_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_BATTERY_MAIN_TITLE {
            get {
                return ResourceManager.GetString("SCENE_EDIT_BATTERY_MAIN_TITLE", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_BATTERY_REGIST_BTN {
            get {
                return ResourceManager.GetString("SCENE_EDIT_BATTERY_REGIST_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_BATTERY_SEL_10, _30 and _50 are plain labels under their own keys; this class
        /// attaches no value to the digits.
        /// </summary>
        public static string SCENE_EDIT_BATTERY_SEL_10 {
            get {
                return ResourceManager.GetString("SCENE_EDIT_BATTERY_SEL_10", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_BATTERY_SEL_30 {
            get {
                return ResourceManager.GetString("SCENE_EDIT_BATTERY_SEL_30", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_BATTERY_SEL_50 {
            get {
                return ResourceManager.GetString("SCENE_EDIT_BATTERY_SEL_50", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_CHARGE_CRADLE begins a set of plain and _OCEANS keys; each variant is its own
        /// entry, and callers decide which one to read.
        /// </summary>
        public static string SCENE_EDIT_CHARGE_CRADLE {
            get {
                return ResourceManager.GetString("SCENE_EDIT_CHARGE_CRADLE", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_CHARGE_CRADLE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SCENE_EDIT_CHARGE_CRADLE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_CHARGE_CRADLE_DESCRIPTION_OCEANS {
            get {
                return ResourceManager.GetString("SCENE_EDIT_CHARGE_CRADLE_DESCRIPTION_OCEANS", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_CHARGE_CRADLE_EXIST and SCENE_EDIT_CHARGE_CRADLE_NONEXIST are separate labels
        /// read independently.
        /// </summary>
        public static string SCENE_EDIT_CHARGE_CRADLE_EXIST {
            get {
                return ResourceManager.GetString("SCENE_EDIT_CHARGE_CRADLE_EXIST", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_CHARGE_CRADLE_EXIST_OCEANS {
            get {
                return ResourceManager.GetString("SCENE_EDIT_CHARGE_CRADLE_EXIST_OCEANS", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_CHARGE_CRADLE_NONEXIST {
            get {
                return ResourceManager.GetString("SCENE_EDIT_CHARGE_CRADLE_NONEXIST", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_CHARGE_CRADLE_NONEXIST_OCEANS {
            get {
                return ResourceManager.GetString("SCENE_EDIT_CHARGE_CRADLE_NONEXIST_OCEANS", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_CHARGE_CRADLE_OCEANS sorts after NONEXIST_OCEANS because O follows N, not
        /// next to SCENE_EDIT_CHARGE_CRADLE.
        /// </summary>
        public static string SCENE_EDIT_CHARGE_CRADLE_OCEANS {
            get {
                return ResourceManager.GetString("SCENE_EDIT_CHARGE_CRADLE_OCEANS", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_CRADLE_* keys mirror the CHARGE_CRADLE set with their own plain and _OCEANS
        /// variants; none share entries with it.
        /// </summary>
        public static string SCENE_EDIT_CRADLE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SCENE_EDIT_CRADLE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_CRADLE_DESCRIPTION_OCEANS {
            get {
                return ResourceManager.GetString("SCENE_EDIT_CRADLE_DESCRIPTION_OCEANS", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_CRADLE_EXIST {
            get {
                return ResourceManager.GetString("SCENE_EDIT_CRADLE_EXIST", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_CRADLE_EXIST_OCEANS {
            get {
                return ResourceManager.GetString("SCENE_EDIT_CRADLE_EXIST_OCEANS", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_CRADLE_NONEXIST {
            get {
                return ResourceManager.GetString("SCENE_EDIT_CRADLE_NONEXIST", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_CRADLE_NONEXIST_OCEANS {
            get {
                return ResourceManager.GetString("SCENE_EDIT_CRADLE_NONEXIST_OCEANS", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_CREATE_BTN returns a button label only.
        /// </summary>
        public static string SCENE_EDIT_CREATE_BTN {
            get {
                return ResourceManager.GetString("SCENE_EDIT_CREATE_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_EXT_CRADLE and SCENE_EDIT_EXT_CRADLE_OCEANS are one more plain and _OCEANS
        /// pair.
        /// </summary>
        public static string SCENE_EDIT_EXT_CRADLE {
            get {
                return ResourceManager.GetString("SCENE_EDIT_EXT_CRADLE", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_EXT_CRADLE_OCEANS {
            get {
                return ResourceManager.GetString("SCENE_EDIT_EXT_CRADLE_OCEANS", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_FAVORITE begins a group whose three SEL_* labels (FAVORITE, HIDDEN, NONE)
        /// appear in name order.
        /// </summary>
        public static string SCENE_EDIT_FAVORITE {
            get {
                return ResourceManager.GetString("SCENE_EDIT_FAVORITE", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_FAVORITE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SCENE_EDIT_FAVORITE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_FAVORITE_MAIN_TITLE {
            get {
                return ResourceManager.GetString("SCENE_EDIT_FAVORITE_MAIN_TITLE", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_FAVORITE_REGIST_BTN {
            get {
                return ResourceManager.GetString("SCENE_EDIT_FAVORITE_REGIST_BTN", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_FAVORITE_SEL_FAVORITE {
            get {
                return ResourceManager.GetString("SCENE_EDIT_FAVORITE_SEL_FAVORITE", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_FAVORITE_SEL_HIDDEN {
            get {
                return ResourceManager.GetString("SCENE_EDIT_FAVORITE_SEL_HIDDEN", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_FAVORITE_SEL_NONE {
            get {
                return ResourceManager.GetString("SCENE_EDIT_FAVORITE_SEL_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_MAIN_TITLE sits between the FAVORITE_* and NETWORK_* keys by name only.
        /// </summary>
        public static string SCENE_EDIT_MAIN_TITLE {
            get {
                return ResourceManager.GetString("SCENE_EDIT_MAIN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_NETWORK and its PRF_* labels are separate from the
        /// ADMIN_SYS_NETWORK_PRF_TYPE_* entries, though the suffixes match.
        /// </summary>
        public static string SCENE_EDIT_NETWORK {
            get {
                return ResourceManager.GetString("SCENE_EDIT_NETWORK", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_NETWORK_DESCRIPTION {
            get {
                return ResourceManager.GetString("SCENE_EDIT_NETWORK_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_NETWORK_PRF_HOME {
            get {
                return ResourceManager.GetString("SCENE_EDIT_NETWORK_PRF_HOME", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_NETWORK_PRF_MOBILE {
            get {
                return ResourceManager.GetString("SCENE_EDIT_NETWORK_PRF_MOBILE", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_NETWORK_PRF_OFFICE {
            get {
                return ResourceManager.GetString("SCENE_EDIT_NETWORK_PRF_OFFICE", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_NETWORK_PRF_OTHER {
            get {
                return ResourceManager.GetString("SCENE_EDIT_NETWORK_PRF_OTHER", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_NETWORK_PRF_OUTER {
            get {
                return ResourceManager.GetString("SCENE_EDIT_NETWORK_PRF_OUTER", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_NETWORK_PRF_TYPE_DESCRIPTION is a single description entry, not assembled
        /// from the PRF_* labels above.
        /// </summary>
        public static string SCENE_EDIT_NETWORK_PRF_TYPE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SCENE_EDIT_NETWORK_PRF_TYPE_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_QUICK_MENU has an underscore while SCENE_EDIT_QUICKMENU_DESCRIPTION does not;
        /// each literal must match its own .resx name.
        /// </summary>
        public static string SCENE_EDIT_QUICK_MENU {
            get {
                return ResourceManager.GetString("SCENE_EDIT_QUICK_MENU", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_QUICKMENU_DESCRIPTION {
            get {
                return ResourceManager.GetString("SCENE_EDIT_QUICKMENU_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_RECOMMEND_* keys include a condition, text and time set; the TIME_* buttons
        /// are separate labels.
        /// </summary>
        public static string SCENE_EDIT_RECOMMEND_CONDITION {
            get {
                return ResourceManager.GetString("SCENE_EDIT_RECOMMEND_CONDITION", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_RECOMMEND_TEXT {
            get {
                return ResourceManager.GetString("SCENE_EDIT_RECOMMEND_TEXT", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_RECOMMEND_TIME {
            get {
                return ResourceManager.GetString("SCENE_EDIT_RECOMMEND_TIME", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_RECOMMEND_TIME_DELETE_BTN {
            get {
                return ResourceManager.GetString("SCENE_EDIT_RECOMMEND_TIME_DELETE_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_RECOMMEND_TIME_DESCRIPTION returns text only; no time value is stored here.
        /// </summary>
        public static string SCENE_EDIT_RECOMMEND_TIME_DESCRIPTION {
            get {
                return ResourceManager.GetString("SCENE_EDIT_RECOMMEND_TIME_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_RECOMMEND_TIME_EDIT_BTN {
            get {
                return ResourceManager.GetString("SCENE_EDIT_RECOMMEND_TIME_EDIT_BTN", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_RECOMMEND_TIME_REGIST_BTN {
            get {
                return ResourceManager.GetString("SCENE_EDIT_RECOMMEND_TIME_REGIST_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_SAVE_BTN returns a label only; nothing is saved by this class.
        /// </summary>
        public static string SCENE_EDIT_SAVE_BTN {
            get {
                return ResourceManager.GetString("SCENE_EDIT_SAVE_BTN", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_SCENE_NAME {
            get {
                return ResourceManager.GetString("SCENE_EDIT_SCENE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_SECOND_SCREEN has condition, exist and nonexist variants as separate entries.
        /// </summary>
        public static string SCENE_EDIT_SECOND_SCREEN {
            get {
                return ResourceManager.GetString("SCENE_EDIT_SECOND_SCREEN", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_SECOND_SCREEN_CONDITION {
            get {
                return ResourceManager.GetString("SCENE_EDIT_SECOND_SCREEN_CONDITION", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_SECOND_SCREEN_EXIST {
            get {
                return ResourceManager.GetString("SCENE_EDIT_SECOND_SCREEN_EXIST", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_SECOND_SCREEN_NONEXIST {
            get {
                return ResourceManager.GetString("SCENE_EDIT_SECOND_SCREEN_NONEXIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_STARTUP_* keys begin here, covering delete, item, register and selection
        /// labels.
        /// </summary>
        public static string SCENE_EDIT_STARTUP_DELETE_BTN {
            get {
                return ResourceManager.GetString("SCENE_EDIT_STARTUP_DELETE_BTN", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_STARTUP_ITEM {
            get {
                return ResourceManager.GetString("SCENE_EDIT_STARTUP_ITEM", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_STARTUP_ITEM_APL, _CONDITION, _FAVORITE, _FILE and _MAIN_TITLE are
        /// independent entries in name order.
        /// </summary>
        public static string SCENE_EDIT_STARTUP_ITEM_APL {
            get {
                return ResourceManager.GetString("SCENE_EDIT_STARTUP_ITEM_APL", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_STARTUP_ITEM_CONDITION {
            get {
                return ResourceManager.GetString("SCENE_EDIT_STARTUP_ITEM_CONDITION", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_STARTUP_ITEM_FAVORITE {
            get {
                return ResourceManager.GetString("SCENE_EDIT_STARTUP_ITEM_FAVORITE", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_STARTUP_ITEM_FILE {
            get {
                return ResourceManager.GetString("SCENE_EDIT_STARTUP_ITEM_FILE", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_STARTUP_ITEM_MAIN_TITLE {
            get {
                return ResourceManager.GetString("SCENE_EDIT_STARTUP_ITEM_MAIN_TITLE", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_STARTUP_ITEM_SEARCH_BTN {
            get {
                return ResourceManager.GetString("SCENE_EDIT_STARTUP_ITEM_SEARCH_BTN", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_STARTUP_REGIST_BTN {
            get {
                return ResourceManager.GetString("SCENE_EDIT_STARTUP_REGIST_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_STARTUP_SEL_ADD_BTN and SCENE_EDIT_STARTUP_SEL_REJECT are a matching pair in
        /// name only; each is read under its own key.
        /// </summary>
        public static string SCENE_EDIT_STARTUP_SEL_ADD_BTN {
            get {
                return ResourceManager.GetString("SCENE_EDIT_STARTUP_SEL_ADD_BTN", resourceCulture);
            }
        }
        
        public static string SCENE_EDIT_STARTUP_SEL_REJECT {
            get {
                return ResourceManager.GetString("SCENE_EDIT_STARTUP_SEL_REJECT", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCENE_EDIT_TIME_BTN is the last SCENE_EDIT_* key in name order.
        /// </summary>
        public static string SCENE_EDIT_TIME_BTN {
            get {
                return ResourceManager.GetString("SCENE_EDIT_TIME_BTN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last property in the class. Entries added to the .resx appear here only after this class
        /// is regenerated; until then they can be read only by calling ResourceManager.GetString
        /// with the key directly.
        /// </summary>
        public static string SCENE_SETTING_MAIN_TITLE {
            get {
                return ResourceManager.GetString("SCENE_SETTING_MAIN_TITLE", resourceCulture);
            }
        }
    }
}
