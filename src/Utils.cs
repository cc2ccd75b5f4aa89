using System;
using System.Web;
using System.Web.UI;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Net.Mail;
using System.IO;
using System.Web.Services;
using System.DirectoryServices;

public class Utils
{
   

    public static string getMd5Hash(string input)
    {
        // Create a new instance of the MD5CryptoServiceProvider object.
        MD5 md5Hasher = MD5.Create();

        // Convert the input string to a byte array and compute the hash.
        byte[] data = md5Hasher.ComputeHash(Encoding.Default.GetBytes(input));

        // Create a new Stringbuilder to collect the bytes
        // and create a string.
        StringBuilder sBuilder = new StringBuilder();

        // Loop through each byte of the hashed data 
        // and format each one as a hexadecimal string.
        for (int i = 0; i < data.Length; i++)
        {
            // "x2" writes two lowercase hex digits per byte, so the result is always 32
            // characters.
            sBuilder.Append(data[i].ToString("x2"));
        }

        // Return the hexadecimal string.
        return sBuilder.ToString();
    }

    public static long IPAddressToLong(string IPAddr)
    {
        string[] strArr;
        char[] splitter = { '.' };
        int cnt;
        string strI = "";
        char padder = '0';
        strArr = IPAddr.Split(splitter);
        for(cnt=0;cnt< strArr.GetLength(0);cnt++)
        {
            strI = strI + strArr[cnt].PadLeft(3, padder);
        }
        // Non-digit parts throw FormatException here.
        long convertedVal = Convert.ToInt64(strI);
        return convertedVal;
    }
    
}
