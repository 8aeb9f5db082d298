/*
 * Declares static state shared by all MainForm instances for the process lifetime: a string-keyed
 * MchModel dictionary, three boolean flags and an integer counter starting at zero.
 */
using DalneVia.result;
using DalneVia.widget;
using System;
using System.Collections.Generic;


namespace DalneVia.page
{
    public partial class MainForm : Widget_Form
    {

        public static Dictionary<String, MchModel> CASHIER_DICTIONARY = new Dictionary<string, MchModel>();//mchId---mchModel对应关系
        /// <summary>
        /// The only flag here that starts true.
        /// </summary>
        private static bool IsEnterSearchList = true;
        private static bool IS_ENTER_FLOWPAGE = false;
        private static bool IS_GET_PAYTYPE_COMBOBOX = false;

        private static int NUM_COUNT = 0;
    }
}
