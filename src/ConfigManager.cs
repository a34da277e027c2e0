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
            
            mqConfig.ConnectionName = ConfigurationManager.AppSettings[functionName+"_MQ_ConnectionName"];
            mqConfig.Host = ConfigurationManager.AppSettings[functionName + "_MQ_Host"];
            mqConfig.QueueManager = ConfigurationManager.AppSettings[functionName + "_MQ_Qmgr"];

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

            string[] airApps = ConfigurationManager.AppSettings.AllKeys;

            for (int index = 0; index < airApps.Length; index++)
            {
                string airApp = airApps[index];

                if (airApp.IndexOf("MediII_MQ_IIWeb") == 0)
                {
                    mqConfig.MediII_MQ_IIWebs.Add(airApp, ConfigurationManager.AppSettings[airApp]);
                }
            }
        }
    }
}
