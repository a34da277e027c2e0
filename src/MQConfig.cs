using System.Collections.Generic;
using System.Linq;

namespace MediII.Common
{
    public class MQConfig
    {
        private string connectionName;

        /// <summary>
        /// A name to uniquely identify the connection. 
        /// </summary>
        public string ConnectionName
        {
            get { return connectionName; }
            set { connectionName = value; }
        }
        private string host;

        /// <summary>
        /// The host name of the IBM WebSphere MQ server.
        /// </summary>
        public string Host
        {
            get { return host; }
            set { host = value; }
        }
        private string queueManager;

        /// <summary>
        /// The name of the IBM WebSphere MQ queueManager used to connect to
        /// </summary>
        public string QueueManager
        {
            get { return queueManager; }
            set { queueManager = value; }
        }
        private string channel;

        /// <summary>
        /// The name of the IBM WebSphere MQ channel to use in connection
        /// </summary>
        public string Channel
        {
            get { return channel; }
            set { channel = value; }
        }
        private int port;

        /// <summary>
        /// Integer value of the port to connect on.
        /// </summary>
        public int Port
        {
            get { return port; }
            set { port = value; }
        }
        private string requestQueue;

        /// <summary>
        /// Name of the queue from which messages will be received, i.e. received from the sender.
        /// </summary>
        public string RequestQueue
        {
            get { return requestQueue; }
            set { requestQueue = value; }
        }
        private string responseQueue;

        /// <summary>
        /// Name of the queue where messages will be published, i.e. sent to the recipient.
        /// </summary>
        public string ResponseQueue
        {
            get { return responseQueue; }
            set { responseQueue = value; }
        }
        private string errQueue;

        /// <summary>
        /// Name of the queue where the message is posted in the event it could not be sent
        /// to the response queue.
        /// </summary>
        public string ErrQueue
        {
            get { return errQueue; }
            set { errQueue = value; }
        }



        private string messageFilter;

        /// <summary>
        /// Message filter to run against received message, 
        /// i.e. MSH,CRM,MPI,ORDER,etc. to determine whether this service should process
        /// the message.
        /// </summary>
        public string MessageFilter
        {
            get { return messageFilter; }
            set { messageFilter = value; }
        }



        private long delay;

        /// <summary>
        /// Number of milliseconds to wait if there are no messages to process on the queue.
        /// </summary>
        public long Delay
        {
            get { return delay; }
            set { delay = value; }
        }
        private string sslCipherSpec;

        /// <summary>
        /// CipherSpec to use for the connection.
        /// Constraints: tls_rsa_with_aes_128_cbc_sha, tls_rsa_with_aes_256_cbc_sha,
        /// default_certificate, tls_rsa_with_3des_ede_cbc_sha, tls_rsa_with_des_cbc_sha
        /// </summary>
        public string SSLCipherSpec
        {
            get { return sslCipherSpec; }
            set { sslCipherSpec = value; }
        }
        private string sslKeyRepository;


        /// <summary>
        /// The path to the SSL client Key Repository object (without file extension)
        /// </summary>
        public string SSLKeyRepository
        {
            get { return sslKeyRepository; }
            set { sslKeyRepository = value; }
        }

        private Dictionary<string, string> mediII_MQ_IIWebs;

        public Dictionary<string, string> MediII_MQ_IIWebs
        {
            get { return mediII_MQ_IIWebs; }
            set { mediII_MQ_IIWebs = value; }
        }

    }
}
