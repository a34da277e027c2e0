/*
 * Runs each MediII.Common helper once on the word given as the first argument and prints what it
 * returns. It first fills a MediConfig for the "Adt" function and prints the MQ settings that come
 * out of it. Then it shows the two input codes for the word and an encoded HL7 ACK, and writes a
 * log entry. It ends with an AES round trip, a SHA-256 digest, a Base64 round trip, two generated
 * identifiers and a database parameter built for the word.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using MediII.Common;

class Program
{
    static void Main(string[] args)
    {
        // With no argument, it prints the usage line and returns before any configuration is read.
        if (args.Length == 0)
        {
            Console.WriteLine("Usage: example WORD   (for example: example 中华人民共和国)");
            return;
        }
        string word = args[0];

        MediConfig config = new MediConfig();
        // config.MQConfig is read only after SetConfigManager has been called with the config and
        // the function name.
        ConfigManager.SetConfigManager(config, "Adt");
        MQConfig mq = config.MQConfig;
        Console.WriteLine("MQ of Adt: {0}:{1} queue manager {2}, channel {3}, IIWeb {4}", mq.Host, mq.Port, mq.QueueManager, mq.Channel,
            string.Join(", ", mq.MediII_MQ_IIWebs));

        Console.WriteLine("Pinyin code: " + InputCodeHelper.GetCode1(word));
        Console.WriteLine("Wubi code: " + InputCodeHelper.GetCode2(word));

        // The encoded ACK ends each segment with a carriage return. On a console, each segment
        // would overwrite the one before it, so the carriage returns are turned into newlines.
        Console.Write("ACK:\n" + MessageHelper.SetACK("ACK", "A01", "ACK", MessageConstant.SendingApplication, MessageConstant.SendingFacility,
            MessageConstant.ReceivingApplication, MessageConstant.ReceivingFacility, "MSG001").Replace('\r', '\n'));

        LogHelper.LogInfo("example ran for " + word);
        // GetFullPath resolves the relative name against the current directory, the same name the
        // log tests read back.
        Console.WriteLine("Logged to " + Path.GetFullPath("MediII.log"));

        const string key = "0123456789abcdef0123456789abcdef", vector = "fedcba9876543210";
        byte[] encrypted = Aes.AESEncrypt(Encoding.UTF8.GetBytes(word), key, vector);
        Console.WriteLine("AES: {0} -> {1}", Convert.ToBase64String(encrypted), Encoding.UTF8.GetString(Aes.AESDecrypt(encrypted, key, vector)));
        Console.WriteLine("SHA-256: " + SHA256Hash.Get(word));
        Console.WriteLine("Base64: {0} -> {1}", word.ToBase64(), word.ToBase64().FromBase64());

        Console.WriteLine("GUID: {0}, random id: {1}", GUIDHelper.NewGUID(), GUIDHelper.GetRandomID());

        // The SqlCommand is neither connected nor executed here; it is only handed to
        // CreateDbParameter.
        DbParameter parameter = DBHelper.CreateDbParameter(new SqlCommand(), DbType.String, "@Word", 50, word);
        Console.WriteLine("Parameter: {0} {1}({2}) {3} = {4}", parameter.ParameterName, parameter.DbType, parameter.Size, parameter.Direction, parameter.Value);
    }
}
