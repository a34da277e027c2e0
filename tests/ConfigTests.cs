/*
 * xUnit tests that fill a fresh MediConfig through ConfigManager.SetConfigManager for a named
 * function and check the MQConfig it yields. One test covers the full "Adt" settings and one
 * covers a function whose settings leave out the port and the delay. A third test checks that
 * DBHelper.CreateDbParameter copies the name, type, size, value and direction into the parameter
 * it returns.
 */
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Xunit;

namespace MediII.Common.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void SetConfigManagerReadsTheMQSettingsOfAFunction()
        {
            MediConfig config = new MediConfig();
            ConfigManager.SetConfigManager(config, "Adt");

            MQConfig mq = config.MQConfig;
            Assert.Equal("AdtConnection", mq.ConnectionName);
            Assert.Equal("localhost", mq.Host);
            Assert.Equal("QM.ADT", mq.QueueManager);
            Assert.Equal(1414, mq.Port);
            Assert.Equal("ADT.SVRCONN", mq.Channel);
            Assert.Equal(500L, mq.Delay);
            Assert.Equal(SSLCipherSpec.TLS_RSA_WITH_AES_128_CBC_SHA, mq.SSLCipherSpec);
            Assert.Equal("keys/adt", mq.SSLKeyRepository);
            // For "Adt" the IIWeb queues form a two-entry map from names to queue names, so a
            // single entry is looked up by its key.
            Assert.Equal(2, mq.MediII_MQ_IIWebs.Count);
            Assert.Equal("IIWEB2.QUEUE", mq.MediII_MQ_IIWebs["MediII_MQ_IIWeb2"]);
        }

        [Fact]
        public void AFunctionWithoutPortOrDelayLeavesThemZero()
        {
            MediConfig config = new MediConfig();
            // "Lab" still gets the host, while the missing port and delay come back as 0 and 0L
            // rather than failing.
            ConfigManager.SetConfigManager(config, "Lab");

            Assert.Equal("localhost", config.MQConfig.Host);
            Assert.Equal(0, config.MQConfig.Port);
            Assert.Equal(0L, config.MQConfig.Delay);
        }

        [Fact]
        public void CreateDbParameterSetsItsPartsAndDefaultsToInput()
        {
            SqlCommand command = new SqlCommand();
            DbParameter id = DBHelper.CreateDbParameter(command, DbType.String, "@PatientID", 20, "P001");
            // A null value is allowed for an output parameter; the first parameter, made without a
            // direction argument, is expected to be Input.
            DbParameter count = DBHelper.CreateDbParameter(command, DbType.Int32, "@Count", 4, null, ParameterDirection.Output);

            Assert.Equal("@PatientID", id.ParameterName);
            Assert.Equal(DbType.String, id.DbType);
            Assert.Equal(20, id.Size);
            Assert.Equal("P001", id.Value);
            Assert.Equal(ParameterDirection.Input, id.Direction);
            Assert.Equal(ParameterDirection.Output, count.Direction);
        }
    }
}
