/*
 * Turns a string into its SHA-1 digest as 40 uppercase hex characters: the text is encoded as
 * UTF-8 and hashed, and BitConverter's dash-separated hex is stripped of its dashes.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Boomerang.Common
{
    public class Hash
    {
        /// <summary>
        /// A null val makes GetBytes throw ArgumentNullException.
        /// </summary>
        public static string GetSHA1Hash(string val)
        {
            // バイト⇔文字列の相互変換で使用する文字コード（UTF-8）
            System.Text.Encoding enc = System.Text.Encoding.UTF8;

            // ハッシュ化する対象文字列からバイト配列生成
            byte[] data_sut = enc.GetBytes(val);

            // ハッシュオブジェクト生成
            SHA1 hashData = new SHA1Managed();

            // ハッシュ値計算
            byte[] hash = hashData.ComputeHash(data_sut);

            // 16進数に変換
            return BitConverter.ToString(hash).Replace("-", "").ToUpper();
        }
    }
}
