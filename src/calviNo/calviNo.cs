/*
 * Joins a folder path and a file name with one backslash between them, and strips the duplicate
 * when both sides supply one.
 */
using System;

namespace calviNo
{
    class calviNo
    {
        /// <summary>
        /// 文字列をパス区切り文字も間違わないように連結
        /// </summary>
        /// <param name="pFilePath">ファイルパス</param>
        /// <param name="pFileName">ファイル名</param>
        /// <returns>ファイパスとファイル名の連結：失敗時はnull</returns>
        public static string ConvertPath(string pFilePath, string pFileName)
        {
            try
            {
                // For example, C:\a\ with \b.txt gives C:\a\b.txt, and C:\a with b.txt gives
                // C:\a\b.txt; a null argument throws inside the try and yields null.
                if (pFilePath.EndsWith("\\"))
                {
                    if (pFileName.StartsWith("\\"))
                    {
                        return pFilePath + pFileName.Substring(1);
                    }
                    else
                    {
                        return pFilePath + pFileName;
                    }
                }
                else
                {
                    if (pFileName.StartsWith("\\"))
                    {
                        return pFilePath + pFileName;
                    }
                    else
                    {
                        return pFilePath + "\\" + pFileName;
                    }
                }
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }
    }
}
