/*
 * Fills an MQConfig from application settings, reading each value under a key made of the function
 * name plus a fixed suffix. It also gathers every MediII_MQ_IIWeb setting into a dictionary on
 * that object, and SetConfigManager passes it the MediConfig's MQConfig.
 */
using System;
using System.Collections.Generic;
using System.Configuration;


namespace MediII.Common
{
    public class ConfigManager
    {
          

        public static void SetConfigManager(MediConfig mediConfig, string functionName)
        {
            SetMQConfig(mediConfig.MQConfig, functionName);

        }

        public static void SetMQConfig(MQConfig mqConfig,string functionName)
        {
            
            // A missing key yields null, so with function name "Order" and no "Order_MQ_Host"
            // setting, Host is set to null.
            mqConfig.ConnectionName = ConfigurationManager.AppSettings[functionName+"_MQ_ConnectionName"];
            mqConfig.Host = ConfigurationManager.AppSettings[functionName + "_MQ_Host"];
            mqConfig.QueueManager = ConfigurationManager.AppSettings[functionName + "_MQ_Qmgr"];

            // Port and Delay keep their previous values when the setting is absent or empty, and a
            // non-numeric value makes Parse throw.
            string tempString = ConfigurationManager.AppSettings[functionName + "_MQ_Port"];
            if (!string.IsNullOrEmpty(tempString))
                mqConfig.Port = int.Parse(tempString);


            mqConfig.Channel = ConfigurationManager.AppSettings[functionName + "_MQ_Channel"];


            tempString = ConfigurationManager.AppSettings[functionName + "_MQ_Delay"];
            if (!string.IsNullOrEmpty(tempString))
                mqConfig.Delay = long.Parse(tempString);

            mqConfig.SSLCipherSpec = ConfigurationManager.AppSettings[functionName + "_MQ_SSLCipherSpec"];
            mqConfig.SSLKeyRepository = ConfigurationManager.AppSettings[functionName + "_MQ_SSLKeyRepository"];

            if (mqConfig.MediII_MQ_IIWebs == null)
            {
                mqConfig.MediII_MQ_IIWebs = new Dictionary<string, string>();
            }

            string[] appKeys = ConfigurationManager.AppSettings.AllKeys;

            // This scan ignores functionName and collects every key that starts with the prefix,
            // and Dictionary.Add throws if a key is already present, as when the same MQConfig is
            // filled twice.
            for (int index = 0; index < appKeys.Length; index++)
            {
                string appKey = appKeys[index];

                if (appKey.IndexOf("MediII_MQ_IIWeb") == 0)
                {
                    mqConfig.MediII_MQ_IIWebs.Add(appKey, ConfigurationManager.AppSettings[appKey]);
                }
            }
        }
    }
}
