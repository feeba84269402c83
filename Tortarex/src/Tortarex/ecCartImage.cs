/*
 * Extends ecImage with two string fields, CartId and PostHeader.
 */
using Xamarin.Forms;
namespace Tortarex
{
    public class ecCartImage : ecImage
    {
        public string CartId;
        public string PostHeader;
    }
}
