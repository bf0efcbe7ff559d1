/*
 * The address of the purchase page, built like the program's other page links (help, support,
 * home page): the product's site, the page, and "#from=" with ParamLists.LinkID.
 */
using PublicUntility;

namespace daltavik.client.VideoEditor
{
    /// <summary>
    /// 购买信息
    /// </summary>
    public class BuyInfo
    {
        /// <summary>
        /// The buy page's address; with withLinkID the "#from=" link id is appended, as the other
        /// page links do.
        /// </summary>
        public static string getBuyNowUrl(bool withLinkID)
        {
            string url = "http://www.briledex.example/video-editor/buy/";
            return withLinkID ? url + "#from=" + ParamLists.LinkID : url;
        }
    }
}
