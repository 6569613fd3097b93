using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using VmControls;

namespace UiControls
{

  /// <summary>
  /// 入力用文字種選択画面のGUIが実装されたクラス
  /// </summary>
  public partial class CharaSelect : UserControl
  {
    // 入力支援コントロールのクラスインスタンス
    // (文字種を変更するよう要求する為)
    private ImeAssistControl ime;


    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CharaSelect()
    {
      InitializeComponent();
    }


    /// <summary>
    /// コントロール側から画面に対して入力支援コントロールのクラスインスタンスを渡す
    /// </summary>
    /// <param name="_ime">入力支援コントロールのクラスインスタンス</param>
    public void SetImeRef(ImeAssistControl _ime)
    {
      ime = _ime;
    }


    /// <summary>
    /// コンテナ内の各UI要素を再配置する
    /// </summary>
    public void Layout()
    {
    }


    /// <summary>
    /// 画面を表示する
    /// </summary>
    public void Show()
    {
      this.Visibility = Visibility.Visible;
    }


    /// <summary>
    /// 画面を閉じる
    /// </summary>
    public void Close()
    {
      // Collapsed rather than Hidden, so the closed panel takes up no layout space and receives no
      // input.
      this.Visibility = Visibility.Collapsed;
    }


    /// <summary>
    /// 各文字種変更用ボタン押下時の処理
    /// </summary>
    /// <param name="sender">押下対象のオブジェクト</param>
    /// <param name="e">イベント発生時の引数</param>
    private void ChangeButton_Click(object sender, RoutedEventArgs e)
    {
      // Marks the click handled so it stops bubbling to containers beneath the popup; the touch
      // path relies on the same flag to avoid a second call.
      e.Handled = true;
      ClickSub((Button)sender);
    }


    /// <summary>
    /// 各文字種変更用ボタン押下時の処理
    /// </summary>
    /// <param name="sender">押下対象のオブジェクト</param>
    /// <param name="e">イベント発生時の引数</param>
    private void ChangeButton_TouchDown(object sender, TouchEventArgs e)
    {
    }


    /// <summary>
    /// 各文字種変更用ボタン押下時の処理
    /// </summary>
    /// <param name="sender">押下対象のオブジェクト</param>
    /// <param name="e">イベント発生時の引数</param>
    private void ChangeButton_TouchUp(object sender, TouchEventArgs e)
    {
      // Marked handled so WPF does not also promote this touch into a Click; otherwise one tap
      // could run ClickSub twice and send the change request again after the panel has already
      // closed.
      e.Handled = true;
      ClickSub((Button)sender);
    }


    /// <summary>
    /// キャンセルボタン押下時の処理
    /// </summary>
    /// <param name="sender">押下対象のオブジェクト</param>
    /// <param name="e">イベント発生時の引数</param>
    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
      e.Handled = true;
      CancelSub((Button)sender);
    }


    /// <summary>
    /// キャンセルボタン押下時の処理
    /// </summary>
    /// <param name="sender">押下対象のオブジェクト</param>
    /// <param name="e">イベント発生時の引数</param>
    private void CancelButton_TouchUp(object sender, TouchEventArgs e)
    {
      // Handled for the same reason as the change buttons: a tap must not also raise
      // CancelButton_Click and close twice.
      e.Handled = true;
      CancelSub((Button)sender);
    }


    /// <summary>
    /// 各文字種変更用ボタン押下共通処理
    /// </summary>
    /// <param name="button">押下対象のオブジェクト</param>
    private void ClickSub(Button button)
    {
      // ボタン名から入力支援コントロール側に文字種変更要求を送る
      if (button.Name.Equals("Hira"))
      {
        // Requires SetImeRef to have been called first; if ime is still null, pressing any of the
        // seven buttons throws here before the panel closes.
        ime.im.ChangeCharType(CharacterType.HIRA);
      }
      else if (button.Name.Equals("Han_ei"))
      {
        ime.im.ChangeCharType(CharacterType.HAN_EI);
      }
      else if (button.Name.Equals("Han_su"))
      {
        ime.im.ChangeCharType(CharacterType.HAN_SU);
      }
      else if (button.Name.Equals("Han_kata"))
      {
        ime.im.ChangeCharType(CharacterType.HAN_KATA);
      }
      else if (button.Name.Equals("Zen_ei"))
      {
        ime.im.ChangeCharType(CharacterType.ZEN_EI);
      }
      else if (button.Name.Equals("Zen_su"))
      {
        ime.im.ChangeCharType(CharacterType.ZEN_SU);
      }
      else if (button.Name.Equals("Zen_kata"))
      {
        // A button whose Name matches none of these branches sends no request but still closes the
        // panel, so renaming a button in the XAML silently breaks that choice.
        ime.im.ChangeCharType(CharacterType.ZEN_KATA);
      }

      // 画面閉じる
      Close();
    }


    /// <summary>
    /// キャンセルボタン押下共通処理
    /// </summary>
    /// <param name="button">押下対象のオブジェクト</param>
    private void CancelSub(Button button)
    {
      // 画面閉じるだけ
      Close();
    }
  }
}
