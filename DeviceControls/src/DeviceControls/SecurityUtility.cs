/*
 * Encrypts and decrypts ASCII text with AES-256 in CBC mode with PKCS7 padding, using a fixed key
 * and a caller-supplied IV, and exchanges ciphertext as Base64. getIvData makes a fresh random IV,
 * and Decrypt needs the same IV that Encrypt was given.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows;

namespace DeviceControls
{
  /// <summary>
  /// セキュリティ用のユーティリティクラス
  /// </summary>
  class SecurityUtility
  {
    // AESで使う共通鍵
    private const string AesKey = "YOUR_32_BYTE_AES_KEY_PLACEHOLDER";

    /// <summary>
    /// AESで暗号化する
    /// </summary>
    public string Encrypt(string text, byte[] BytesIvData)
    {
      // プロバイダとか作る
      var aesProvider = new AesCryptoServiceProvider()
      {
        // 仕様として指定されたもの
        BlockSize = 128,
        KeySize = 256,
        // 渡された初期化ベクタ
        IV = BytesIvData,
        // 共通鍵
        Key = Encoding.UTF8.GetBytes(AesKey),
        // 暗号化モードをCBCに
        Mode = CipherMode.CBC,
        // パディングはPKCS7
        Padding = PaddingMode.PKCS7
      };

      // 暗号化する文字列をバイト配列に変換
      var targetBytes = Encoding.ASCII.GetBytes(text);

      // 暗号化処理を行う
      using (var ict = aesProvider.CreateEncryptor())
      {
        // PKCS7 always pads up to the next 16-byte block, so 20 input bytes give 32 bytes of
        // ciphertext and 16 bytes also give 32.
        var encryptedBytes = ict.TransformFinalBlock(targetBytes, 0, targetBytes.Length);
        // 暗号化したバイト配列をBase64形式の文字列に変換
        return Convert.ToBase64String(encryptedBytes);
      }
    }

    /// <summary>
    /// AESで復号化する
    /// </summary>
    public string Decrypt(string text, byte[] BytesIvData)
    {
      var aesProvider = new AesCryptoServiceProvider()
      {
        BlockSize = 128,
        KeySize = 256,
        IV = BytesIvData,
        Key = Encoding.UTF8.GetBytes(AesKey),
        Mode = CipherMode.CBC,
        Padding = PaddingMode.PKCS7
      };

      // 暗号文をバイト配列に変換
      var targetBytes = Convert.FromBase64String(text);

      using (var ict = aesProvider.CreateDecryptor())
      {
        // Ciphertext whose length is not a multiple of 16, or whose padding does not check out,
        // throws CryptographicException here.
        var decryptedBytes = ict.TransformFinalBlock(targetBytes, 0, targetBytes.Length);
        // 復号化したバイト配列を文字列に変換
        return Encoding.ASCII.GetString(decryptedBytes);
      }
    }

    /// <summary>
    /// ivの作成
    /// </summary>
    public byte[] getIvData()
    {
      // With BlockSize 128 the generated IV is 16 bytes, the length Encrypt and Decrypt expect.
      var aesProvider = new AesCryptoServiceProvider()
      {
        // 仕様として指定されたもの
        BlockSize = 128,
        KeySize = 256,
      };

      // IVをランダムに作る
      aesProvider.GenerateIV();
      return aesProvider.IV;
    }


  }
}
