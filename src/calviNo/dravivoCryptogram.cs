/*
 * Encrypts a string with DES and turns the cipher bytes into a string of three-digit decimal
 * groups, and reverses both steps. The public overloads handle only the digit text, while the
 * private ones do the CryptoStream work. They use the first key array as the IV and the second as
 * the DES key, and the two-argument overload passes one array as both. Decryption reads the text
 * in fixed three-character groups, so 25 characters yield 8 bytes taken from the first 24. A group
 * above 255, or one with non-digits, makes Convert.ToByte throw to the caller, since that loop has
 * no try. Otherwise every method reports failure through its bool return.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace calviNo
{
    /// <summary>
    /// [暗号化/復号クラス[public]
    /// [methon]
    ///   暗号化
    /// [引数]
    ///   pIn    暗号化対象
    ///   pKey1  暗号化共通キー
    ///   pKey2  暗号化認証キー
    /// </summary>
    public class dravivoCryptogram
    {
        #region <暗号化 private>

        /// <summary>
        ///[暗号化[private]
        /// </summary>
        /// <param name="pIn">暗号化対象</param>
        /// <param name="pKey1">暗号化共通キー</param>
        /// <param name="pKey2">暗号化認証キー</param>
        /// <param name="pOut">暗号化されたバイト配列</param>
        /// <returns>真偽判定</returns>
        private static bool CreateCryptogram(string pIn, byte[] pKey1, byte[] pKey2, out byte[] pOut)
        {
            //パス判定
            bool Pass = false;

            try
            {
                //バイト配列文字判定
                using (MemoryStream ms = new MemoryStream())
                {
                    //暗号的サービス用利用
                    using (DESCryptoServiceProvider DES = new DESCryptoServiceProvider())
                    {
                        //暗号化アルゴリズム用設定
                        DES.IV = pKey1;
                        // DES needs 8-byte arrays for both key and IV; any other length makes a
                        // setter throw, and the catch below turns that into a false return with a
                        // null pOut.
                        DES.Key = pKey2;

                        // 暗号化/復号化のセッティング
                        using (CryptoStream cs
                            = new CryptoStream(ms, DES.CreateEncryptor(), CryptoStreamMode.Write))
                        {
                            //暗号化ストリームへの書き込みを設定
                            using (StreamWriter sw = new StreamWriter(cs))
                            {
                                //テキスト判定
                                sw.WriteLine(pIn);

                                // WriteLine above appends the platform newline that decryption
                                // strips again; closing the writer flushes into the CryptoStream,
                                // which then writes the final padded block, so ms must not be read
                                // before this.
                                sw.Close();

                                // ToArray below still works after this close has also closed ms,
                                // and it yields whole 8-byte blocks, e.g. 8 bytes for the 5 bytes
                                // of abc plus a CRLF newline.
                                cs.Close();

                            }
                        }

                        //暗号化されたバイト配列を取得する
                        pOut = ms.ToArray();

                        //メモリストリームクローズ
                        ms.Close();
                    }
                }

                //正しく暗号化出来ている場合
                Pass = true;
            }
            catch (System.Exception ex)
            {
                pOut = null;
            }

            return Pass;
        }
        #endregion

        #region <暗号化 public 数値読み替え文字>

        /// <summary>
        /// [暗号化[public]
        /// [引数]
        /// pIn      暗号化対象
        /// pKey1    暗号化共通キー
        /// pKey2    暗号化認証キー
        /// pOut     暗号化された文字列
        /// 
        /// 
        /// 同じキー
        /// 同じ文字
        /// 文字列で扱いたい => 1バイトを3桁の数字に置き換える
        /// </summary>
        public static bool CreateCryptogram(string pIn, byte[] pKey1, byte[] pKey2, out string pOut)
        {
            //暗号化プロシージャを使用して暗号化する
            byte[] cipherBytes;

            //アウトプットを利用する
            bool Pass =  CreateCryptogram(pIn, pKey1, pKey2, out cipherBytes);

            StringBuilder sb = new StringBuilder();

            //置き換え処理
            if (cipherBytes != null)
            {
                // Each byte becomes exactly three digits, e.g. 7 as 007 and 200 as 200, so 8
                // cipher bytes give a 24-character string that decryption splits at fixed
                // positions.
                for (int i = 0; i < cipherBytes.Length; i++)
                {
                    //書式化
                    sb.AppendFormat("{0:000}", cipherBytes[i]);
                }
            }

            //新しい変数
            pOut = sb.ToString();

            // When encryption failed, cipherBytes was null, so pOut is an empty string rather than
            // null, returned alongside the false result.
            return Pass;
        }
        #endregion
        #region <暗号化 public>

        /// <summary>
        /// [暗号化]　オーバーロード
        /// 
        /// [備考]暗号化原理
        /// ①	"暗号化の実行"
        ///           暗号化前の 
        ///           共通化キーと認証キー設定
        /// 
        /// ②	"書き込み実行"
        ///           読み替えを行いbyte配列に置き換えた文字。
        ///           Byte型の配列文字列に置き換える。
        /// </summary> 
        /// <param name="pIn">暗号化対象</param>
        /// <param name="pKey">暗号化共通キー</param>
        /// <param name="pOut">暗号化された文字列</param>
        public static bool CreateCryptogram(string pIn, byte[] pKey, out string pOut)
        {
            // The same array serves as both IV and key, so it must be 8 bytes long.
            return CreateCryptogram(pIn, pKey, pKey, out pOut);
        }
        #endregion

        #region <復号 private>
        
        /// <summary>
        /// [復号]
        /// </summary>
        /// <param name="pIn">復号対象</param>
        /// <param name="pKey1">暗号化共通キー</param>
        /// <param name="pKey2">暗号化認証キー</param>
        /// <param name="pOut">復号された文字列</param>        
        /// <returns>true/false</returns>
        private static bool AnalyzeCryptogram(byte[] pIn, byte[] pKey1, byte[] pKey2, out string pOut)
        {
            //パス判定
            bool Pass = false;

            // Decryption errors are raised while the stream is read and end in the catch with a
            // null result; these include a padding mismatch from a wrong key or truncated input.
            try
            {
                //バイト配列文字判定
                using (MemoryStream ms = new MemoryStream(pIn))
                {
                    //暗号的サービス用利用
                    using (DESCryptoServiceProvider DES = new DESCryptoServiceProvider())
                    {
                        //暗号化アルゴリズム用設定
                        DES.IV = pKey1;
                        DES.Key = pKey2;

                        // 暗号化/復号化のセッティング
                        //復号化
                        using (CryptoStream cs
                            = new CryptoStream(ms, DES.CreateDecryptor(), CryptoStreamMode.Read))
                        {
                            //復号ストリームからの読み込みを設定
                            using (StreamReader sr = new StreamReader(cs))
                            {
                                //テキスト判定（暗号化の WriteLine が付けた最後の改行だけを除き、途中の改行は残す）
                                pOut = sr.ReadToEnd();
                                // For example, ab\r\n becomes ab and a\n\n becomes a\n, which
                                // covers the newline WriteLine writes on either platform.
                                pOut = pOut.EndsWith("\r\n") ? pOut.Remove(pOut.Length - 2)
                                    : pOut.EndsWith("\n") ? pOut.Remove(pOut.Length - 1) : pOut;

                                //Reader
                                sr.Close();

                                //Cryptgram
                                cs.Close();
                            }
                        }

                        //メモリストリームクローズ
                        ms.Close();
                    }
                }

                //正しく復号出来ている場合
                Pass = true;
            }
            catch (System.Exception ex)
            {
                // Reached for wrong-length keys as well, just as in encryption.
                pOut = null;
            }

            return Pass;
        }
        #endregion

        #region <復号 public 数値読み替え文字>
        /// <summary>
        /// [復号]
        /// </summary>
        /// <param name="pIn">復号対象</param>
        /// <param name="pKey1">暗号化共通キー</param>
        /// <param name="pKey2">暗号化認証キー</param>
        /// <param name="pOut">復号された文字列</param> 
        public static bool AnalyzeCryptogram(string pIn, byte[] pKey1, byte[] pKey2, out string pOut)
        {
            //3桁ずつの数字に分けて処理を行っている
            //現状の文字列をbyte型に変換をしてやる
            byte[] cipherBytes = new byte[pIn.Length / 3];

            //3桁毎に
            for (int i = 0; i < cipherBytes.Length; i++)
            {
                //byte型に変換する
                cipherBytes[i] = Convert.ToByte(pIn.Substring(i * 3, 3));
            }

            //復号プロシージャへ引数を渡して復号する
            return AnalyzeCryptogram(cipherBytes, pKey1, pKey2, out pOut);
        }
        #endregion

        //コンストラクタ
        public dravivoCryptogram()
        { 
        }

    }
}
