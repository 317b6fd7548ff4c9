/*
 * The remaining names the first commit's files refer to: the result code of a read that asks
 * for no data, the type BcpApi.cs imports statically, and namespaces it imports that hold
 * nothing of this library.
 */
namespace Cydevik.Bcp
{
    public static class CydevikBcpAPI
    {
    }

    public enum RcpErrResult : byte
    {
        /// <summary>
        /// A read of zero words is answered at once with this code, the reader's no-tag error.
        /// </summary>
        NODATA = BcpConst.ERR_NO_TAG_DETECT,
    }
}

namespace Cydevik.Driver.Iad
{
}

namespace Cydevik.Physical
{
}

namespace Cydevik.Util.Protocol
{
}
