/*
 * Holds one process-wide object of lookup lists and two flags, next to plain data classes for
 * scenes, network profiles, launchable applications and files, and input options. The lists in
 * SharedDatas are public fields that start null and are not filled in this file, so callers must
 * assign a list before reading from it. SceneData is the only class with behaviour of its own:
 * Clone makes a deep copy by running the object through XmlSerializer, which carries its public
 * read/write properties and the nested StartupApl lists but not their icons. Most of the other
 * classes pair an id, an int or an enum, with a display name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VmControls
{
	/**
	 * クイックメニューの設定
	 */
	public class SharedDatas
	{
		//Lightのデータリスト
		public List<LightData> BrightnessDataList;
		//バックライト点灯時間のインスタンス
		public List<BacklightTimeData> BacklightTimeDataList;
		//解像度のインスタンス
		public List<ResolutionData> ResolutionDataList;
		//シーンリストのインスタンス
		public List<SceneData> SceneDataList;
		//NetWorkProfileリストのインスタンス
		public List<NetworkProfileData> NetworkProfileDataList;
		//画質のインスタンス
		public List<ImageQualityData> ImageQualityDataList;
		//画面サイズのインスタンス
		public List<ScreenSizeData> ScreenSizeDataList;
		//シーンタイプのインスタンス
		public List<SceneTypeData> SceneTypeDataList;
		//ショートカットキーのインスタンス
		public List<ShortcutkeyData> ShortcutkeyDataList;
		//充電量のインスタンス
		public List<ChargeAmountData> ChargeAmountDataList;
		//お気に入りのインスタンス
		public List<FavoriteData> FavoriteDataList;

		// indicatorのマウスクリック状態を保持するフラグ
		public bool IsMouseClick;

		// リンク処理実施中フラグ
		public bool IsLinkUsed;
		
		/**
		 * インスタンスを返す
		 **/
		public static SharedDatas Instance
		{
			// Every caller gets the same object, so its public lists and the IsMouseClick and
			// IsLinkUsed flags are state shared across the program, with no locking around reads
			// or writes.
			get { return instance; }
		}

		/**
		 * コンストラクタ
		 * 外部からnewされないようにする
		 **/
		private SharedDatas()
		{
		}
		
		/// <summary>
		/// Field initializer runs when the type is initialized, before Instance can return it, even
		/// though it is declared after the property.
		/// </summary>
		private static SharedDatas instance = new SharedDatas();
	}
	
	/**
	 * シーンデータ
	 */
	[Serializable]
	public class SceneData
	{
		/// <summary>
		/// Clone copies this and every other public read/write property of SceneData, so a property
		/// added to the class is copied too unless it is marked XmlIgnore.
		/// </summary>
		public int SceneId
		{
			get;
			set;

		}

		public string SceneName
		{
			get;
			set;

		}

		public int SceneType
		{
			get;
			set;
		}

		public bool RecommendedFlg
		{
			get;
			set;
		}

		public SceneRecommendedType SceneRecommendedFlg
		{
			get;
			set;
		}

		public int FavoriteType
		{
			get;
			set;
		}

		public bool NetworkConditionSetFlg
		{
			get;
			set;
		}

		public int NetworkProfileId
		{
			get;
			set;
		}

		public bool CradleExtensionSetFlg
		{
			get;
			set;
		}

		public bool CradleExtensionFlg
		{
			get;
			set;
		}

		public bool CradleChargeSetFlg
		{
			get;
			set;
		}

		public bool CradleChargeFlg
		{
			get;
			set;
		}

		public bool SecondScreenSetFlg
		{
			get;
			set;
		}

		public bool SecondScreenFlg
		{
			get;
			set;
		}

		public NetworkType NetworkSettingType
		{
			get;
			set;
		}

		public string NetworkSettingProfileName
		{
			get;
			set;
		}
		
		public QuickMenuSettingType BluetoothSettingType
		{
			get;
			set;
		}

		public QuickMenuSettingType GpsSettingType
		{
			get;
			set;
		}
		
		public QuickMenuSettingType NfcSettingType
		{
			get;
			set;
		}

		public QuickMenuSettingType MuteSettingType
		{
			get;
			set;
		}

		public int BrightnessSettiingAuto
		{
			get;
			set;
		}

		public BrightnessType BrightnessSettingType
		{
			get;
			set;
		}

		public BacklightType BacklightSettingType
		{
			get;
			set;
		}

		public QuickMenuSettingType ScreenRotateSettingType
		{
			get;
			set;
		}

		public ScreenQuality ScreenQualitySettingType
		{
			get;
			set;
		}

		public int ScreenSizeSettingType
		{
			get;
			set;
		}

		/**
		 * Start処理APL一覧
		 */
		public List<StartupApl> SceneStartupAplList
		{
			// After Clone the copy holds its own StartupApl objects, so editing an entry in the
			// copy's list leaves the original scene's entry unchanged.
			get;
			set;
		}

		/**
		 * Active化APL一覧
		 */
		public List<StartupApl> SceneActiveAplList
		{
			get;
			set;
		}

		public string SceneStartTime
		{
			get;
			set;
		}

		public string SceneEndTime
		{
			get;
			set;
		}

		public int ChargeAmountType
		{
			get;
			set;
		}

		/// インスタンスのコピーを作る
		public SceneData Clone() 
		{
			// Deep copy by XML round trip. Lists such as SceneStartupAplList get new elements, and
			// any StartupApl.IconImage comes back null because it is ignored by XML.
			object obj;
			// The memory stream lives only for one write-then-read pass and is released when the
			// using block ends.
			using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream()) {
				// The XmlSerializer(Type) constructor reuses the serializer the framework
				// generated for that type, so building one on each Clone does not generate it
				// again.
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(SceneData));
				// Nothing here catches errors, so a property that XmlSerializer cannot write makes
				// Serialize throw InvalidOperationException out to the caller of Clone.
				xmlSerializer.Serialize(memoryStream, this);
				// Serialize leaves the position at the end of the written data; without rewinding
				// to zero, Deserialize would find nothing to read and fail.
				memoryStream.Position = 0;
				// Deserialize creates a new SceneData through its parameterless constructor and
				// then sets each property read from the XML, which is why the constructor must
				// stay public.
				obj = xmlSerializer.Deserialize(memoryStream);
			};
			// The "as" cast yields null rather than throwing if the result is not a SceneData.
			return obj as SceneData;
		}
	}

    /// <summary>
    /// Light(バックライト)のデータクラス
    /// </summary>
    public class LightData
	{
		/// <summary>
		/// The items of SharedDatas.BrightnessDataList are of this type.
		/// </summary>
		public int LightId
		{
			get;
			set;

		}

		public string LightName
		{
			get;
			set;

		}
	}

	/// <summary>
	/// バックライト点灯時間のデータクラス
	/// </summary>
	public class BacklightTimeData
	{
		/// <summary>
		/// The property names here start with a lowercase letter, so any binding path or lookup by
		/// name must use that exact case.
		/// </summary>
		public int backlightTimeDataId
		{
			get;
			set;

		}

		public string backlightTimeDataName
		{
			get;
			set;

		}
	}

	/// <summary>
	/// ネットワークプロファイルのデータクラス
	/// </summary>
	[Serializable]
	public class NetworkProfileData
	{
		public int NetworkProfileId
		{
			get;
			set;

		}

		public string NetworkProfileName
		{
			get;
			set;

		}

		public string AutoAdd
		{
			get;
			set;

		}

		public int AdapterTypeId
		{
			get;
			set;

		}

		public string SsidName
		{
			get;
			set;

		}

		/// <summary>
		/// Declared as a string, while SceneTypeData.SceneTypeId is an int, so matching the two
		/// needs a conversion.
		/// </summary>
		public string SceneTypeId
		{
			get;
			set;

		}

		public string MobileBroadbandAPNName
		{
			get;
			set;

		}

		public string MobileBroadbandUserName
		{
			get;
			set;

		}

		public string MobileBroadbandPassName
		{
			get;
			set;

		}

		public int MobileBroadbandProtocolTypeId
		{
			get;
			set;

		}

		public bool IsIpSettingUse
		{
			get;
			set;

		}

		public bool IsIpv4Use
		{
			get;
			set;

		}

		public bool Ipv4AddrAuto
		{
			get;
			set;

		}

		/// <summary>
		/// Addresses, masks and gateways are held as text, and this class does no parsing or format
		/// checking of them.
		/// </summary>
		public string Ipv4Addr1    
		{
			get;
			set;

		}

		public string Ipv4SubnetAddr1 
		{
			get;
			set;

		}

		public string Ipv4GwAddr1     
		{
			get;
			set;

		}

		public bool Ipv6AddrAuto
		{
			get;
			set;

		}

		public string Ipv6Addr       
		{
			get;
			set;

		}

		public string Ipv6SubnetAddr 
		{
			get;
			set;

		}

		public string Ipv6GwAddr     
		{
			get;
			set;

		}

		public bool DnsServerAuto
		{
			get;
			set;

		}

		public string PreferredDnsServer 
		{
			get;
			set;

		}

		public string AlternateDnsServer 
		{
			get;
			set;

		}

		public bool Ipv6DnsServerAuto
		{
			get;
			set;

		}

		public string Ipv6PreferredDnsServer 
		{
			get;
			set;

		}

		public string Ipv6AlternateDnsServer 
		{
			get;
			set;

		}

		public bool  LanAutoSetting
		{
			get;
			set;

		}

		public bool  LanAutoUse
		{
			get;
			set;

		}
		
		public string LanAutoAddr
		{
			get;
			set;

		}

		public bool  ProxyUse
		{
			get;
			set;

		}

		public string ProxyAddr
		{
			get;
			set;

		}

		/// <summary>
		/// The port is kept as text as well, so any numeric or range check is left to the code that
		/// reads it.
		/// </summary>
		public string ProxyPort
		{
			get;
			set;

		}

		public string ProxyNoUse
		{
			get;
			set;

		}

		public bool LocalWithoutProxy
		{
			get;
			set;

		}

		public string DefaultPrinterName
		{
			get;
			set;

		}

	}


	/// <summary>
	/// 解像度のデータクラス
	/// </summary>
	public class ResolutionData
	{
		public int ResolutionDataId
		{
			get;
			set;

		}

		public string ResolutionDataName
		{
			get;
			set;

		}
	}

	/// <summary>
	/// 画面サイズのデータクラス
	/// </summary>
	public class ScreenSizeData
	{
		public int ScreenSizeDataId
		{
			get;
			set;

		}

		public string ScreenSizeDataName
		{
			get;
			set;

		}
	}

	/// <summary>
	/// 画質のデータクラス
	/// </summary>
	public class ImageQualityData
	{
		public int ImageQualityDataId
		{
			get;
			set;

		}

		public string ImageQualityDataName
		{
			get;
			set;

		}
	}

	/**
	 * Start処理APLデータ
	 */
	[Serializable]
	public class StartupApl
	{
		/// <summary>
		/// Excluded from binary serialization. The property below is likewise ignored by
		/// XmlSerializer, so the icon never travels with a copied scene.
		/// </summary>
		[NonSerialized]
		private System.Windows.Media.Imaging.BitmapSource _IconImage;

		public int StartupAplId
		{
			get;
			set;

		}

		public string AplProcessName
		{
			get;
			set;

		}

		public string AplName
		{
			get;
			set;

		}

		public string AplPath
		{
			get;
			set;

		}

		/// <summary>
		/// XmlSerializer skips this property, so the icon must be loaded again after deserializing
		/// or cloning.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Windows.Media.Imaging.BitmapSource IconImage
		{
			get
			{
				return this._IconImage;
			}
			// Stores the reference it is given; the image itself is not copied.
			set
			{
				this._IconImage = value;
			}
		}

	}

	/// <summary>
	/// SsIDのデータクラス
	/// </summary>
	public class SsidData
	{
		public string SsidName
		{
			get;
			set;

		}

	}

	/// <summary>
	/// アダプタタイプのデータクラス
	/// </summary>
	public class AdapterTypeData
	{
		public int AdapterTypeId
		{
			get;
			set;

		}

		public string AdapterTypeName
		{
			get;
			set;

		}
	}

	/// <summary>
	/// シーンタイプのデータクラス
	/// </summary>
	public class SceneTypeData
	{
		public int SceneTypeId
		{
			get;
			set;

		}

		public string SceneTypeName
		{
			get;
			set;

		}

	}


	/// <summary>
	/// モバイルプロトコルタイプのデータクラス
	/// </summary>
	public class MobileBroadbandProtocolTypeData
	{
		public int MobileBroadbandProtocolTypeId
		{
			get;
			set;

		}

		public string MobileBroadbandProtocolTypeName
		{
			get;
			set;

		}
	}
	/// <summary>
	/// プリンターのデータクラス
	/// </summary>
	public class PrinterData
	{
		public int PrinterId
		{
			get;
			set;

		}

		public string PrinterName
		{
			get;
			set;

		}

	}

	/**
	 * ユーザ登録辞書のデータクラス
	 */
	public class ImeUserDictionary
	{
		// 読みの文字列
		public string ReadingWord
		{
			get;
			set;
		}
		// 表示の文字列
		public string DisplayWord
		{
			get;
			set;
		}
	}

	/// <summary>
	/// 充電量のデータクラス
	/// </summary>
	public class ChargeAmountData
	{
		public int ChargeAmountId
		{
			get;
			set;

		}

		public string ChargeAmountName
		{
			get;
			set;

		}
	}

	/// <summary>
	/// お気に入りのデータクラス
	/// </summary>
	public class FavoriteData
	{
		public int FavoriteId
		{
			get;
			set;

		}

		public string FavoriteName
		{
			get;
			set;

		}

	}

	/// <summary>
	/// アプリ起動情報のデータクラス
	/// </summary>
	public class InstallAplData
	{
		public string aplName
		{
			get;
			set;

		}

		public string aplPath
		{
			get;
			set;

		}

		/// <summary>
		/// Unlike StartupApl.IconImage, this auto property has no XmlIgnore, and the class is not
		/// marked Serializable.
		/// </summary>
		public System.Windows.Media.Imaging.BitmapSource iconImage
		{
			get;
			set;

		}

		public FileType fileType
		{
			get;
			set;

		}

	}

	/// <summary>
	/// ファイル起動情報のデータクラス
	/// </summary>
	public class FileData
	{
		/// <summary>
		/// Has the same shape as InstallAplData: a name, a path, an icon and a FileType.
		/// </summary>
		public string fileName
		{
			get;
			set;

		}

		public string filePath
		{
			get;
			set;

		}

		public System.Windows.Media.Imaging.BitmapSource iconImage
		{
			get;
			set;

		}

		public FileType fileType
		{
			get;
			set;

		}

	}

	/// <summary>
	/// 入力言語のデータクラス
	/// </summary>
	public class InputData
	{
		/// <summary>
		/// The id here is an enum value rather than an int, as in InputTypeData, InputModeData and
		/// LineCountData below, so each item stands for one member of its enum and the name is only
		/// its label.
		/// </summary>
		public KeyType inputId
		{
			get;
			set;

		}

		public string inputName
		{
			get;
			set;

		}
	}

	/// <summary>
	/// 入力文字種別のデータクラス
	/// </summary>
	public class InputTypeData
	{
		public CharacterType inputTypeId
		{
			get;
			set;

		}

		public string inputTypeName
		{
			get;
			set;

		}
	}

	/// <summary>
	/// インプットモードのデータクラス
	/// </summary>
	public class InputModeData
	{
		public EditType inputModeId
		{
			get;
			set;

		}

		public string inputModeName
		{
			get;
			set;

		}
	}


	/// <summary>
	///  IMEエリアの文字行数のデータクラス
	/// </summary>
	public class LineCountData
	{
		public ImeLineCount lineCountId
		{
			get;
			set;
		}

		public string lineCountName
		{
			get;
			set;

		}
	}
} // namespace VmControls
