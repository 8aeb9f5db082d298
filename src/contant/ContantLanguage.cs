/*
 * Builds one shared, in-memory map from fixed "TORDARIA" keys to Simplified Chinese interface and
 * receipt texts. SetZhCnLanguage is the only code that fills it, with one Add per key from
 * TORDARIA000001 to TORDARIA000499. A guard at the top of the method lets it be called more than
 * once: only the first call that finds the map empty adds anything. Any lookup that runs before
 * that first call sees an empty map. The order of the Add calls does not affect lookups, but every
 * key must appear only once, because Dictionary.Add rejects a key that is already present.
 */
using System.Collections.Generic;
using System.Web;

namespace DalneVia.contant
{
    /// <summary>
    /// Static holder for the Simplified Chinese interface text. Every text lives in the one shared
    /// map below under a key of the form "TORDARIA" followed by six zero-padded digits, for example
    /// "TORDARIA000045". Screens and receipts look a text up by its key rather than holding the Chinese
    /// text themselves. A key's number therefore has to stay fixed once it is in use, even if its
    /// text is reworded or moved to a different comment group.
    /// </summary>
    public class ContantLanguage
    {
        /// <summary>
        /// Shared by the whole process and filled by SetZhCnLanguage. It uses the default ordinal,
        /// case-sensitive string comparer, so "tordaria000001" does not find "TORDARIA000001". Reading a
        /// key that was never added through the indexer throws KeyNotFoundException, while
        /// TryGetValue reports false instead. Because the field is public and writable, anything
        /// that adds to the map or replaces it changes the text seen everywhere.
        /// </summary>
        public static Dictionary<string, string>  LANGUAGE_ZHCN_MAP = new Dictionary<string, string>();
       

        /// <summary>
        /// Fills the shared map in place and returns nothing. Each entry goes in through
        /// Dictionary.Add, which throws ArgumentException if the key is already present. If that
        /// happens partway through, the entries added so far stay in the map and the rest are never
        /// added. On any later call the guard sees a non-empty map and returns, so the map stays
        /// partial. A repeated key must therefore be caught before this method runs, not recovered
        /// from at runtime.
        /// </summary>
        public static void SetZhCnLanguage()
        {

            // The only test is whether the map holds anything at all. It does not check that every
            // key is present. For example, the first call sees Count 0 and adds all 499 entries. A
            // second call sees 499 and returns at once. If other code had put even one entry into
            // the public map before the first call, Count would already be 1 and none of the texts
            // below would be added.
            if (LANGUAGE_ZHCN_MAP.Count > 0)
            {
                // Returning here leaves every existing value as it is. A value that other code
                // changed through the public map after the first fill is kept on later calls, not
                // reset to the text written below.
                return;
            }

            //登录页面
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000001", "请输入登录账号");
            // This text is the same as TORDARIA000141, and other groups repeat texts too. Each key can
            // be referenced on its own, so matching texts must not be merged into one key or
            // deleted as duplicates.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000002", "请输入登录密码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000003", "记住密码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000004", "忘记密码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000005", "登录");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000006", "扫一扫登录");
            // The key name F1 is written into the text as plain characters, like TORDARIA000042.
            // Other hints, such as TORDARIA000074, use a {msg} token for the key instead. Changing
            // the login shortcut therefore does not change what this text says.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000007", "提示：F1键可扫码快捷登录");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000008", "网络代理");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000009", "退出");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000010", "网络连接失败");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000011", "登录失败");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000012", "请输入注册手机号码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000013", "请输入验证码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000014", "获取验证码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000015", "请输入商户号");
            // The minimum length is written into the text itself. If the password rule changes,
            // this text and its related texts (TORDARIA000026, TORDARIA000194, TORDARIA000326) have to be
            // reworded by hand.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000016", "请输入至少8位新密码");
            // Same wording as TORDARIA000025 and close to TORDARIA000195. Each key stands on its
            // own, so rewording one leaves the others as they are.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000017", "请再次输入新密码确认");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000018", "保存");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000019", "返回");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000020", "请输入手机号码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000021", "手机号码不合法");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000022", "获取验证码失败");
            // Holds only the unit word for seconds and has no {msg} token. Any number shown next
            // to it has to be joined to this text outside the map.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000023", "秒");
            // Only a message. Nothing in this class checks that a merchant number is made of
            // digits.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000024", "商户号只能为数字");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000025", "请再次输入新密码确认");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000026", "新密码长度必须大于8位");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000027", "新密码与确认密码不相同");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000028", "保存失败");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000029", "保存成功，请重新登录");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000030", "请输入ip地址");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000031", "请输入端口号");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000032", "请输入用户名");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000033", "请输入密码");
            // TORDARIA000034 and TORDARIA000036 are the success messages for cancelling and for
            // setting the HTTP proxy. TORDARIA000037 and TORDARIA000038 are the two option labels
            // they match.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000034", "取消HTTP代理成功");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000035", "代理连接失败");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000036", "设置HTTP代理成功");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000037", "不使用代理");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000038", "HTTP代理");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000039", "请点击重新获取登录二维码");
            // The {msg} token sits in the middle of the sentence with no spaces around it.
            // Whatever text takes its place is read as part of the sentence, so the braces and the
            // token name must stay exactly as written.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000040", "打开手机{msg}扫一扫登录");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000041", "使用账号登录");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000042", "提示：F1键可切换账号登录");

            //首页
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000043", "流水");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000044", "查单");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000045", "收款");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000046", "退款");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000047", "汇总");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000048", "更多");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000049", "设置");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000050", "上下键切换菜单");

            //流水界面
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000051", "支付成功订单笔数");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000052", "支付成功订单金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000053", "支付方式");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000054", "交易时间");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000055", "商户单号");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000056", "订单状态");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000057", "交易金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000058", "查询");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000059", "当前页");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000060", "上一页");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000061", "下一页");
            // The arrow keys and the Enter key are described in plain words rather than tokens.
            // This text does not follow a change to those keys.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000062", "提示：左右键切换订单类型；上下键切换订单；回车键查看订单");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000063", "全部支付方式");
            // Same text as TORDARIA000353, and TORDARIA000063 is the longer form for payment
            // methods. Each of the three is looked up by its own key.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000064", "全部");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000065", "退款成功订单笔数");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000066", "退款成功订单金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000067", "退款时间");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000068", "退款单号");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000069", "退款金额");

            //查单界面
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000070", "请输入商户单号查单");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000071", "输入商户单号可查单");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000072", "收银员可扫描顾客订单条形码进行查单");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000073", "扫码查单仅支持【扫一扫收款】订单");
            // The {msg} token stands for the name of the confirm key. Unlike TORDARIA000044 and
            // TORDARIA000042, no key name is fixed in the text here.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000074", "提示：{msg}键确认查询");

            //收款界面
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000075", "扫一扫收款");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000076", "二维码收款");
            // Uses two tokens, {msg1} for the confirm key and {msg2} for the switch key, in that
            // order. TORDARIA000126 uses the same pair in the same roles with different
            // surrounding words, so the two texts need to be kept consistent by hand.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000077", "提示：扫一扫收款为聚合支付；{msg1}键确认支付方式，{msg2}键切换支付方式");

            //退款界面
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000078", "请输入商户单号退款");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000079", "收银员也可扫码顾客订单条形码进行退款");
            // The refund period of 1 to 3 working days is part of the text. No value in this class
            // controls it, so a change to that period means rewording this entry.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000080", "退款说明：退款成功后，退款金额将于1-3工作日退回账户中");

            //汇总界面
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000081", "确定");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000082", "时间");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000083", "至");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000084", "收银员");

            // The label spells out the total as collections minus refunds. No subtraction happens
            // here; the map only holds the wording beside TORDARIA000086 and TORDARIA000087.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000085", "总计（收款-退款）");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000086", "收款总计");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000087", "退款总计");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000088", "金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000089", "笔数");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000090", "支付类型");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000091", "收款笔数（笔）");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000092", "收款金额");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000093", "打印小票");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000094", "汇总说明：以上为商户的日结算汇总，可按照收银员查找并打印；小票中含支付类型收款明细");
            // Two tokens: {msg1} is the key that runs the summary query and {msg2} is the key that
            // prints the receipt. Swapping them would label each key with the other's action.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000095", "提示：{msg1}键快捷查询汇总；{msg2}键快捷打印小票");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000096", "收银员管理");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000097", "添加收银员");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000098", "收款二维码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000099", "提示：更多操作可前往手机");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000100", "交易状态");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000101", "支付单号");

            //订单详情
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000102", "收款备注");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000103", "提示：{msg}键打印小票；Back键返回操作");
            // Same text as TORDARIA000019. Both keys exist at the same time, so editing one does
            // not change the other.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000104", "返回");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000105", "已退金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000106", "是否核销");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000107", "未核销");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000108", "已核销");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000109", "退款状态");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000110", "应付金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000111", "立减金额");
            // Same text as TORDARIA000109 in the same order-detail group. Dictionary keys only
            // need to be unique, not their values, so both entries are added without error.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000112", "退款状态");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000113", "退款申请时间");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000114", "退款完成时间");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000115", "退款将原路返回支付账号或银行卡，到账时间以第三方为准");
            // Close in wording to the receipt sentence split over TORDARIA000382 to
            // TORDARIA000384. This screen version is one piece, while the receipt version is in
            // parts. Rewording one does not update the other.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000116", "退款在审核中，审核成功退款将原路返回支付账户或银行卡，到账时间以第三方为准");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000117", "请用扫码枪扫描顾客付款码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000118", "扫码枪扫描后，请等待支付结果");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000119", "顾客打开{msg}，收银员扫付款码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000120", "输入付款码也可付款");

            //公共
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000121", "确认");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000122", "提示：{msg}键快捷关闭弹出框");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000123", "提示：{msg1}键快捷关闭弹出框，{msg2}键确认打印小票");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000124", "请在设置里面设置打印机类型");

            //二维码弹框
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000125", "选择二维码收款方式");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000126", "使用：{msg1}键确认支付方式；{msg2}切换支付方式");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000127", "待支付");
            // {msg} is the query attempt number. If 3 were put in its place, the text would read
            // as the third order-status query. TORDARIA000271 and TORDARIA000320 repeat this idea
            // with other wording.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000128", "正在进行第 {msg} 次订单状态查询");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000129", "顾客打开{msg}扫描以上二维码进行付款");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000130", "查询结束，如查看支付结果请到流水界面");
            // Same text as TORDARIA000100. Each key can be requested by its own name, so both have
            // to stay.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000131", "交易状态");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000132", "下单时间");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000133", "去收款");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000134", "说明：该小票仅用于收款二维码收款，不是付款凭证。");
            // Same text as TORDARIA000319 in the background messages group. The two are separate
            // entries, so a wording change has to be made in both places to keep them alike.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000135", "顾客正在输入支付密码，请耐心等待");

            //退款弹框
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000136", "填写退款信息");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000137", "可退款金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000138", "已退款金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000139", "退款验证");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000140", "请输入退款金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000141", "请输入登录密码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000142", "确定退款");
            // Uses three tokens, {msg1} to {msg3}. The first two name keys for closing and
            // confirming. The third sits right after the word for phone, so like TORDARIA000040 it
            // fills in the middle of a phrase.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000143", "提示：{msg1}键快捷关闭弹出框；{msg2}键确认操作；无鼠标操作退款可前往手机{msg3}");

            //收银员管理界面
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000144", "编号");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000145", "收银员姓名");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000146", "手机号码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000147", "请输入姓名或者手机号码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000148", "姓名");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000149", "门店");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000150", "操作");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000151", "删除");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000152", "首页");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000153", "尾页");

            //添加收款员
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000154", "信息设置");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000155", "权限设置");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000156", "退款权限");
            // TORDARIA000157, TORDARIA000159 and TORDARIA000161 are the help lines for the refund,
            // transaction-list and account switches named in TORDARIA000156, TORDARIA000158 and
            // TORDARIA000160. Each help line belongs beside its own label.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000157", "分配退款权限，收银员可发起退款");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000158", "流水权限");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000159", "分配流水权限，收银员可查看当前商户所有收银员的流水");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000160", "是否开启");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000161", "开启账号权限，收银员可登录进行收款");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000162", "输入手机号码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000163", "请输入姓名");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000164", "请输入门店");

            //移动支付界面
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000165", "移动支付");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000166", "扫一扫上面的二维码，向我付款");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000167", "支付成功，请出示订单条形码供收银员核销确认订单");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000168", "以上二维码支持");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000169", "保存二维码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000170", "切换二维码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000171", "设置金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000172", "固定二维码说明：移动支付固定收款二维码，可打印张贴在门店方便客户直接扫码付款。");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000173", "图片已保存在桌面上");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000174", "支持扫码立减");
            // TORDARIA000175 to TORDARIA000177 are a three-step list in which the step numbers are
            // part of each text. Reordering or removing a step means renumbering the texts by
            // hand.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000175", "1. 使用微信扫一扫");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000176", "2. 扫码商户二维码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000177", "3. 确认消费金额，完成消费");

            //设置
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000178", "请输入金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000179", "请输入备注信息");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000180", "账号");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000181", "打印机");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000182", "支付助手");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000183", "快捷键");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000184", "通用");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000185", "版本");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000186", "公告");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000187", "商户号");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000188", "修改密码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000189", "退出登录");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000190", "原密码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000191", "新密码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000192", "确认密码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000193", "输入原密码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000194", "输入至少8位新密码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000195", "再次输入新密码");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000196", "请选择打印机");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000197", "热敏纸");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000198", "单联");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000199", "双联");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000200", "自动打印");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000201", "是");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000202", "否");
            // TORDARIA000203 to TORDARIA000205 label numeric printer settings. The size-type
            // checks have their own messages further down, such as TORDARIA000278 to
            // TORDARIA000281.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000203", "打印字体大小");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000204", "左对齐距离");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000205", "顶端对齐距离");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000206", "小票图片打印");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000207", "不打印");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000208", "条形码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000209", "二维码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000210", "图片宽高");
            // The sizes here are only displayed text. Editing them does not change any default
            // size used for printing. TORDARIA000212 gives a second set of sizes, and each of the two
            // texts is picked by its own key.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000211", "默认：条形码220*70，二维码200*200");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000212", "默认：条形码198*70，二维码150*150");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000213", "打印图片像素");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000214", "串口打印机波特率");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000215", "编码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000216", "网口打印机IP");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000217", "端口");

            //支付助手
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000218", "支付助手操作");
            // The circled numbers ① to ⑤ are part of the texts TORDARIA000219 to TORDARIA000223.
            // The order shown to the user comes from these characters, not from the key numbers.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000219", "①设置支付快捷键");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000220", "②扫商品条形码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000221", "③扫码收款");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000222", "④收款成功");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000223", "⑤打印小票");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000224", "支付助手模式");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000225", "启用");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000226", "不启用");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000227", "启用支付助手模式，系统登录成功最小化至任务栏");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000228", "支付快捷键");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000229", "设置支付快捷键，直接唤起支付");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000230", "提取金额方式");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000231", "手动输入");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000232", "文本识别");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000233", "屏幕抓取");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000234", "抓屏坐标");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000235", "设置收银台收款金额的坐标位置，默认不生效");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000236", "识别结果");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000237", "识别错误");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000238", "白色数字启用");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000239", "支付窗口透明度");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000240", "支付窗口消失时间");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000241", "金额单位");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000242", "元");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000243", "分");
            // The text gives its own worked example. With the unit set to yuan, entering 1 means
            // 1.00 yuan; with the other unit, 1 means 0.01 yuan. This is only the explanation
            // shown beside the TORDARIA000242 and TORDARIA000243 choices; nothing in this class
            // converts amounts.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000244", "设置金额单位为元,输入1则为1.00元,反之则为0.01元.");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000245", "直接在键盘上输入新的快捷键");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000246", "最小化/打开窗口");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000247", "退出登录");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000248", "收款确认");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000249", "收款方式确认");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000250", "关闭弹出框");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000251", "订单撤销");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000252", "继续查询");
            // TORDARIA000245 to TORDARIA000252 label the shortcut settings. Each label has a
            // matching conflict message among TORDARIA000335 to TORDARIA000343, so a shortcut
            // added here also needs one there.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000253", "恢复默认设置");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000254", "商品名称");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000255", "终端号");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000256", "悬浮窗");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000257", "窗口置顶");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000258", "查询支付结果次数");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000259", "查询支付结果时间间隔");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000260", "隐藏");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000261", "显示");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000262", "当前版本");
            // TORDARIA000262 to TORDARIA000264 are the version labels, and TORDARIA000265 repeats
            // the text of TORDARIA000186. Each of these keys is requested separately.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000263", "检测新版本");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000264", "该版本为最新版本");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000265", "公告");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000266", "暂无公告");

            //后台提示信息
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000267", "收款金额不能为0");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000268", "收款金额不合法");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000269", "付款码不能为空");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000270", "系统异常");

            // {msg} is the query count, as in TORDARIA000128. The two texts differ only by the opening
            // clause, so they are kept under separate keys.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000271", "需要用户输入支付密码，正在进行第 {msg} 次订单状态查询！");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000272", "订单已撤销");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000273", "订单撤销失败，失败原因");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000274", "支付出现异常，错误原因");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000275", "支付成功");


            LANGUAGE_ZHCN_MAP.Add("TORDARIA000276", "波特率只能为数字");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000277", "端口只能为数字");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000278", "图片宽度只能为数字");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000279", "图片高度只能为数字");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000280", "图片像素只能为数字");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000281", "二维码尺寸只能为数字");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000282", "保存成功");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000283", "您好");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000284", "笔");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000285", "固定二维码生成失败");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000286", "查询失败");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000287", "最小化");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000288", "退出");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000289", "开始时间不能大于结束时间");
            // The 90-day query limit is written into the text. Like the password length, changing
            // the limit means rewording this entry by hand.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000290", "最多支持90天查询");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000291", "未查询到该条件下的收银员");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000292", "暂无相关明细");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000293", "暂无数据");
            // The upper bound of fifty thousand is written in Chinese numerals inside the text,
            // not as a number. A change to that bound has to be made here as well.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000294", "单笔交易金额不得大于五万");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000295", "未开通二维码收款");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000296", "请输入商户单号");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000297", "该订单不能退款");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000298", "该订单没有可退金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000299", "审核中");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000300", "订单未支付");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000301", "订单已支付");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000302", "核销订单失败");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000303", "手机号码不合法");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000304", "请输入手机号码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000305", "请输入姓名");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000306", "请输入门店");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000307", "保存失败");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000308", "删除失败");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000309", "删除成功");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000310", "升级失败");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000311", "升级失败，解压文件异常");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000312", "请输入付款码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000313", "输入金额为空");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000314", "支付失败");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000315", "请输入正确的付款码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000316", "每个二维码仅限使用一次");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000317", "未开通该支付权限");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000318", "未支付");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000319", "顾客正在输入支付密码，请耐心等待");
            // {msg1} is the attempt number and {msg2} is the wait in seconds. Putting 3 and 5 in
            // their places would give the third query with a 5-second interval. Swapping the
            // tokens would swap the two numbers in the sentence.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000320", "正在第 {msg1} 次查询订单状态，时间间隔: {msg2} 秒");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000321", "订单撤销成功，款项将原路返回至顾客银行卡上。");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000322", "订单撤销失败");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000323", "请输入原密码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000324", "请输入新密码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000325", "新密码与确认密码不相同");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000326", "新密码长度必须大于8位");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000327", "修改密码成功,请重新登录");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000328", "修改密码失败");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000329", "待付款");
            // The {msg} token sits before the question mark and names what is being exited. The
            // text is a confirmation question, so it needs a yes or no answer, such as
            // TORDARIA000121 and TORDARIA000393.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000330", "确认要退出{msg}?");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000331", "退款金额不能大于可退款金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000332", "登陆验证失败");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000333", "退款失败");
            // Holds only the word "please enter" with nothing after it. The thing to enter has to
            // be added to it outside the map.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000334", "请输入");
            // Keys TORDARIA000335 to TORDARIA000343 each name the shortcut that a newly entered key
            // clashes with. There is one key per shortcut, so adding a new shortcut needs a new
            // key of its own.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000335", "和最大化/打开窗口快捷键冲突，请重新设置");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000336", "和退出登录快捷键冲突，请重新设置");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000337", "和支付快捷键冲突，请重新设置");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000338", "和收款界面快捷键冲突，请重新设置");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000339", "和收款方式切换快捷键冲突，请重新设置");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000340", "和确认收款快捷键冲突，请重新设置");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000341", "和继续查询快捷键冲突，请重新设置");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000342", "和订单撤销快捷键冲突，请重新设置");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000343", "和关闭窗口快捷键冲突，请重新设置");
            // The 20-character limit appears in two keys, here and in TORDARIA000409. Both have to
            // change together if the limit changes.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000344", "收款备注限制20个字符");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000345", "软件更新");
            // TORDARIA000345 is the dialog title and TORDARIA000346 is its question. The failures
            // that can follow are TORDARIA000310, TORDARIA000311 and TORDARIA000407.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000346", "是否跳转到升级界面？");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000347", "收款步骤：");
            // TORDARIA000348 and TORDARIA000349 carry their step numbers and spacing inside the
            // text, after the heading in TORDARIA000347. A new step needs a new key and a manually
            // numbered text.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000348", "1.  请输入收款金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000349", "2.  点击界面上的收款按钮或快捷方式提交订单");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000350", "注：使用“扫一扫支付”时，待扫码框弹出后，再用扫码枪扫描付款码。");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000351", "错误操作，请重新输入金额进行提交");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000352", "关闭");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000353", "全部");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000354", "已关闭");
            // TORDARIA000354 to TORDARIA000359 are order and refund status labels. TORDARIA000359
            // has the same text as TORDARIA000333, and each is requested by its own key.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000355", "已撤销");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000356", "转入退款");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000357", "退款成功");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000358", "退款中");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000359", "退款失败");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000360", "会话已过期，请重新登陆");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000361", "自动登录失败，请重新登录");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000362", "金额格式不正确");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000363", "商户");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000364", "该支付权限未开通！");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000365", "生成二维码失败");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000366", "系统异常，请稍后再试");
            // TORDARIA000367 to TORDARIA000376 are receipt headings and labels. They are printed
            // as well as shown, so a longer wording takes more room on the receipt line.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000367", "收款小票");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000368", "存根");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000369", "请妥善保管");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000370", "实收金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000371", "退款小票");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000372", "日结小票");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000373", "结算时间");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000374", "打印时间");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000375", "总计");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000376", "支付类型收款明细");
            // TORDARIA000377 and TORDARIA000378 form one receipt sentence split across two keys. Edit them
            // as a pair so the printed wording stays whole.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000377", "该小票仅用于付款二维码付款，");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000378", "不能作为付款凭证");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000379", "顾客签名");
            // TORDARIA000380 and TORDARIA000381 together make one receipt sentence, with the first part
            // ending in a comma so the second part continues it.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000380", "退款将原路返回支付账户或银行卡，");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000381", "到账时间以第三方为准。");
            // TORDARIA000382 to TORDARIA000384 form one receipt sentence in three parts. Each part ends
            // where the next begins, so rewording one usually means rewording the others.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000382", "退款正在审核,审核成功金额将原路");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000383", "返回支付账户或银行卡，");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000384", "到账时间以第三方为准。");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000385", "顾客");
            // Same text as TORDARIA000361. Both keys stay in the map on their own, so a wording
            // change has to be made in both to keep them matched.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000386", "自动登录失败，请重新登录");

            LANGUAGE_ZHCN_MAP.Add("TORDARIA000387", "输入商户单号可发起退款");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000388", "扫码退款仅支持【扫一扫退款】订单");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000389", "该笔订单未支付，请点击同步订单更新订单状态");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000390", "同步订单");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000391", "核销");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000392", "清除金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000393", "取消");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000394", "确定要删除？");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000395", "更新");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000396", "交易单号");
            // Numbered steps 2 and 3 are split over TORDARIA000397 to TORDARIA000399. Step 1 lives in
            // TORDARIA000415, so the four keys have to be read together to see the full list.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000397", "2. 点击“订单撤销”则款项原路返回至顾客银行卡上。");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000398", "如未支付订单将关闭。");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000399", "3. 点击“继续查询”则会同步订单状态。");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000400", "温馨提示");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000401", "顾客扫码后，请在该页面等待支付结果");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000402", "支付时间");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000403", "付款码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000404", "请输入收款金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000405", "手动输入付款码也可收款");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000406", "启用该项，将增加识别率。");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000407", "升级失败，启动升级程序失败");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000408", "请输入确认密码");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000409", "收款备注限制20个字符");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000410", "商户名称");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000411", "待支付金额");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000412", "顾客打开");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000413", "扫描以下二维码进行支付");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000414", "收银员扫付款码");
            // This is the first numbered step of the list continued in TORDARIA000397 to TORDARIA000399.
            // It uses {msg1} and {msg2} as named tokens.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000415", "1. 提示：{msg1}键继续查询，{msg2}键快捷冲正。");
            // Enter and Back are written literally, as in TORDARIA000103. Neither text uses a
            // token for these keys.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000416", "提示：Enter键同步订单；Back键返回操作");

            //打印机
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000417", "请输入蓝鲸支付商户号");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000418", "是否回纸");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000419", "打印时间间隔");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000420", "走纸距离");
            // This label goes with the numeric check message in TORDARIA000281, which names the
            // same setting.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000421", "二维码尺寸");
            // Keys up to TORDARIA000499 are already taken by the entries below. A new text needs
            // either one of these numbers, by changing its value in place, or a number above them.
            // Adding a second Add for any of these keys would throw.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000422", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000423", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000424", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000425", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000426", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000427", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000428", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000429", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000430", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000431", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000432", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000433", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000434", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000435", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000436", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000437", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000438", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000439", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000440", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000441", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000442", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000443", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000444", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000445", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000446", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000447", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000448", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000449", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000450", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000451", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000452", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000453", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000454", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000455", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000456", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000457", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000458", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000459", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000460", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000461", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000462", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000463", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000464", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000465", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000466", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000467", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000468", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000469", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000470", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000471", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000472", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000473", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000474", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000475", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000476", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000477", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000478", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000479", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000480", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000481", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000482", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000483", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000484", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000485", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000486", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000487", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000488", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000489", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000490", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000491", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000492", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000493", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000494", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000495", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000496", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000497", "");
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000498", "");
            // This is the last Add. After it the map holds 499 entries, and that count is what the
            // guard at the top of the method sees on every later call.
            LANGUAGE_ZHCN_MAP.Add("TORDARIA000499", "");

        }

    }
}
