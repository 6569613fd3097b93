/*
 * Holds page-switching state: the visibility of a main page and a sub page, a Test string, and the
 * ContentControl shown as the sub page, each notifying through OnPropertyChanged only on change. A
 * second class keeps one Visibility behind its own Instance. Setting one page's visibility never
 * changes the other, so callers switching pages assign both.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VmControls;


namespace VmControls
{
    public class PageChangeViewModel : VmBase
    {
		private static PageChangeViewModel instance = new PageChangeViewModel();

		/**
		 * インスタンスを返す
		 **/
		public static PageChangeViewModel Instance
		{
			get { return instance; }
		}

		/**
		 * コンストラクタ
		 * 外部からnewされないようにする
		 **/
		private PageChangeViewModel()
		{
		}

		/// <summary>
		/// These fields are public, so assigning them directly skips the change test; only writes
		/// through the properties raise a notification.
		/// </summary>
		public Visibility _mainPageVisibility = Visibility.Visible;
		/// <summary>
		/// The sub page starts Hidden while the main page starts Visible.
		/// </summary>
		public Visibility _subPageVisibility = Visibility.Hidden;

		private String _test;
		private ContentControl _subPageControl = null;

		/***
		 * メインページ Visiblity
		 */
		public Visibility MainPageVisibility
		{
			get
			{
				return _mainPageVisibility;
			}
			set
			{
				if (_mainPageVisibility != value)
				{
					_mainPageVisibility = value;
					OnPropertyChanged("MainPageVisibility");
				}
			}
		}

		/***
		 * サブ画面Visibility
		 */
		public Visibility SubPageVisibility
		{
			get
			{
				return _subPageVisibility;
			}
			set
			{
				if (_subPageVisibility != value)
				{
					_subPageVisibility = value;
					OnPropertyChanged("SubPageVisibility");
				}
			}
		}

		/***
		 * メインページtest
		 */
		public string Test
		{
			get
			{
				return _test;
			}
			set
			{
				if (_test != value)
				{
					_test = value;
					OnPropertyChanged("Test");
				}
			}
		}

		/***
		 * サブ画面表示Content
		 */
		public ContentControl SubPageControl
		{
			get
			{
				return _subPageControl;
			}
			set
			{
				// Compares references, so assigning the same control object again is ignored even
				// if its content has changed.
				if (_subPageControl != value)
				{
					_subPageControl = value;
					OnPropertyChanged("SubPageControl");
				}
			}
		}
	}

    /// <summary>
    /// Smart Navigator DLLクラス
    /// </summary>
    class PartsControlViewModel : VmBase
    {
		private static PartsControlViewModel instance = new PartsControlViewModel();

		/// <summary>
		/// Visibility's default value is Visible, so this starts Visible until it is assigned.
		/// </summary>
		private Visibility _shortcutkeyAssistStartVisibility;

		public static PartsControlViewModel Instance
		{
			get { return instance; }
		}

		public Visibility ShortcutkeyAssistStartVisibility
		{
			get
			{
				return _shortcutkeyAssistStartVisibility;
			}
			set
			{
				if (_shortcutkeyAssistStartVisibility != value)
				{
					_shortcutkeyAssistStartVisibility = value;
					OnPropertyChanged("ShortcutkeyAssistStartVisibility");
				}
			}
		}
    }
}
