/*
 * Exposes one MQConfig created eagerly; callers change its properties, not the reference.
 */
namespace MediII.Common
{
    public class MediConfig
    {
        private MQConfig mqConfig = new MQConfig();
        public MQConfig MQConfig
        {
            get
            {
                return mqConfig;
            }
        }
    }
}
