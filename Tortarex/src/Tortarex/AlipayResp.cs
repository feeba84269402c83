/*
 * Plain data holder for a response: two text fields and an integer status code.
 */
using myEncryption;

namespace Tortarex
{
    public class AlipayResp
    {
        public string memo;
        public string result;
        public int resultStatus;
    }
}
