/*
 * Serializable merchant record with a numeric ID, a shop name, seven more string values and a
 * flag, whose text form is just the shop name.
 */
using System;

namespace JalteVex.Class
{
    [Serializable]
    public class Merchant
    {
        public long MerchantId { get; set; }
        public string ShopName { get; set; }
        public string ShopNameValue2 { get; set; }
        public string ShopNameValue3 { get; set; }
        public string ShopNameValue4 { get; set; }
        public string ShopNameValue5 { get; set; }
        public string ShopNameValue6 { get; set; }
        public string ShopNameValue7 { get; set; }
        public string ShopNameValue8 { get; set; }
        public bool ShopNameValueBool { get; set; }
        /// <summary>
        /// Returns ShopName alone, so a list or control that shows items through ToString displays
        /// the shop name, or nothing when it is null.
        /// </summary>
        public override string ToString()
        {
            return ShopName;
        }
    }
}
