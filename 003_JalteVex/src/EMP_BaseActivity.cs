using JalteVex.Class;
using System;
using System.Collections.Generic;

namespace JalteVex
{
    /// <summary>
    /// The employee screens: back to EMP_Home_Act and the service's lists.
    /// </summary>
    public abstract class EMP_BaseActivity : BaseActivity
    {
        protected clsEmployeeGernal objclsEmployeeGernal = new clsEmployeeGernal();
        protected override Type BackActivity => typeof(EMP_Home_Act);

        /// <summary>
        /// The service's lists come as one string: the fields of each item, pWidth per item (id, name, ...), joined by !@SPLTID@!.
        /// </summary>
        protected static List<Merchant> GetListBySplit(string pList, int pWidth = 2)
        {
            List<Merchant> pItems = new List<Merchant>();
            string[] pFields = System.Text.RegularExpressions.Regex.Split(pList ?? "", "!@SPLTID@!");
            for (int i = 0; i + pWidth <= pFields.Length && pFields[i] != ""; i += pWidth)
            {
                pItems.Add(new Merchant { MerchantId = long.Parse(pFields[i]), ShopName = pFields[i + 1], ShopNameValue2 = pWidth > 2 ? pFields[i + 2] : "" });
            }
            return pItems;
        }
    }
}
