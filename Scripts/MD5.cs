/*
 * Computes MD5 digests, either of a file's contents or of a string's UTF-8 bytes. Results come
 * back as raw bytes or as a hex string with no separators. Md5_str builds on Md5_bytes. The file
 * version catches every exception and reports failure as an empty string.
 */
using UnityEngine;
using System.IO;
using System.Security.Cryptography;

public class MD5
{
    /// <summary> 
    /// 获取文件的md5效值 
    /// </summary> 
    /// <param name="path">文件完成的路径</param> 
    /// <returns></returns> 
    public static string Md5_hash(string path)
    {
        try
        {
			// FileShare.Read lets other readers keep the file open while it is hashed, and the
			// using block closes the stream on every exit path.
			using (FileStream get_file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
                MD5CryptoServiceProvider get_md5 = new MD5CryptoServiceProvider();
                byte[] hash_byte = get_md5.ComputeHash(get_file);

                // BitConverter writes uppercase hex pairs joined by dashes. For example, bytes
                // 0xAB and 0x01 give "AB-01", and the Replace turns that into "AB01".
                string resule = System.BitConverter.ToString(hash_byte);
                resule = resule.Replace("-", "");
                return resule;
			}
        }
        catch (System.Exception ex)
        {
		    // Any failure, such as a missing file, is logged and returned as an empty string, so
		    // callers must test the result instead of catching an exception.
		    GameDebuger.Log(ex.Message, true);
            return string.Empty;
        }
    }

    /// <summary> 
    /// 获取字符串的MD5值 
    /// </summary> 
    /// <param name="dataString">字符串</param> 
    /// <returns></returns> 
    public static byte[] Md5_bytes(string dataString)
    {
        MD5CryptoServiceProvider get_md5 = new MD5CryptoServiceProvider();
        return get_md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(dataString));
    }

    /// <summary> 
    /// 获取字符串的MD5值 
    /// </summary> 
    /// <param name="dataString">字符串</param> 
    /// <returns></returns> 
    public static string Md5_str(string dataString)
    {
        byte[] hash_byte = Md5_bytes(dataString);
        string resule = System.BitConverter.ToString(hash_byte);
        resule = resule.Replace("-", "");
        return resule;
    }
}
