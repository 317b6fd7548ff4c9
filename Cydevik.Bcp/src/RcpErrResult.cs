/*
 * The result code of a read that asks for no data.
 */
namespace Cydevik.Bcp
{
    public enum RcpErrResult : byte
    {
        /// <summary>
        /// A read of zero words is answered at once with this code, the reader's no-tag error.
        /// </summary>
        NODATA = BcpConst.ERR_NO_TAG_DETECT,
    }
}
