/*
 * Backs the scene-setting screens. Saving and deleting scenes and updating the recommended flag
 * are forwarded to the SceneManager singleton, and the startup application list comes from
 * ProcessManager. Folder contents are turned into FileData entries with icons for display.
 * GetFileData lists one folder level, with directories first (shell icons from SHGetFileInfo) and
 * then files (their associated icons), converting each native icon to a WPF BitmapSource before
 * releasing it. SearchFileData walks the folder tree depth-first, collecting files that match a
 * pattern and ignoring any exception from a folder.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;
using System.Windows.Interop;
using System.Drawing;
using System.Windows.Media.Imaging;

using System.IO;
using VmControls;
using System.Security.Cryptography;
using Sn1Settings;

namespace DeviceControls
{
  public class SceneSetting
  {
    // 第3引数の uFlags の値
    public const uint SHGFI_ICON = 0x100;  // get icon
    /// <summary>
    /// SHGFI_LARGEICON is 0, so passing SHGFI_ICON alone (0x100 | 0x0 = 0x100) already requests the
    /// large icon, as GetFileIcon does.
    /// </summary>
    public const uint SHGFI_LARGEICON = 0x0;   // get large icon
    public const uint SHGFI_SMALLICON = 0x1;   // get small icon

    /// <summary>
    /// CharSet.Auto matches the struct below, so the path and the struct's string fields marshal
    /// with the same character width.
    /// </summary>
    [DllImport("shell32.dll", CharSet = CharSet.Auto)]
    public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

    /// <summary>
    /// Releases an HICON handed out by SHGetFileInfo; SetLastError lets Marshal.GetLastWin32Error
    /// report a failure.
    /// </summary>
    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool DestroyIcon(IntPtr hIcon);

    /// <summary>
    /// Mirrors the native SHFILEINFO layout field by field. The fixed sizes 260 and 80 matter
    /// because GetFileIcon passes Marshal.SizeOf of this struct as cbSizeFileInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct SHFILEINFO
    {
      public IntPtr hIcon;
      public int iIcon;
      public uint dwAttributes;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
      public string szDisplayName;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
      public string szTypeName;
    };

    //-------------------------------------------------------------------------------
    //
    //    Wi-Fi設定呼び出し
    //
    //-------------------------------------------------------------------------------
    public static void CallWiFiSetting() { }


    //-------------------------------------------------------------------------------
    //
    //    Bluetooth設定呼び出し
    //
    //-------------------------------------------------------------------------------
    public static void CallBluetoothSetting() { }


    //-------------------------------------------------------------------------------
    //
    //    GPS設定呼び出し
    //
    //-------------------------------------------------------------------------------
    public static void CallGpsSetting() { }


    //-------------------------------------------------------------------------------
    //
    //    消音設定呼び出し
    //
    //-------------------------------------------------------------------------------
    public static void CallMuteSetting() { }

    //-------------------------------------------------------------------------------
    //
    //    明るさ設定呼び出し
    //
    //-------------------------------------------------------------------------------
    public static void CallLightSetting() { }


    //-------------------------------------------------------------------------------
    //
    //    バックライトの時間設定呼び出し
    //
    //-------------------------------------------------------------------------------
    public static void CallBackLightTimeSetting() { }


    //-------------------------------------------------------------------------------
    //
    //    自動画面回転設定呼び出し
    //
    //-------------------------------------------------------------------------------
    public static void CallAutoScreenRotateSetting() { }


    //-------------------------------------------------------------------------------
    //
    //    解像度設定呼び出し
    //
    //-------------------------------------------------------------------------------
    public static void CallResolutionSetting() { }


    //-------------------------------------------------------------------------------
    //
    //    画面サイズ設定呼び出し
    //
    //-------------------------------------------------------------------------------
    public static void CallScreenSizeSetting() { }


    //-------------------------------------------------------------------------------
    //
    //    シーン設定を保存する
    //
    //-------------------------------------------------------------------------------
    public static void SetSceneSetting(SceneData sceneData)
    {
      // Storing the scene is left entirely to SceneManager.AddScene.
      SceneManager.Instance.AddScene(sceneData);
    }


    //-------------------------------------------------------------------------------
    //
    //    シーン設定を削除する
    //
    //-------------------------------------------------------------------------------
    public static void DeleteSceneSetting(int sceneId)
    {
      SceneManager.Instance.DeleteScene(sceneId);
    }
    
    public static void UpdateRecommendedFlag()
    {
      SceneManager.Instance.UpdateRecommendedFlag();
    }

    //-------------------------------------------------------------------------------
    //
    //  起動時アプリを取得する
    //
    //-------------------------------------------------------------------------------
    public static List<VmControls.StartupApl> GetStartupAPlList()
    {
      // The list comes straight from ProcessManager.Instance.RunningProcesses with no filtering
      // here.
      return ProcessManager.Instance.RunningProcesses;
    }


    //-------------------------------------------------------------------------------
    //
    //  ファイルのアイコンを取得する
    //
    //-------------------------------------------------------------------------------
    private static System.Drawing.Icon GetFileIcon(string filePath)
    {
      // SHGetFileInfo fills hIcon with a native icon handle. Icon.FromHandle wraps it without
      // owning it, so the caller must call DestroyIcon, as GetFileData does in its finally block.
      SHFILEINFO fileInfo = new SHFILEINFO();

      SHGetFileInfo(filePath, 0,
          ref fileInfo, (uint)Marshal.SizeOf(fileInfo), SHGFI_ICON);

      return System.Drawing.Icon.FromHandle(fileInfo.hIcon);
    }



    //-------------------------------------------------------------------------------
    //
    //  ファイルとフォルダ情報を取得する
    //
    //-------------------------------------------------------------------------------
    public static List<FileData> GetFileData(string path, FileContentType fileContentType)
    {
      List<FileData> fileDatas = new List<FileData>();
      // No exception handling here: a missing or unreadable path makes GetDirectories or GetFiles
      // throw to the caller, unlike SearchFileData.
      DirectoryInfo directoryInfo = new DirectoryInfo(path);

      //フォルダをリストに追加
      foreach (DirectoryInfo subDirectoryInfo in directoryInfo.GetDirectories())
      {
        // Directories get their icon through GetFileIcon (SHGetFileInfo), while files below use
        // Icon.ExtractAssociatedIcon.
        Icon fileIcon = GetFileIcon(subDirectoryInfo.FullName);
        BitmapSource imageSource;
        try
        {
          imageSource = Imaging.CreateBitmapSourceFromHIcon(fileIcon.Handle,
              System.Windows.Int32Rect.Empty,
              System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
        }
        finally
        {
          // The finally releases the native icon even if conversion throws. DestroyIcon is
          // required because the Icon from GetFileIcon does not own its handle; Dispose then
          // releases the managed wrapper.
          DestroyIcon(fileIcon.Handle);
          fileIcon.Dispose();
        }

        // All directories are added before any file, each in the order GetDirectories returns.
        fileDatas.Add(new FileData { fileName = subDirectoryInfo.Name, filePath = subDirectoryInfo.FullName, fileType = FileType.Directory, iconImage = imageSource });
      }

      //ファイルをリストに追加
      foreach (FileInfo fileInfo in directoryInfo.GetFiles())
      {
        // The third argument makes the comparison case-insensitive, so desktop.ini is skipped in
        // any casing, for example Desktop.INI.
        if (string.Compare(fileInfo.Name, "desktop.ini", true) != 0)
        {
          //ファイルのアイコンを取得する
          Icon fileIcon = Icon.ExtractAssociatedIcon(fileInfo.FullName);
          BitmapSource imageSource;
          try
          {
            imageSource = Imaging.CreateBitmapSourceFromHIcon(fileIcon.Handle,
            System.Windows.Int32Rect.Empty,
            System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
          }
          finally
          {
            if (fileIcon != null)
            {
              ((IDisposable)fileIcon).Dispose();
            }
          }
          fileDatas.Add(new FileData { fileName = fileInfo.Name, filePath = fileInfo.FullName, fileType = FileType.File, iconImage = imageSource });
        }
      }

      return fileDatas;
    }


    //-------------------------------------------------------------------------------
    //
    // ファイルをサーチして、ファイル一覧を返す
    //
    //-------------------------------------------------------------------------------
    public static List<FileData> SearchFileData(string path, string keyword, FileContentType fileContentType)
    {
      List<FileData> fileDatas = new List<FileData>();
      // Every exception inside this try is swallowed, and the method returns what this folder
      // collected before the failure. Each subfolder is searched by its own call with its own try,
      // so an unreadable subfolder contributes only what it gathered and does not stop the parent.
      try
      {
        DirectoryInfo directoryInfo = new DirectoryInfo(path);

        //フォルダ内を再帰的にサーチ
        foreach (DirectoryInfo subDirectoryInfo in directoryInfo.GetDirectories())
        {
          // Depth-first: every subfolder is searched fully before this folder's own files are
          // matched.
          List<FileData> subFileData = SearchFileData(subDirectoryInfo.FullName, keyword, fileContentType);
          // Union drops elements that compare equal and keeps first-appearance order, so earlier
          // subfolders' results come first; the list is rebuilt with ToList after each subfolder.
          fileDatas = fileDatas.Union(subFileData).ToList();
        }

        //キーワードで検索
        foreach (FileInfo fileInfo in directoryInfo.GetFiles(keyword))
        {
          //ファイルのアイコンを取得する
          Icon fileIcon = Icon.ExtractAssociatedIcon(fileInfo.FullName);
          // The keyword above is a GetFiles search pattern where * and ? are wildcards: "*.txt"
          // matches every .txt file, while a bare word such as report matches only a file named
          // exactly report. Folder names are never matched.
          BitmapSource imageSource;
          try
          {
            imageSource = Imaging.CreateBitmapSourceFromHIcon(fileIcon.Handle,
            System.Windows.Int32Rect.Empty,
            System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
          }
          finally
          {
            if (fileIcon != null)
            {
              ((IDisposable)fileIcon).Dispose();
            }
          }

          // Matches from this folder are appended after all subfolder results.
          fileDatas.Add(new FileData { fileName = fileInfo.Name, filePath = fileInfo.FullName, fileType = FileType.File, iconImage = imageSource });
        }
      }
      catch (Exception)
      {
      }

      return fileDatas;
    }
  }
}
