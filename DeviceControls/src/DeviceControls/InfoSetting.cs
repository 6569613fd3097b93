/*
 * Opens support web pages through the shell and checks an RSS feed for software and BIOS updates.
 * The three Show methods pick between the OCEANS and SN1 page constants by calling
 * StartupApi.IsOceans. IsProductUpdateExists loads the feed and handles each item in one of two
 * ways. BIOS entries go to ExistsNewerBios. Other entries are looked up as uninstall registry keys
 * through GetSubKey and checked by ExistsNewerSoftware. Both checks rely on CompareVersions. Every
 * member is static, so the only shared state is the constants and the settings singletons.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.Syndication;
using System.Diagnostics;
using System.Xml;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace DeviceControls
{
	/// <summary>
	/// 情報設定関連機能を提供します
	/// </summary>
	public class InfoSetting
	{
		/// <summary>
		/// ソフトウェア アンインストールのサブキー名
		/// </summary>
		private static string UninstallKeyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";

		/// <summary>
		/// RSSのコンテンツセパレータ
		/// </summary>
		private static char[] ContentSeparator = new char[] { '\n' };

		/// <summary>
		/// ソフトバージョンのセパレータ
		/// </summary>
		private static char[] VersionSeparator = new char[] { '.' };

		#region SN1
		/// <summary>
		/// 取扱説明書のHP(SN1用)
		/// </summary>
		private const string MANUAL_PAGE_SN1 = "http://www.vendor.example/support/tablet/download.html";

		/// <summary>
		/// 製品登録用HP(SN1用)
		/// </summary>
		private const string REGISTRATION_PAGE_SN1 = "http://www.vendor.example/";

		/// <summary>
		/// 更新プログラムのHP(SN1用)
		/// </summary>
		private const string UPDATE_PAGE_SN1 = "http://www.vendor.example/support/tablet/updater/index.html";

		/// <summary>
		/// 製品ソフト&BIOS更新などのRSSのURL(SN1用)
		/// </summary>
		private const string UPDATE_RSS_SN1 = "http://www.vendor.example/support/tablet/updater/rss/rss_info.xml";
		#endregion ⇒SN1

		#region OCEANS
		/// <summary>
		/// 取扱説明書のHP(OCEANS用)
		/// </summary>
		private const string MANUAL_PAGE_OCEANS = "http://www.vendor.example/business/tablet/";

		/// <summary>
		/// 製品登録用HP(OCEANS用)
		/// </summary>
		private const string REGISTRATION_PAGE_OCEANS = "http://www.vendor.example/";

		/// <summary>
		/// 更新プログラムのHP(OCEANS用)
		/// </summary>
		private const string UPDATE_PAGE_OCEANS = "http://www.vendor.example/business/tablet/download/";
		#endregion ⇒OCEANS
	
		/// <summary>
		/// 取説ファイルを表示する
		/// </summary>
		public static void ShowElectronicManual()
		{
			// UseShellExecute is needed because the target is a web address, which the shell opens
			// with its registered handler instead of running it as a program.
			if(StartupApi.IsOceans())
			{
				Process.Start(new ProcessStartInfo(MANUAL_PAGE_OCEANS) { UseShellExecute = true });
			}
			else
			{
				Process.Start(new ProcessStartInfo(MANUAL_PAGE_SN1) { UseShellExecute = true });
			}
		}

		/// <summary>
		/// 製品登録を表示する
		/// </summary>
		public static void ShowProductRegistration()
		{
			if(StartupApi.IsOceans())
			{
				Process.Start(new ProcessStartInfo(REGISTRATION_PAGE_OCEANS) { UseShellExecute = true });
			}
			else
			{
				Process.Start(new ProcessStartInfo(REGISTRATION_PAGE_SN1) { UseShellExecute = true });
			}
		}

		/// <summary>
		/// 更新プログラムを表示する
		/// </summary>
		public static void ShowProductUpdate()
		{
			if(StartupApi.IsOceans())
			{
				Process.Start(new ProcessStartInfo(UPDATE_PAGE_OCEANS) { UseShellExecute = true });
			}
			else
			{
				Process.Start(new ProcessStartInfo(UPDATE_PAGE_SN1) { UseShellExecute = true });
			}
		}

		/// <summary>
		/// 更新通知メッセージの表示を抑止する
		/// </summary>
		public static void SuppressUpdaterNotification()
		{
			// The suppression is stored as state on the shared UpdateManager instance, and this
			// class never clears it.
			Sn1Settings.UpdateManager.Instance.UpdaterNotificationSuppressed = true;
		}

		/// <summary>
		/// ソフトウェア/BIOS更新があるかどうかを返す
		/// </summary>
		/// <param name="updaters"> The titles of the newer feed items, in feed order </param>
		/// <returns> 新バージョンの有無を表すブール値 </returns>
		public static bool IsProductUpdateExists(out List<string> updaters)
		{
			// The list is created before any early return, so callers always get a non-null list,
			// which may be empty.
			updaters = new List<string>();
			// On OCEANS devices the feed is never consulted and the result is always false.
			if(StartupApi.IsOceans())
			{
				return false;
			}

			string url = UPDATE_RSS_SN1;
			// A configured UpdaterSiteUrl overrides the constant, which is also passed as the
			// fallback; the out parameter replaces the assignment above.
			Sn1Settings.Parameters.GetValue("UpdaterSiteUrl", "", out url, UPDATE_RSS_SN1);

			// A configured empty value turns the check off.
			if(string.IsNullOrEmpty(url))
				return false;

			// Both registry views are opened once for the whole feed, so each item's uninstall key
			// can be found whether it was registered as 32-bit or 64-bit. Both are disposed after
			// the loop.
			using(RegistryKey baseKey32 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
			using(RegistryKey baseKey64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
			{
				// Any network, XML or feed error is only written to the console, and the check
				// then reports only the items found before the error.
				try
				{
					using(XmlReader reader = XmlReader.Create(url))
					{
						SyndicationFeed feed = SyndicationFeed.Load(reader);

						//更新されたソフトがあるかをチェック
						foreach(SyndicationItem item in feed.Items)
						{
							// An item missing a title, summary or content is skipped instead of
							// failing the whole check.
							if(item.Title == null || item.Summary == null || item.Content == null)
								continue;

							string name = item.Title.Text;
							// The summary holds a marker, not the version to compare: a BIOS
							// prefix or a NEW prefix selects a branch below.
							string version = item.Summary.Text;
							// Only plain text content is examined; any other content kind becomes
							// null and the item is skipped.
							var content = item.Content as TextSyndicationContent;

							if(name == null || version == null || content == null)
								continue;

							// The match ignores case, so a summary starting with "bios" also goes
							// to the BIOS check, which never touches the registry.
							if(version.StartsWith("BIOS", true, null))
							{
								if(ExistsNewerBios(content.Text))
									updaters.Add(name);

								continue;
							}

							// The title is used as the uninstall subkey name; the returned key is
							// disposed at the end of this block.
							using(RegistryKey subkey = GetSubKey(UninstallKeyName + name, baseKey32, baseKey64))
							{
								if(subkey == null)
								{
									// Software that is not installed is reported only when the
									// feed marks it NEW; otherwise the item is ignored.
									if(version.StartsWith("NEW", true, null))
										updaters.Add(name);

									continue;
								}

								if(ExistsNewerSoftware(content.Text, subkey))
									updaters.Add(name);
							}
						}
					}
				}
				catch(Exception e)
				{
					Console.WriteLine(e.ToString());
				}
			}

			return updaters.Count > 0;
		}

		/// <summary>
		/// Searches the 32-bit view first and falls back to the 64-bit view, so a program
		/// registered in both is read from the 32-bit one. Returns null when neither view has it;
		/// the caller owns and disposes the returned key.
		/// </summary>
		private static RegistryKey GetSubKey(string subkeyName, RegistryKey basekey32, RegistryKey basekey64)
		{
			if(basekey32 != null)
			{
				RegistryKey subkey = basekey32.OpenSubKey(subkeyName);
				if(subkey != null)
					return subkey;
			}
			// The reference check avoids opening the same key twice when both arguments are the
			// same object.
			if(basekey64 != null && basekey64 != basekey32)
			{
				RegistryKey subkey = basekey64.OpenSubKey(subkeyName);
				if(subkey != null)
					return subkey;
			}

			return null;
		}

		/// <summary>
		/// BIOSのバージョン比較を行います
		/// </summary>
		/// <param name="content"> RSSのコンテンツ </param>
		/// <returns> より新しいバージョンあるかどうかを表すブール値 </returns>
		private static bool ExistsNewerBios(string content)
		{
			// Only the first line matching the pattern decides the result; later lines are never
			// read.
			foreach(string line in content.Split(ContentSeparator, StringSplitOptions.RemoveEmptyEntries))
			{
				// ex:BIOS Version=15.03
				Match match = Regex.Match(line.Trim(), @"(?i)\s*\S*version\s*[:=]\s*(\S*)");
				// For "BIOS Version=15.03", group 1 is "15.03". The word before "version" may
				// vary, the separator may be a colon or an equals sign, and case is ignored.
				if (match.Success && match.Groups.Count >= 2)
				{
					string localVersion = Sn1Settings.SystemManager.Instance.BiosVersion;
					string siteVersion = match.Groups[1].Value;

					// The BIOS counts as outdated when the device's version sorts below the
					// site's: local "15.02" against "15.03" gives -1, so the result is true.
					return CompareVersions(localVersion, siteVersion) < 0;
				}
			}
			// If no line holds a version entry, no update is reported.
			return false;
		}

		/// <summary>
		/// ソフトウェア/ドライバのバージョン比較を行います
		/// </summary>
		/// <param name="content"> RSSのコンテンツ </param>
		/// <param name="subkey"> レジストリサブキー </param>
		/// <returns> より新しいバージョンあるかどうかを表すブール値 </returns>
		private static bool ExistsNewerSoftware(string content, RegistryKey subkey)
		{
			// Each line names a registry value and the site's value for it. The first line showing
			// a newer site value returns true; lines that are already up to date move on to the
			// next line.
			foreach(string line in content.Split(ContentSeparator, StringSplitOptions.RemoveEmptyEntries))
			{
				// ex:DisplayVersion:12.34.56.78A
				Match match = Regex.Match(line.Trim(), @"(.*)\s*:\s*(.*)");
				if(match.Success && match.Groups.Count >= 3)
				{
					// ソフトウェア アンインストールの項目名、値名を取得
					string valueName = match.Groups[1].Value;
					string siteVersion = match.Groups[2].Value;

					// 端末情報を取得
					string localVersion = subkey.GetValue(valueName, "").ToString();

					// A line is skipped when the site value is empty or the key lacks that value,
					// which GetValue then returns as the empty default.
					if(!string.IsNullOrEmpty(siteVersion) && !string.IsNullOrEmpty(localVersion))
					{
						//項目名にversionを含む場合は、バージョン比較
						if(valueName.IndexOf("version", 0, StringComparison.OrdinalIgnoreCase) >= 0)
						{
							if(CompareVersions(localVersion, siteVersion) >= 0)
								continue;	//このソフトは最新版です。

							return true;	//新版が出ています
						}

						//文字列比較
						if(string.Compare(localVersion, siteVersion, true) < 0)
							return true;		//新版が出ています
					}
				}
			}

			return false;
		}

		/// <summary>
		/// バージョン番号文字列の比較を行います
		/// </summary>
		/// <param name="localVersion"> 端末のバージョン番号文字列 </param>
		/// <param name="siteVersion"> サイトのバージョン番号文字列 </param>
		/// <returns> 比較結果を表す数値。等しい場合は0、サイトが端末より新しいバージョンの場合は負の値 </returns>
		/// <remarks> バージョン番号文字列は数字だけならUint64に変換し、数字以外を含む場合は大文字小文字を区別しない文字列比較を行います </remarks>
		private static int CompareVersions(string localVersion, string siteVersion)
		{
			//ローカルバージョンが空欄ならサイトが最新バージョンと推定
			if(string.IsNullOrEmpty(localVersion))
			{
				// An empty local version is equal to an empty site version and older than any
				// non-empty one.
				if(string.IsNullOrEmpty(siteVersion))
					return 0;

				return -1;
			}

			//サイトバージョンが空欄ならローカルバージョンが更新版と推定
			if(string.IsNullOrEmpty(siteVersion))
				return 1;

			// The result stays 0 while components match; the first differing component sets the
			// sign and ends the loop.
			int compareResult = 0;

			//ローカルをベースに比較する
			string[] localItems = localVersion.Split(VersionSeparator);
			string[] siteItems = siteVersion.Split(VersionSeparator);

			// The loop walks the local components. A result of 1 here means the local version has
			// more components: "1.2.3" against "1.2" stops at index 2.
			for(int i = 0; i < localItems.Length; i++)
			{
				if(siteItems.Length <= i)
				{
					//端末バージョンの方が深いバージョン番号なら
					compareResult = 1;
					break;
				}

				//各アイテムの単位で比較する
				try
				{
					// Each pair is parsed as an unsigned 64-bit number, so "1.10" beats "1.9". A
					// component on either side that is non-numeric, negative or too large throws,
					// and the pair falls back to text comparison.
					UInt64 localValue = Convert.ToUInt64(localItems[i]);
					UInt64 siteValue = Convert.ToUInt64(siteItems[i]);

					if(localValue != siteValue)
					{
						compareResult = (localValue < siteValue) ? -1 : 1;
						break;
					}
				}
				catch //文字列として比較する
				{
					// The text comparison ignores case, so "78A" against "78b" is negative. The
					// value can be any negative or positive number, not only -1 or 1; callers only
					// test its sign.
					int result = string.Compare(localItems[i], siteItems[i], true);
					if(result != 0)
					{
						compareResult = result;
						break;
					}
				}
			}

			// If all shared components are equal and the site version has more of them, the site
			// is newer: "1.2" against "1.2.1" gives -1.
			if(compareResult == 0)
			{
				//双方のバージョン番号の桁が違う時、より深い番号の方が新しい物とする
				if(localItems.Length < siteItems.Length)
				{
					compareResult = -1;
				}
			}

			return compareResult;
		}
	}
}
