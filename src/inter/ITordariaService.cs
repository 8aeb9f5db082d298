/*
 * Declares the client's calls to the payment server. Most take a request form and return a typed
 * result, and several return the plain BaseResult. The forms shown here all derive from BaseForm,
 * which carries the merchant and the signing key. createQrLogin and apiShowList take no argument.
 */
using DalneVia.form;
using DalneVia.result;

namespace DalneVia.inter
{
    /// <summary>
    /// The payment server's calls, as TordariaService makes them.
    /// </summary>
    interface ITordariaService
    {
        LoginResult login(LoginForm form);
        BaseResult getAuthCode(ForgetPwdForm form);
        BaseResult proxy(ProxyForm proxyForm);
        BaseResult setPasswordForPhone(ModifyPwdForm modifyPwdForm);
        LoginQrCodeResult createQrLogin();
        /// <summary>
        /// Login_Qrlogin calls this every two seconds from a background thread, passing the current
        /// QR login. It watches the result for a confirmation or an expiry.
        /// </summary>
        LoginQrSearchResult checkQrLogin(LoginQrSearchForm loginQrSearchForm);
        CheckVersionResult checkinVersion(CheckVersionForm checkVersionForm);
        ApiShowListResult apiShowList();
        /// <summary>
        /// Unlike the other members, this takes response text that has already been received
        /// instead of a request form.
        /// </summary>
        ApiShowListResult analysisApiShowList(string resultMsg, bool isWantToConfig);
        SearchOrderResult queryOrderDetail(SearchOrderForm searchOrderForm);
        QueryOrderStatusResult payQueryOrder(QueryOrderStatusForm queryOrderStatusForm);
        TordariaRefundResult tordariaRefund(TordariaRefundForm tordariaRefundForm);
        BaseResult saveOrUpdateTordariaUser(AddCashierForm addCashierForm);
        QueryCashierResult queryPageCashier(QueryCashierForm queryCashierForm);
        BaseResult deleteTordariaUser(DelCashierForm delCashierForm);
        MicroPayResult unifiedMicroPay(MicroPayForm microPayForm);
        NativePayResult unifiedNativePay(NativePayForm nativePayForm);
        SearchPayListResult orderList(SearchPayListForm searchPayListForm);
        SearchRefundListResult refundList(SearchRefundListForm searchRefundListForm);
        OrderCountResult orderCount(OrderCountForm orderCountForm);
        RefundDetailResult queryRefundDetail(SearchRefundOrderForm searchRefundOrderForm);
        BaseResult unifiedPayReverse(ReverseForm reverseForm);
        BaseResult resetPwd(ResetPwdForm resetPwdForm);
        /// <summary>
        /// It needs nothing beyond the merchant and the signing key, so it takes the bare BaseForm.
        /// </summary>
        TradeRemarkResult findTradeRemark(BaseForm baseForm);
        EquipmentResult findEquipmentNumber(EquipmentNumberForm equipmentNumberForm);
        BaseResult addTradeRemark(TradeRemarkForm tradeRemarkForm);
        /// <summary>
        /// Shares EquipmentNumberForm with findEquipmentNumber. Here treType tells an add from a
        /// delete.
        /// </summary>
        BaseResult equipmentNumber(EquipmentNumberForm equipmentNumberForm);
        NoticeResult getNoticeList(NoticeForm noticeForm);
        BaseResult orderAffirm(AffirmForm affirmForm);
    }
}
