/*
 * Merchant and user record used by both login replies and listed in cashier queries, with a cookie
 * pair and several string-to-string lookup maps.
 */
using System;
using System.Collections.Generic;

namespace DalneVia.result
{
    public class MchModel
    {
        public string id { get; set; }
        public string username { get; set; }
        public string realname { get; set; }
        public string phone { get; set; }
        public string deptname { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// The permission flags here are strings, not booleans, so callers compare text; only
        /// enabled is a Boolean.
        /// </summary>
        public string isAdmin { get; set; }
        public Boolean enabled { get; set; }
        public string mchId { get; set; }
        public string isSysAdmin { get; set; }
        public string isRefundAuth { get; set; }
        public string isOrderAuth { get; set; }
        public string isTotalAuth { get; set; }
        public string mchName { get; set; }
        public string tradeName { get; set; }
        public string serviceType { get; set; }
        public string signKey { get; set; }
        /// <summary>
        /// Holds the SKEY and SAUTHID values together as one pair.
        /// </summary>
        public CookieMapClass cookieMap { get; set; }
        public string feeType { get; set; }
        public string feeFh { get; set; }
        public string roleType { get; set; }
        public String delete { get; set; }
        public String merchantShortName { get; set; }
        public String themeMd5 { get; set; }
        public String apiShowListMd5 { get; set; }
        /// <summary>
        /// All four maps go from string to string; left unset they stay null, so check before any
        /// lookup.
        /// </summary>
        public Dictionary<String, String> apiProviderMap { get; set; }
        public Dictionary<String, String> refundStateMap { get; set; }
        public Dictionary<String, String> tradeStateMap { get; set; }
        public Dictionary<String, String> payTypeMap { get; set; }
    }


    public class CookieMapClass
    {
        public string SKEY { get; set; }
        public string SAUTHID { get; set; }
    }
}
