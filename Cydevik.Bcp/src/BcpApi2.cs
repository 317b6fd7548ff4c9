/*
 * Holds one shared BcpApi2 instance, built when the type initializes; the private constructor
 * blocks all others.
 */
namespace Cydevik.Bcp
{
    public class BcpApi2 : BcpApiBase
    {
        private BcpApi2() { }

        private static readonly BcpApi2 m_oInstance = new BcpApi2();

        public static BcpApi2 Instance
        {
            get { return m_oInstance; }
        }

    }
}
