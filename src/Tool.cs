/*
 * Static helpers for frame time, fall time, per-platform device-token storage, random digit codes,
 * the local IP and SHA-256 hashing.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public class Tool
{
    public Tool()
	{

    }

    public static uint GetFrameTime()
    {
        return RALVITIA.Application.Instance.GetFrameTime;
    }

    // g is the gravity, H is the height
    public static float GetTime(float H,float G)
    {
        // Fall time from height H is the square root of 2H/G, doubled for rise plus fall; for
        // example, H=5 and G=10 give sqrt(1)*2 = 2.
        return Mathf.Sqrt(2*H/G) * 2;
    }

    public static string GetDeviceID()
    {
        // In the editor and on Windows or Linux players, the key is prefixed with dataPath, so
        // each install path on one machine keeps its own token.
        if (UnityEngine.Application.isEditor || UnityEngine.Application.platform == RuntimePlatform.WindowsPlayer || UnityEngine.Application.platform == RuntimePlatform.LinuxPlayer)
        {
            return UnityEngine.PlayerPrefs.GetString(UnityEngine.Application.dataPath + "deviceToken",string.Empty);
        }
        else
        {
            return UnityEngine.PlayerPrefs.GetString("deviceToken",string.Empty);
        }
    }

    public static void SetDeviceToken(string newToken)
    {
        // Must use the same key rule as GetDeviceID, or a saved token can't be read back.
        if (UnityEngine.Application.isEditor || UnityEngine.Application.platform == RuntimePlatform.WindowsPlayer || UnityEngine.Application.platform == RuntimePlatform.LinuxPlayer)
        {
            UnityEngine.PlayerPrefs.SetString(UnityEngine.Application.dataPath + "deviceToken",newToken);
        }
        else
        {
            UnityEngine.PlayerPrefs.SetString("deviceToken",newToken);
        }
    }

    /// <summary>  
    /// 生成验证码  
    /// </summary>  
    /// <param name="codeCount">生成验证码的位数</param>  
    private static string GenerateCheckCodeNum(int codeCount)
    {
        int rep = 0;
        string str = string.Empty;
        long num2 = RALVITIA.Application.Instance.StartTime.ToBinary();
        // The seed comes from StartTime, so the same start time yields the same digit sequence.
        System.Random random = new System.Random(((int)(((ulong)num2) & 0xffffffffL)) | ((int)(num2 >> 0x0)));
        for (int i = 0; i < codeCount; i++)
        {
            int num = random.Next();
            // Each digit is random.Next() % 10 added to '0' (0x30); for example, 1234567 gives
            // '7'.
            str = str + ((char)(0x30 + ((ushort)(num % 10)))).ToString();
        }

        return str;
    }
    
    protected static string GetIP()
    {
        System.Net.IPHostEntry IpEntry = System.Net.Dns.Resolve(System.Net.Dns.GetHostName());
        // Returns the first resolved address; an empty list throws.
        System.Net.IPAddress Ip = IpEntry.AddressList[0];
        return Ip.ToString();
    }

    //SHA256加密
    public static string SHA256Encrypt(string strIN)
    {
        byte[] Result;
        SHA256 SHA256CSP = new SHA256Managed();
        // The input is encoded as ASCII before hashing, and the hash bytes are decoded back to a
        // string by GetStringValue.
        Result = SHA256CSP.ComputeHash(GetKeyByteArray(strIN));
        SHA256CSP.Clear();
        return GetStringValue(Result);
    }

    private static string GetStringValue(byte[] Byte)
    {
        string StrValue = string.Empty;
        ASCIIEncoding Obj = new ASCIIEncoding();
        StrValue = Obj.GetString(Byte);
        return StrValue;
    }

    private static byte[] GetKeyByteArray(string strKey)
    {
        ASCIIEncoding Obj = new ASCIIEncoding();
        byte[] TmpStr = Obj.GetBytes(strKey);
        return TmpStr;
    }

}
