/*
 * Builds the id/name option lists that the program's combo boxes bind to, with ids kept as strings
 * and most labels taken from ResourceCulture. Most getters fill a private static list the first
 * time they find it empty, then return that same list instance on every later call. A change a
 * caller makes to a returned list is therefore seen by every other caller. Only the pay-type list
 * can be emptied again, through ClearPayTypeCombobox, so that the next GetFlowPayTypeList rebuilds
 * it from DynamicDataUtil. GetPrintNamesList is the exception and builds a new list on every call.
 */
using System;
using System.Collections.Generic;
using DalneVia.tools;
using DalneVia.print;

namespace DalneVia.model
{
    public class ComboboxModel
    {
        /// <summary>
        /// Value that callers store or match on. Most lists use numeric strings, the serial-port
        /// list uses the port name, the printer list uses the printer's index, and leading
        /// placeholder rows use an empty string.
        /// </summary>
        public string id { get; set; }
  
        /// <summary>
        /// Text shown in the combo box for this option.
        /// </summary>
        public string name { get; set; }
         
        /// <summary>
        /// Cache for GetFlowPayTypeList, emptied by ClearPayTypeCombobox so the next request
        /// rebuilds it. Each of the other static lists below backs one getter, and once filled,
        /// nothing in this class empties it.
        /// </summary>
        private static List<ComboboxModel> comboboxPayTypeList = new List<ComboboxModel>();
        private static List<ComboboxModel> comboboxPayStatusList = new List<ComboboxModel>();
        private static List<ComboboxModel> comboboxRefundStatusList = new List<ComboboxModel>();
        private static List<ComboboxModel> comboboxPrintsPageList = new List<ComboboxModel>();
        private static List<ComboboxModel> comboboxAutoPrintList = new List<ComboboxModel>();
        private static List<ComboboxModel> comboboxShowWindowList = new List<ComboboxModel>(); 
        private static List<ComboboxModel> comboboxPrintPicsList = new List<ComboboxModel>();
        private static List<ComboboxModel> comboboxIsTopList = new List<ComboboxModel>();
        private static List<ComboboxModel> comboboxReturnPageList = new List<ComboboxModel>();
        private static List<ComboboxModel> comboboxProxyList = new List<ComboboxModel>();

        /// <summary>
        /// Cache for GetComList, filled from the serial ports found on its first call only.
        /// </summary>
        private static List<ComboboxModel> comKexianList = new List<ComboboxModel>();

        //屏幕级别识别
        private static List<ComboboxModel> screenLevelList = new List<ComboboxModel>();

        //飞蛾打印机开关
        private static List<ComboboxModel> feieIsOpenList = new List<ComboboxModel>();





        /**
         * 动态接口下拉列表
         */
        public static List<ComboboxModel> GetFlowPayTypeList()
        {
            // The list is built only when empty. A build always leaves at least the placeholder,
            // so the list stays as built, even with no providers, until ClearPayTypeCombobox runs.
            if (comboboxPayTypeList.Count == 0)
            {
                comboboxPayTypeList.Clear();

                // The placeholder goes first, with an empty id and a localized label; provider
                // entries follow in source order.
                ComboboxModel comboboxModel = new ComboboxModel();
                comboboxModel.id = "";
                comboboxModel.name = ResourceCulture.GetString("TORDARIA000063");
                comboboxPayTypeList.Add(comboboxModel);

                // Preferred source: every entry of APIPAY_ALL_LIST, with the id from apiCode and
                // the label from providerName, added exactly as listed without removing repeats.
                if (DynamicDataUtil.APIPAY_ALL_LIST != null && DynamicDataUtil.APIPAY_ALL_LIST.Count > 0)
                {
                    for (int i = 0; i < DynamicDataUtil.APIPAY_ALL_LIST.Count; i++)
                    {
                        result.ApiShowListClass apiShowListClass = DynamicDataUtil.APIPAY_ALL_LIST[i];
                        ComboboxModel comboboxModel1 = new ComboboxModel();
                        comboboxModel1.id = apiShowListClass.apiCode;
                        comboboxModel1.name = apiShowListClass.providerName;
                        comboboxPayTypeList.Add(comboboxModel1);
                    }
                }
                else
                {
                    // Fallback when APIPAY_ALL_LIST is null or empty. Ids come from the
                    // APIPROVIDER_MAP keys, but labels are looked up in PAY_TYPE_MAP, and a key
                    // with no non-empty label there is skipped. Example: keys "a" and "b" with
                    // only "a" labelled give the placeholder plus one entry for "a".
                    foreach (string key in DynamicDataUtil.APIPROVIDER_MAP.Keys)
                    {
                        string value = DynamicDataUtil.GetMapsValue(DynamicDataUtil.PAY_TYPE_MAP, key);
                        if (!StringsUtil.IsNullOrEmptyStr(value))
                        {
                            ComboboxModel comboboxModel1 = new ComboboxModel();
                            comboboxModel1.id = key;
                            comboboxModel1.name = value;
                            comboboxPayTypeList.Add(comboboxModel1);
                        }
                    }
                }
            }

            return comboboxPayTypeList;
        }





        /**
         * 清空动态下拉meun
         */
        public static void ClearPayTypeCombobox()
        {
            // Empties the shared instance in place, so any list reference handed out earlier also
            // becomes empty until GetFlowPayTypeList refills it.
            if (comboboxPayTypeList != null)
            {
                comboboxPayTypeList.Clear();
            }
        }




        /**
         * 下单状态列表
         */
        public static List<ComboboxModel> GetFlowPayStatusList()
        {
            // Entries are added in display order, not id order: "", "2", "1", "3", "8", "4". A
            // position in the box is therefore not the id; match on id.
            if (comboboxPayStatusList.Count == 0)
            {
                comboboxPayStatusList.Clear();
                ComboboxModel comboboxModel0 = new ComboboxModel();
                comboboxModel0.id = "";
                comboboxModel0.name = ResourceCulture.GetString("TORDARIA000064");
                ComboboxModel comboboxModel2 = new ComboboxModel();
                comboboxModel2.id = "2";
                comboboxModel2.name = ResourceCulture.GetString("TORDARIA000275");

                ComboboxModel comboboxModel1 = new ComboboxModel();
                comboboxModel1.id = "1";
                comboboxModel1.name = ResourceCulture.GetString("TORDARIA000318");

                ComboboxModel comboboxModel3 = new ComboboxModel();
                comboboxModel3.id = "3";
                comboboxModel3.name = ResourceCulture.GetString("TORDARIA000354");

                ComboboxModel comboboxModel4 = new ComboboxModel();
                comboboxModel4.id = "8";
                comboboxModel4.name = ResourceCulture.GetString("TORDARIA000355");

                ComboboxModel comboboxModel5 = new ComboboxModel();
                comboboxModel5.id = "4";
                comboboxModel5.name = ResourceCulture.GetString("TORDARIA000356");

                comboboxPayStatusList.Add(comboboxModel0);
                comboboxPayStatusList.Add(comboboxModel2);
                comboboxPayStatusList.Add(comboboxModel1);
                comboboxPayStatusList.Add(comboboxModel3);
                comboboxPayStatusList.Add(comboboxModel4);
                comboboxPayStatusList.Add(comboboxModel5);
            }
            return comboboxPayStatusList;
        }




        /**
         * 退款状态列表
         */
        public static List<ComboboxModel> GetFlowRefundStatusList()
        {
            // Display order is "", "1", "0", "2". The empty id is the placeholder, which uses the
            // same label key as the pay status list, and "0" is a real option here.
            if (comboboxRefundStatusList.Count == 0)
            {
                comboboxRefundStatusList.Clear();
                ComboboxModel comboboxModel0 = new ComboboxModel();
                comboboxModel0.id = "";
                comboboxModel0.name = ResourceCulture.GetString("TORDARIA000064");

                ComboboxModel comboboxModel1 = new ComboboxModel();
                comboboxModel1.id = "1";
                comboboxModel1.name = ResourceCulture.GetString("TORDARIA000357");

                ComboboxModel comboboxModel2 = new ComboboxModel();
                comboboxModel2.id = "0";
                comboboxModel2.name = ResourceCulture.GetString("TORDARIA000358");

                ComboboxModel comboboxModel3 = new ComboboxModel();
                comboboxModel3.id = "2";
                comboboxModel3.name = ResourceCulture.GetString("TORDARIA000359");

                comboboxRefundStatusList.Add(comboboxModel0);
                comboboxRefundStatusList.Add(comboboxModel1);
                comboboxRefundStatusList.Add(comboboxModel2);
                comboboxRefundStatusList.Add(comboboxModel3);
            }
            return comboboxRefundStatusList;
        }




        /**
         * 打印机列表
         */
        public static List<ComboboxModel> GetPrintNamesList()
        {
            // Built fresh on every call, unlike the cached lists, so each call reflects the
            // printers PrintHelper reports at that moment.
            List<ComboboxModel> printNameList = new List<ComboboxModel>();
            printNameList.Clear();

            ComboboxModel comboboxModel0 = new ComboboxModel();
            comboboxModel0.id = "";
            comboboxModel0.name = ResourceCulture.GetString("TORDARIA000196");
            printNameList.Add(comboboxModel0);

            // Ids are positions in the list PrintHelper.GetPrinter returned, not names. Example:
            // printers returned as P and Q give ("", placeholder), ("0", P), ("1", Q). The name
            // field carries the actual printer name.
            List<string> printNames = PrintHelper.GetPrinter();
            if (printNames != null && printNames.Count > 0)
            {
                int size = printNames.Count;
                for (int i = 0; i < size; i++)
                {
                    string printName = printNames[i];
                    ComboboxModel comboboxModel = new ComboboxModel();
                    comboboxModel.id = Convert.ToString(i);
                    comboboxModel.name = printName;
                    printNameList.Add(comboboxModel);
                }
            }
            return printNameList;
        }



        /**
         * 打印小票瓜分列表
         */
        public static List<ComboboxModel> GetPrintsPageList()
        {
            // Two fixed options with ids "1" and "2" and no placeholder, so the box offers no
            // empty choice.
            if (comboboxPrintsPageList.Count == 0)
            {
                comboboxPrintsPageList.Clear();
                ComboboxModel comboboxModel1 = new ComboboxModel();
                comboboxModel1.id = "1";
                comboboxModel1.name = ResourceCulture.GetString("TORDARIA000198");

                ComboboxModel comboboxModel2 = new ComboboxModel();
                comboboxModel2.id = "2";
                comboboxModel2.name = ResourceCulture.GetString("TORDARIA000199");


                comboboxPrintsPageList.Add(comboboxModel1);
                comboboxPrintsPageList.Add(comboboxModel2);

            }
            return comboboxPrintsPageList;
        }





        /**
         * 自动打印列表
         */
        public static List<ComboboxModel> GetAutoPrintList()
        {
            // Same two-option pattern with ids "1" and "2". GetIsTopList and GetReturnPageList
            // reuse the same two label keys, so their texts match this list's.
            if (comboboxAutoPrintList.Count == 0)
            {
                comboboxAutoPrintList.Clear();
                ComboboxModel comboboxModel1 = new ComboboxModel();
                comboboxModel1.id = "1";
                comboboxModel1.name = ResourceCulture.GetString("TORDARIA000201");

                ComboboxModel comboboxModel2 = new ComboboxModel();
                comboboxModel2.id = "2";
                comboboxModel2.name = ResourceCulture.GetString("TORDARIA000202");


                comboboxAutoPrintList.Add(comboboxModel1);
                comboboxAutoPrintList.Add(comboboxModel2);

            }
            return comboboxAutoPrintList;
        }




        /**
         * 显示窗口列表
         */
        public static List<ComboboxModel> GetShowWindowList()
        {
            // Label keys run in reverse order here: id "1" takes key 000261 and id "2" takes
            // 000260.
            if (comboboxShowWindowList.Count == 0)
            {
                comboboxShowWindowList.Clear();
                ComboboxModel comboboxModel1 = new ComboboxModel();
                comboboxModel1.id = "1";
                comboboxModel1.name = ResourceCulture.GetString("TORDARIA000261");

                ComboboxModel comboboxModel2 = new ComboboxModel();
                comboboxModel2.id = "2";
                comboboxModel2.name = ResourceCulture.GetString("TORDARIA000260");

                comboboxShowWindowList.Add(comboboxModel1);
                comboboxShowWindowList.Add(comboboxModel2); 
            }
            return comboboxShowWindowList;
        }




        /**
         * 前置定顶设置
         */
        public static List<ComboboxModel> GetIsTopList()
        {
            // Has ids and labels identical to the auto-print list but is cached in its own
            // instance, so changing one list does not affect the other.
            if (comboboxIsTopList.Count == 0)
            {
                comboboxIsTopList.Clear();
                ComboboxModel comboboxModel1 = new ComboboxModel();
                comboboxModel1.id = "1";
                comboboxModel1.name = ResourceCulture.GetString("TORDARIA000201");

                ComboboxModel comboboxModel2 = new ComboboxModel();
                comboboxModel2.id = "2";
                comboboxModel2.name = ResourceCulture.GetString("TORDARIA000202");

                comboboxIsTopList.Add(comboboxModel1);
                comboboxIsTopList.Add(comboboxModel2);
            }
            return comboboxIsTopList;
        }




        /**
         * 回调页面列表
         */
        public static List<ComboboxModel> GetReturnPageList()
        {
            // Same ids and labels as GetAutoPrintList, cached in its own list.
            if (comboboxReturnPageList.Count == 0)
            {
                comboboxReturnPageList.Clear();
                ComboboxModel comboboxModel1 = new ComboboxModel();
                comboboxModel1.id = "1";
                comboboxModel1.name = ResourceCulture.GetString("TORDARIA000201");

                ComboboxModel comboboxModel2 = new ComboboxModel();
                comboboxModel2.id = "2";
                comboboxModel2.name = ResourceCulture.GetString("TORDARIA000202");

                comboboxReturnPageList.Add(comboboxModel1);
                comboboxReturnPageList.Add(comboboxModel2);
            }
            return comboboxReturnPageList;
        }





        /**
         * 打印小票图片
         */
        public static List<ComboboxModel> GetPrintPicsList()
        {
            // Three fixed options, ids "1" to "3", with no placeholder.
            if (comboboxPrintPicsList.Count == 0)
            {
                comboboxPrintPicsList.Clear();
                ComboboxModel comboboxModel1 = new ComboboxModel();
                comboboxModel1.id = "1";
                comboboxModel1.name = ResourceCulture.GetString("TORDARIA000207");

                ComboboxModel comboboxModel2 = new ComboboxModel();
                comboboxModel2.id = "2";
                comboboxModel2.name = ResourceCulture.GetString("TORDARIA000208");

                ComboboxModel comboboxModel3 = new ComboboxModel();
                comboboxModel3.id = "3";
                comboboxModel3.name = ResourceCulture.GetString("TORDARIA000209");

                comboboxPrintPicsList.Add(comboboxModel1);
                comboboxPrintPicsList.Add(comboboxModel2);
                comboboxPrintPicsList.Add(comboboxModel3);
            }
            return comboboxPrintPicsList;
        }




        /**
         * 代收代付下拉列表
         */
        public static List<ComboboxModel> GetProxyList()
        {
            // Unlike the other two-option lists, the ids here are "0" and "1", so "0" is a valid
            // selection, not an empty one.
            if (comboboxProxyList.Count == 0)
            {
                comboboxProxyList.Clear();
                ComboboxModel comboboxModel1 = new ComboboxModel();
                comboboxModel1.id = "0";
                comboboxModel1.name = ResourceCulture.GetString("TORDARIA000037");

                ComboboxModel comboboxModel2 = new ComboboxModel();
                comboboxModel2.id = "1";
                comboboxModel2.name = ResourceCulture.GetString("TORDARIA000038");

                comboboxProxyList.Add(comboboxModel1);
                comboboxProxyList.Add(comboboxModel2);
            }
            return comboboxProxyList;
        }





        /**
         * 可用串口列表
         */
        public static List<ComboboxModel> GetComList()
        {
            // Ports are enumerated only on the first call, and nothing in this class empties
            // comKexianList, so later calls return that first snapshot. If no ports were found,
            // the list holds just the placeholder and no new search is made.
            if (comKexianList.Count == 0)
            {
                comKexianList.Clear();
                // The placeholder label is a literal rather than a ResourceCulture string, so it
                // does not change with the resource language; its id is empty.
                ComboboxModel comboboxModel1 = new ComboboxModel();
                comboboxModel1.id = "";
                comboboxModel1.name = "请选择";
                comKexianList.Add(comboboxModel1);


                List<string> names = DalneVia.print.PrintHelper.GetComList();
                if (names != null && names.Count > 0)
                {
                    for (int i = 0; i < names.Count; i++)
                    {
                        ComboboxModel comboboxModel = new ComboboxModel();
                        // The port name serves as both id and label, so the selected id can be
                        // used directly as the port name.
                        comboboxModel.id = names[i];
                        comboboxModel.name = names[i];
                        comKexianList.Add(comboboxModel);
                    }
                }

            }

            return comKexianList;
        }





        /**
         * 屏幕级别
         */
        public static List<ComboboxModel> GetScreenLevelList()
        {
            // Fixed two-entry list with ids "1" and "2" and literal labels instead of resource
            // strings.
            if (screenLevelList.Count == 0)
            {
                screenLevelList.Clear();
                ComboboxModel comboboxModel1 = new ComboboxModel();
                comboboxModel1.id = "1";
                comboboxModel1.name = "窗体抓取";
                screenLevelList.Add(comboboxModel1);

                ComboboxModel comboboxModel2 = new ComboboxModel();
                comboboxModel2.id = "2";
                comboboxModel2.name = "图像识别";
                screenLevelList.Add(comboboxModel2);
            }

            return screenLevelList;
        }





        /**
        * 飞蛾打印机总开关
        */
        public static List<ComboboxModel> GetFeieIsOpenList()
        {
            // Two fixed entries with ids "1" and "2" and literal labels, as in GetScreenLevelList,
            // so these are not localized either.
            if (feieIsOpenList.Count == 0)
            {
                feieIsOpenList.Clear();
                ComboboxModel comboboxModel1 = new ComboboxModel();
                comboboxModel1.id = "1";
                comboboxModel1.name = "开启";
                feieIsOpenList.Add(comboboxModel1);

                ComboboxModel comboboxModel2 = new ComboboxModel();
                comboboxModel2.id = "2";
                comboboxModel2.name = "关闭";
                feieIsOpenList.Add(comboboxModel2);
            }

            return feieIsOpenList;
        }


    }
}
