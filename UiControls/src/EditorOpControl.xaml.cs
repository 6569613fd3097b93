/*
 * A floating button bar over an editor that copies, pastes or clears the selection. Show places
 * the bar from the editor's character rectangle, records the mode and sets visibility.
 * Button_Click then acts on that recorded mode through ime.im and hides the bar. A touch down
 * followed by a touch up is handled as a click.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace UiControls
{
	/// <summary>
	/// EditorOpControl.xaml の相互作用ロジック
	/// </summary>
	public partial class EditorOpControl : UserControl
	{
		/// <summary>
		/// Must be set, through SetImeRef, before any click or a non-hidden Show, since both
		/// dereference it.
		/// </summary>
		public ImeAssistControl ime { get; set; }

		/// <summary>
		/// Last mode passed to Show; it decides whether copyButton copies or pastes.
		/// </summary>
		private EditorOpControl.ShowMode currentMode;

		public EditorOpControl()
		{
			InitializeComponent();
		}
		private void Init()
		{
		}
		public void SetImeRef( ImeAssistControl _ime ) { ime = _ime; }

		/// <summary>
		/// エディタ操作ボタンが押された
		/// </summary>
		private void Button_Click( object sender, RoutedEventArgs e )
		{
			 Button b = (Button)sender;

			if( b.Name.Equals( "copyButton" ) ) {
				/* 「コピー」「貼り付け」または「選択解除」の処理 */
				switch( this.currentMode ) {
					case ShowMode.COPY_AND_DEL:
						ime.im.RequestCopy();
						ime.im.NotifyChange();
						break;

					case ShowMode.PASET:
						ime.im.RequestPaste();
						ime.im.NotifyChange();
						break;
				}

			} else {
				// Every button not named copyButton requests a selection clear.
				ime.im.RequestClearSelect();
			}

			// The bar hides after every click, even when the mode matched no case.
			this.Show( ShowMode.HIDDEN );
		}

		/// <summary>
		/// Lets a touch up count as a click only after a touch down; reset once that click runs.
		/// </summary>
		private bool isTouch;

		private void Button_TouchDown( object sender, TouchEventArgs e )
		{
			this.isTouch = true;
		}
		private void Button_TouchUp( object sender, TouchEventArgs e )
		{
			if( this.isTouch ) {
				this.Button_Click( sender, e );
				this.isTouch = false;
			}
		}

		public enum ShowMode { HIDDEN, COPY_AND_DEL, PASET };
		/// <summary>
		/// エディタ操作UIを表示する
		/// </summary>
		/// <param name="mode">表示するモード</param>
		public void Show( ShowMode mode = ShowMode.HIDDEN )
		{
			if( mode != ShowMode.HIDDEN ) {
				Rect r = this.ime.editorControl.GetCharacterRect( -1 );
				// Two line heights above the character, e.g. r.Top 100 and line height 20 give top
				// 60.
				double top = r.Top - this.ime.editorControl.heightOneLine * 2;
				double left = r.Left;

				if( left + this.ime.editorOpControl.buttonGrid.Width >= this.ime.editorControl.editor.Width ) {
					// Shifts back by the overflow, e.g. left 300, width 120, editor 400 gives left
					// 280.
					left += this.ime.editorControl.editor.Width - ( left + this.ime.editorOpControl.buttonGrid.Width );
				}
				if( top <= 0 ) {
					// If the bar would leave the top edge, it goes two line heights below instead.
					top = r.Top + this.ime.editorControl.heightOneLine * 2;
				}

				Canvas.SetTop( this.ime.editorOpControl.buttonGrid , top );
				Canvas.SetLeft( this.ime.editorOpControl.buttonGrid , left );
			}

			this.currentMode = mode;

			switch( mode ) {
				case ShowMode.HIDDEN:
					this.Visibility = Visibility.Hidden;
					this.IsHitTestVisible = false;
					break;

				case ShowMode.COPY_AND_DEL:
					this.copyButton.Content = "コピー";
					this.deleteButton.Visibility = Visibility.Visible;
					this.ime.editorOpControl.Visibility = Visibility.Visible;
					this.ime.editorOpControl.IsHitTestVisible = true;
					break;

				case ShowMode.PASET:
					this.copyButton.Content = "貼り付け";
					this.deleteButton.Visibility = Visibility.Hidden;
					this.ime.editorOpControl.Visibility = Visibility.Visible;
					this.ime.editorOpControl.IsHitTestVisible = true;
					break;
			}
		}
	}
}
