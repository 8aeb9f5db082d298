/*
 * Wraps a remote HTTPS service whose base address comes from ConfigConstantUtil, with one method
 * per endpoint: login, QR login, verification codes, passwords, version check, payment channels,
 * payments, refunds, orders, statistics, cashiers, device numbers, product names and notices. Each
 * posting method follows the same path: build a JSON body, post it through HttpsUtil, log, then
 * deserialize the reply into a result object. When the result equals Contant.RESULT_SUCCESS, its
 * message string is deserialized again into a typed detail object and attached to the result. An
 * empty reply or any caught exception gives null, so callers must tell null (no usable reply)
 * apart from a non-success result (the server answered with an error). Most order, cashier and
 * account calls send a map of chosen fields through the inherited returnReqParams together with
 * the form's signKey. apiShowList instead derives its key from CommonUtil.mchModel, and
 * analysisApiShowList can write the channel list into ConfigUtil.
 */
using System;
using System.Collections.Generic;
using log4net;
using DalneVia.contant;
using DalneVia.tools;
using DalneVia.result;
using DalneVia.form;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace DalneVia.inter
{
    /// <summary>
    /// Has no instance fields: every method works only on its argument, the static base address
    /// and, in apiShowList, CommonUtil. Callers get the shared object through getInstance, but the
    /// class has no private constructor, so code inside the assembly could still create other
    /// instances.
    /// </summary>
    class TordariaService : BaseService, ITordariaService
    {

        /// <summary>
        /// Read once, when the class's static fields are initialised. Each endpoint path (for
        /// example "tordaria/orderList") is joined straight onto this value with no separator
        /// added, so the configured address has to end where a path can follow. Because the field
        /// is static and not readonly, any change to it affects every later call.
        /// </summary>
        private static String TORDARIA_SERVICE_URL = ConfigConstantUtil.GetServerUrl();

        /// <summary>
        /// Returns the single shared TordariaService held by the nested Container class, so all
        /// callers share one object.
        /// </summary>
        public static TordariaService getInstance()
        {
            // The instance is created on first access, not when TordariaService itself is loaded.
            return Container.instance;
        }
        /// <summary>
        /// The nested holder keeps the creation of the shared instance apart from the outer class's
        /// own static fields. The instance is created the first time getInstance reads
        /// Container.instance.
        /// </summary>
        private static class Container
        {

            public static TordariaService instance = new TordariaService();
        }

        /// <summary>
        /// 用户登录返回的为实体mchModel对象
        /// </summary>
        public LoginResult login(LoginForm form)
        {
            // Login sends the whole LoginForm as JSON, not a signed map. On success it turns the
            // message string into a MchModel stored in the result's data.
            try
            {

                // The form object is serialized as a whole, so every public field it exposes goes
                // into the body, including the password, if it has one. Only the username and
                // bankCode are written to the log below.
                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<LoginForm>(form);

                LogHelper.WriteLog("TordariaService.login request============" + form.username + "=======" + form.bankCode);

                // The body goes unsigned: login is the step that yields the merchant model, and
                // later calls read their signKey from that model or from their forms.
                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/user/tordariaLogin", requestContent);

                // An empty or null reply counts as no answer at all and returns null, so callers
                // cannot tell a network failure from a server that replied with nothing.
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                // The reply is parsed in two stages. First comes the outer envelope with result,
                // code and message. The message is itself a JSON string, parsed again below only
                // on success.
                LoginResult loginResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<LoginResult>(resultMsg);
                // Only the outcome is logged: a successful reply's message holds the merchant's signKey.
                LogHelper.WriteLog("TordariaService.login response============" + loginResult?.result + "=======" + loginResult?.code);
                // The success check also guards the second parse. On failure loginResult.data
                // stays unset, and callers read the server's message or code instead.
                if (loginResult != null && Contant.RESULT_SUCCESS == loginResult.result)
                {
                    // If message is not valid JSON for MchModel, the exception skips the return
                    // below and reaches the catch, so a successful login with a malformed payload
                    // comes back as null, not as a result without data.
                    MchModel mchModel = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<MchModel>(loginResult.message);
                    loginResult.data = mchModel;
                }
                return loginResult;


            }
            catch (Exception ex)
            {

                // Every exception, from serialization, the HTTP call or either parse, ends up here
                // and is only logged. The method then falls through to return null.
                LogHelper.WriteLog("TordariaService.login ============" + ex);
            }


            return null;
        }


        /// <summary>
        /// 获取验证码
        /// </summary>
        public BaseResult getAuthCode(ForgetPwdForm form)
        {
            // Posts the ForgetPwdForm as-is and returns only the envelope. No second parse is
            // needed because the caller only checks result or message.
            try
            {

                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<ForgetPwdForm>(form);

                // Unlike login, the full serialized form is logged here, so every field of
                // ForgetPwdForm lands in the log.
                LogHelper.WriteLog("TordariaService.getAuthCode request============" + requestContent);

                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/user/getAuthCode", requestContent);

                LogHelper.WriteLog("TordariaService.getAuthCode response============" + resultMsg);
                // The reply is logged before this check, so an empty reply still leaves a log line
                // with nothing after the separator.
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                // A reply that does not parse as BaseResult throws, the catch logs it, and the
                // caller gets null.
                return NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<BaseResult>(resultMsg);


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.getAuthCode ============" + ex);
            }


            return null;
        }


        /// <summary>
        /// 连接代理
        /// </summary>
        public BaseResult proxy(ProxyForm proxyForm)
        {
            // Opens a connection through the proxy endpoint. The JSON built here is used only for
            // the log line.
            try
            {
                LogHelper.WriteLog("TordariaService.proxy request============" + NewtonsoftJsonUtil.NewtonsoftJsonSerializer<ProxyForm>(proxyForm));


                // httpsProxy takes the ProxyForm object itself rather than a JSON string, so how
                // the form reaches the wire is up to that helper, not to this method.
                string resultMsg = HttpsUtil.httpsProxy(TORDARIA_SERVICE_URL + "tordaria/connectProxy", proxyForm);

                LogHelper.WriteLog("TordariaService.proxy response============" + resultMsg);
                // Same null contract as the other calls: null for an empty reply, otherwise the
                // parsed envelope with no detail object.
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                return NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<BaseResult>(resultMsg);


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.proxy ============" + ex);
            }


            return null;
        }


        /// <summary>
        /// 修改密码
        /// </summary>
        public BaseResult setPasswordForPhone(ModifyPwdForm modifyPwdForm)
        {
            try
            {

                // The modify-password form is serialized whole. Unlike getAuthCode, the request
                // log below carries no form content, only the method name.
                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<ModifyPwdForm>(modifyPwdForm);

                LogHelper.WriteLog("TordariaService.setPasswordForPhone request============");

                // Posted unsigned, like the other user-account calls that serialize a form
                // directly.
                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/user/setPasswordForPhone", requestContent);

                LogHelper.WriteLog("TordariaService.setPasswordForPhone response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                // Only the envelope is returned, and callers read result and message to learn
                // whether the password change took effect.
                return NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<BaseResult>(resultMsg);


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.setPasswordForPhone ============" + ex);
            }


            return null;
        }


        /// <summary>
        /// 创建扫码登陆二维码
        /// </summary>
        public LoginQrCodeResult createQrLogin()
        {
            // Asks the server for a new QR login code. There is no form, so null is passed as the
            // request body.
            try
            {
                // The reply is logged in full below. No request log line is written because there
                // is no request content.
                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/user/createQrLogin", null);

                LogHelper.WriteLog("TordariaService.createQrLogin response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                LoginQrCodeResult loginQrCodeResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<LoginQrCodeResult>(resultMsg);
                // On success the message string becomes a LoginQrCodeClass. Whatever it holds is
                // what the caller passes back later inside a LoginQrSearchForm to checkQrLogin.
                if (loginQrCodeResult != null && Contant.RESULT_SUCCESS == loginQrCodeResult.result)
                {
                    // A malformed message throws here, and the catch turns the whole call into
                    // null even though the server reported success.
                    LoginQrCodeClass messageClass = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<LoginQrCodeClass>(loginQrCodeResult.message);
                    loginQrCodeResult.loginQrCodeClass = messageClass;
                }
                return loginQrCodeResult;


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.createQrLogin ============" + ex);
            }

            return null;
        }

        /// <summary>
        /// 扫码登陆定时检测二维码
        /// </summary>
        public LoginQrSearchResult checkQrLogin(LoginQrSearchForm loginQrSearchForm)
        {
            // Asks whether the QR code from createQrLogin has been confirmed. It can be called
            // again and again: each call is one independent request with no state kept in this
            // class.
            try
            {
                // The search form is logged in full below, but the reply is not, because a
                // confirmed reply carries merchant credentials.
                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<LoginQrSearchForm>(loginQrSearchForm);

                LogHelper.WriteLog("TordariaService.checkQrLogin request============" + requestContent);

                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/user/checkQrLogin", requestContent);

                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                LoginQrSearchResult loginQrSearchResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<LoginQrSearchResult>(resultMsg);
                // As at login: a confirmed reply's message holds the merchant's signKey.
                LogHelper.WriteLog("TordariaService.checkQrLogin response============" + loginQrSearchResult?.result + "=======" + loginQrSearchResult?.code);

                // Only a success result gets the second parse. Any other result is returned as it
                // stands, so the caller can see a code that means not yet scanned or expired
                // without its detail object.
                if (loginQrSearchResult != null && Contant.RESULT_SUCCESS == loginQrSearchResult.result)
                {
                    LoginQrSearchClass loginQrSearchClass = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<LoginQrSearchClass>(loginQrSearchResult.message);
                    loginQrSearchResult.loginQrSearchClass = loginQrSearchClass;
                }
                return loginQrSearchResult;

            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.checkQrLogin ============" + ex);
            }


            return null;
        }


        /// <summary>
        /// 检测是否最新版本
        /// </summary>
        public CheckVersionResult checkinVersion(CheckVersionForm checkVersionForm)
        {
            // Sends the client's version details and, on success, parses the message into a
            // CheckVersionClass with the server's version information.
            try
            {
                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<CheckVersionForm>(checkVersionForm);

                LogHelper.WriteLog("TordariaService.checkinVersion request============" + requestContent);

                // The version endpoint sits under tordaria/upgrade/, unlike the user and order
                // endpoints. The body is the serialized form, not a signed map.
                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/upgrade/checkinVersion", requestContent);

                LogHelper.WriteLog("TordariaService.checkinVersion response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                CheckVersionResult checkVersionResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<CheckVersionResult>(resultMsg);

                // The result is always returned once parsed. checkVersionClass is filled only when
                // the result equals Contant.RESULT_SUCCESS.
                if (checkVersionResult != null && Contant.RESULT_SUCCESS == checkVersionResult.result)
                {

                    CheckVersionClass checkVersionClass = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<CheckVersionClass>(checkVersionResult.message);
                    checkVersionResult.checkVersionClass = checkVersionClass;
                }
                return checkVersionResult;


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.checkinVersion ============" + ex);
            }


            return null;
        }

        /// <summary>
        /// 活动列表
        /// </summary>
        public ApiShowListResult apiShowList()
        {
            // Fetches the list of payment channels shown to the merchant. This is the one call
            // that signs with returnReqParamsV2 and a key built from the logged-in merchant, not a
            // key carried by a form.
            try
            {
                // The only field in the map is tordariaRs. The map exists so that this value takes
                // part in signing.
                Dictionary<string, object> paran = new Dictionary<string, object>();
                // The current DateTime.Now.Ticks value, as a decimal string, serves as a
                // per-request number. Two calls made in the same tick would carry the same value.
                String rsNumber = System.Convert.ToString(System.DateTime.Now.Ticks);
                paran.Add("tordariaRs", rsNumber);
                // The key is the MD5, over UTF-8, of the merchant's signKey joined to
                // CommonUtil.HTTP_SKEY. If CommonUtil.mchModel has not been set, reading signKey
                // throws a NullReferenceException, which the catch logs before returning null.
                Dictionary<string, object> parans = returnReqParamsV2(paran, BaseService.MD5Encrypt(CommonUtil.mchModel.signKey + CommonUtil.HTTP_SKEY, "UTF-8"));
                // Removed after signing so the signature still covers tordariaRs, but the body does
                // not carry it. The value travels separately through the extra httpsPost argument.
                // Removing it before signing would change the signed input.
                parans.Remove("tordariaRs");
                // After the removal above, the body holds whatever returnReqParamsV2 added, minus
                // tordariaRs.
                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);

                LogHelper.WriteLog("TordariaService.apiShowList request============" + requestContent);

                // The third argument hands the same tick number to httpsPost separately, so the
                // server can check the signature against a value that is not in the JSON body.
                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/apiShowList", requestContent, rsNumber);

                LogHelper.WriteLog("TordariaService.apiShowList response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                // The raw reply is passed with true, so a usable channel list is also cached in
                // ConfigUtil as a side effect of fetching it.
                return analysisApiShowList(resultMsg, true);

            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.apiShowList ============" + ex);
            }

            return null;
        }

        /// <summary>
        /// Turns a channel-list reply into an ApiShowListResult. It works on any reply string,
        /// fresh or stored. With isWantToConfig true and a non-empty list, it also writes the
        /// list's md5 and a DES-encrypted copy of the raw reply into the config. It returns null
        /// only when an exception escapes the per-item handling.
        /// </summary>
        public ApiShowListResult analysisApiShowList(string resultMsg, bool isWantToConfig)
        {
            try
            {
                ApiShowListResult apiShowListResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<ApiShowListResult>(resultMsg);

                // A null envelope or a non-success result is returned as it stands. In that case
                // apiShowListResult.apiShowListClass is not touched and the config is not written.
                if (apiShowListResult == null || Contant.RESULT_SUCCESS != apiShowListResult.result)
                {
                    return apiShowListResult;
                }
                // The message must be a JSON object with a data array and, for the config branch,
                // an md5 field. If data is absent, jo["data"] is null and calling ToString on it
                // throws, so the outer catch returns null.
                JObject jo = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<JObject>(apiShowListResult.message);
                JArray commonshowlist = JArray.Parse(jo["data"].ToString());
                // list stays null when data is an empty array, and that null is assigned at the
                // end, so callers must treat a null channel list as "no channels".
                List<ApiShowListClass> list = null;
                if (commonshowlist != null && commonshowlist.Count > 0)
                {

                    // Config is written only when the list has at least one entry. An empty list
                    // therefore never overwrites an earlier cached list.
                    if (isWantToConfig)
                    {
                        Dictionary<string, string> dict_value = new Dictionary<string, string>();
                        // The md5 from the reply is kept next to the cached body under
                        // APISHOWLISTMD5, so the two keys are written together in one setValue
                        // call.
                        dict_value.Add("APISHOWLISTMD5", jo["md5"].ToString());
                        // The whole reply string, not just the data array, is DES-encrypted and
                        // stored under APISHOWLIST. Calling this method again with the decrypted
                        // value and false rebuilds the same result without writing the config.
                        dict_value.Add("APISHOWLIST", DESCryptoUtil.Encrypt(resultMsg));
                        ConfigUtil.setValue(dict_value);
                    }
                    list = new List<ApiShowListClass>();
                    for (int i = 0; i < commonshowlist.Count; i++)
                    {
                        // Each item is parsed inside its own try. An entry missing any of the
                        // eight fields throws on ToString and is logged and skipped. For example,
                        // with three items where the second lacks color, the list ends up with two
                        // entries, items one and three.
                        try
                        {
                            ApiShowListClass apiShowListClass = new ApiShowListClass();
                            JObject itemJo = JObject.Parse(commonshowlist[i].ToString());
                            // Each field is read by its exact key and converted with ToString. A
                            // JSON null value becomes an empty string, while a missing key throws
                            // and drops the item.
                            apiShowListClass.apiCode = itemJo["apiCode"].ToString();
                            apiShowListClass.bigIconUrl = itemJo["bigIconUrl"].ToString();
                            apiShowListClass.color = itemJo["color"].ToString();
                            apiShowListClass.nativeTradeType = itemJo["nativeTradeType"].ToString();
                            apiShowListClass.providerName = itemJo["providerName"].ToString();
                            apiShowListClass.smallIconUrl = itemJo["smallIconUrl"].ToString();
                            apiShowListClass.micropayTradeType = itemJo["micropayTradeType"].ToString();
                            apiShowListClass.fixedCodeTradeType = itemJo["fixedCodeTradeType"].ToString();
                            list.Add(apiShowListClass);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("TordariaService.analysisApiShowList============" + ex);
                        }
                    }



                }
                // Assigned even when list is null, which replaces anything the first
                // deserialization may have set on apiShowListClass.
                apiShowListResult.apiShowListClass = list;
                return apiShowListResult;


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.analysisApiShowList ============" + ex);
            }


            return null;
        }

        /// <summary>
        /// 订单详情
        /// </summary>
        public SearchOrderResult queryOrderDetail(SearchOrderForm searchOrderForm)
        {
            // Looks up one order by merchant order number. On success it fills searchOrderClass
            // and, when present, the first card from wxVcardsList.
            try
            {

                // Only mchId and orderNoMch are sent. They go with the form's signKey to
                // returnReqParams, and the dictionary that comes back is what gets serialized.
                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("mchId", searchOrderForm.mchId);
                map.Add("orderNoMch", searchOrderForm.orderNoMch);

                Dictionary<string, object> parans = returnReqParams(map, searchOrderForm.signKey);

                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);


                LogHelper.WriteLog("TordariaService.queryOrderDetail request============" + requestContent);

                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/queryOrderDetail", requestContent);

                LogHelper.WriteLog("TordariaService.queryOrderDetail response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                SearchOrderResult searchOrderResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<SearchOrderResult>(resultMsg);

                if (searchOrderResult != null && Contant.RESULT_SUCCESS == searchOrderResult.result)
                {

                    // The same message string is parsed twice: once into SearchOrderClass for the
                    // flat order fields, and once below as a JObject, because the card list is
                    // read separately.
                    SearchOrderClass getSearchOrderClass = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<SearchOrderClass>(searchOrderResult.message);
                    searchOrderResult.searchOrderClass = getSearchOrderClass;

                    JObject jo = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<JObject>(searchOrderResult.message);
                    // A successful message needs a wxVcardsList key holding an array. If the key
                    // is absent, or its text does not parse as an array, the exception reaches the
                    // catch and the whole lookup returns null, even though the order was found.
                    JArray wxVcardsList = JArray.Parse(jo["wxVcardsList"].ToString());
                    if (wxVcardsList != null && wxVcardsList.Count > 0)
                    {
                        // Only the first card in the array is kept. For a list of two cards,
                        // searchOrderResult.wxVcardsList holds element zero and the second card is
                        // dropped.
                        WxCard wxCard = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<WxCard>(wxVcardsList[0].ToString());
                        searchOrderResult.wxVcardsList = wxCard;
                    }
                }
                return searchOrderResult;


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.queryOrderDetail ============" + ex);
            }

            return null;
        }


        /// <summary>
        /// 根据订单号查询支付结果
        /// </summary>
        public QueryOrderStatusResult payQueryOrder(QueryOrderStatusForm queryOrderStatusForm)
        {
            // Asks whether a payment has settled, by outTradeNo, for a given service, merchant and
            // user.
            try
            {
                // All four fields are always added, even when empty or null. Dictionary.Add
                // accepts null values, so the server receives the keys either way.
                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("service", queryOrderStatusForm.service);
                map.Add("mchId", queryOrderStatusForm.mchId);
                map.Add("outTradeNo", queryOrderStatusForm.outTradeNo);
                map.Add("userId", queryOrderStatusForm.userId);

                // Signed with the form's signKey. The JSON that gets logged and posted is the
                // dictionary returned by returnReqParams, not the plain map.
                Dictionary<string, object> parans = returnReqParams(map, queryOrderStatusForm.signKey);

                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);


                LogHelper.WriteLog("TordariaService.payQueryOrder request============" + requestContent);


                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/payQueryOrder", requestContent);

                LogHelper.WriteLog("TordariaService.payQueryOrder response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                QueryOrderStatusResult queryOrderStatusResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<QueryOrderStatusResult>(resultMsg);
                // messageClass is filled only on success. For any other result the caller has only
                // the envelope's code and message to work with.
                if (queryOrderStatusResult != null && Contant.RESULT_SUCCESS == queryOrderStatusResult.result)
                {
                    QueryOrderStatusClass messageClass = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<QueryOrderStatusClass>(queryOrderStatusResult.message);
                    queryOrderStatusResult.messageClass = messageClass;
                }
                return queryOrderStatusResult;


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.payQueryOrder ============" + ex);
            }

            return null;

        }

        /// <summary>
        /// 申请退款
        /// </summary>
        public TordariaRefundResult tordariaRefund(TordariaRefundForm tordariaRefundForm)
        {
            // Requests a refund against an existing trade. refundMoney and totalFee are sent side
            // by side as the form holds them, with no check here that the refund fits within the
            // total.
            try
            {
                // All eight fields are added every time, whatever their values, so optional form
                // fields such as body appear in the JSON as null or empty.
                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("outTradeNo", tordariaRefundForm.outTradeNo);
                map.Add("client", tordariaRefundForm.client);
                map.Add("refundMoney", tordariaRefundForm.refundMoney);
                map.Add("totalFee", tordariaRefundForm.totalFee);
                map.Add("mchId", tordariaRefundForm.mchId);
                map.Add("userId", tordariaRefundForm.userId);
                map.Add("userName", tordariaRefundForm.userName);
                map.Add("body", tordariaRefundForm.body);


                // The signature is computed over exactly these eight entries plus whatever
                // returnReqParams adds. Adding or removing a key here changes what the server has
                // to verify.
                Dictionary<string, object> parans = returnReqParams(map, tordariaRefundForm.signKey);

                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);


                LogHelper.WriteLog("TordariaService.tordariaRefund request============" + requestContent);


                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/tordariaRefund", requestContent);

                LogHelper.WriteLog("TordariaService.tordariaRefund response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                TordariaRefundResult tordariaRefundResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<TordariaRefundResult>(resultMsg);
                // A successful refund reply carries details in message, which become a
                // TordariaRefundClass. A failed refund is returned with messageClass left unset.
                if (tordariaRefundResult != null && Contant.RESULT_SUCCESS == tordariaRefundResult.result)
                {
                    TordariaRefundClass messageClass = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<TordariaRefundClass>(tordariaRefundResult.message);
                    tordariaRefundResult.messageClass = messageClass;
                }
                return tordariaRefundResult;


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.tordariaRefund ============" + ex);
            }

            return null;

        }

        /// <summary>
        /// 添加或修改收银员
        /// </summary>
        public BaseResult saveOrUpdateTordariaUser(AddCashierForm addCashierForm)
        {
            // Creates or updates a cashier, depending on whether the form carries an id.
            try
            {
                Dictionary<string, object> map = new Dictionary<string, object>();
                // id is sent only when it is non-empty. A form with an empty id produces a request
                // with no id key at all, not one with an empty id.
                if (!StringsUtil.IsNullOrEmptyStr(addCashierForm.id))
                {
                    map.Add("id", addCashierForm.id);
                }
                map.Add("phone", addCashierForm.phone);
                map.Add("realname", addCashierForm.realname);
                map.Add("deptname", addCashierForm.deptname);
                map.Add("mchId", addCashierForm.mchId);
                // The four permission flags are added as whatever type the form holds, while
                // enabled below is turned into the strings "true" and "false". The JSON therefore
                // mixes the two styles.
                map.Add("isRefundAuth", addCashierForm.isRefundAuth);
                map.Add("isOrderAuth", addCashierForm.isOrderAuth);
                map.Add("isTotalAuth", addCashierForm.isTotalAuth);
                map.Add("isActivityAuth", addCashierForm.isActivityAuth);

                // enabled is sent as the string "true" or "false", so the server receives a quoted
                // string, not a JSON boolean.
                if (addCashierForm.enabled)
                {
                    map.Add("enabled", "true");
                }
                else
                {
                    map.Add("enabled", "false");
                }

                Dictionary<string, object> parans = returnReqParams(map, addCashierForm.signKey);


                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);


                LogHelper.WriteLog("TordariaService.saveOrUpdateTordariaUser request============" + requestContent);


                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/user/saveOrUpdateTordariaUser", requestContent);

                LogHelper.WriteLog("TordariaService.saveOrUpdateTordariaUser response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                return NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<BaseResult>(resultMsg);


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.saveOrUpdateTordariaUser ============" + ex);
            }

            return null;
        }

        /// <summary>
        /// 查询收银员列表
        /// </summary>
        public QueryCashierResult queryPageCashier(QueryCashierForm queryCashierForm)
        {
            // Fetches one page of cashiers for a merchant, optionally filtered by searchContent,
            // and returns the paging counters with the cashiers as MchModel entries.
            try
            {
                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("mchId", queryCashierForm.mchId);
                map.Add("page", queryCashierForm.page);
                map.Add("pageSize", queryCashierForm.pageSize);
                // The search text is sent only when it is non-empty, so an empty search box means
                // an unfiltered page.
                if (!StringsUtil.IsNullOrEmptyStr(queryCashierForm.searchContent))
                {
                    map.Add("searchContent", queryCashierForm.searchContent);
                }


                Dictionary<string, object> parans = returnReqParams(map, queryCashierForm.signKey);


                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);


                LogHelper.WriteLog("TordariaService.queryPageCashier request============" + requestContent);


                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/user/queryPageCashier", requestContent);

                LogHelper.WriteLog("TordariaService.queryPageCashier response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                QueryCashierResult messageBaseResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<QueryCashierResult>(resultMsg);
                if (messageBaseResult == null || Contant.RESULT_SUCCESS != messageBaseResult.result)
                {
                    return messageBaseResult;
                }
                // The success message has to be a JSON object with the paging fields and a data
                // array.
                JObject jo = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<JObject>(messageBaseResult.message);
                // Convert.ToInt32 on a missing key gets null and yields 0, so an absent
                // currentPage, perPage, pageCount or totalRows shows up as 0, not as an error. A
                // value that cannot be converted to an integer throws and sends the call to the
                // catch.
                messageBaseResult.currentPage = Convert.ToInt32(jo["currentPage"]);
                messageBaseResult.perPage = Convert.ToInt32(jo["perPage"]);
                messageBaseResult.pageCount = Convert.ToInt32(jo["pageCount"]);
                messageBaseResult.totalRows = Convert.ToInt32(jo["totalRows"]);
                // A missing data key throws here even though the paging fields were already set,
                // and the catch then returns null for the whole page.
                JArray dataList = JArray.Parse(jo["data"].ToString());

                // list is assigned only when the page has at least one row. An empty page keeps
                // whatever value list had after the first deserialization.
                if (dataList != null && dataList.Count > 0)
                {

                    List<MchModel> messageMchModels = new List<MchModel>();
                    for (int i = 0; i < dataList.Count; i++)
                    {
                        // Each row is deserialized on its own. Unlike the channel list, a bad row
                        // is not skipped: it fails the whole call through the outer catch.
                        MchModel messageMchModel = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<MchModel>(dataList[i].ToString());
                        messageMchModels.Add(messageMchModel);
                    }
                    messageBaseResult.list = messageMchModels;



                }
                return messageBaseResult;


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.queryPageCashier ============" + ex);
            }

            return null;
        }


        /// <summary>
        /// 删除收银员
        /// </summary>
        public BaseResult deleteTordariaUser(DelCashierForm delCashierForm)
        {
            // Deletes a cashier by id within a merchant. Both values are always sent and signed,
            // and only the envelope comes back.
            try
            {
                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("id", delCashierForm.id);
                map.Add("mchId", delCashierForm.mchId);


                Dictionary<string, object> parans = returnReqParams(map, delCashierForm.signKey);


                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);


                LogHelper.WriteLog("TordariaService.deleteTordariaUser request============" + requestContent);


                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/user/deleteTordariaUser", requestContent);

                LogHelper.WriteLog("TordariaService.deleteTordariaUser response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                return NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<BaseResult>(resultMsg);


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.deleteTordariaUser ============" + ex);
            }

            return null;
        }

        /// <summary>
        /// 付款码支付
        /// </summary>
        public MicroPayResult unifiedMicroPay(MicroPayForm microPayForm)
        {
            // Charges a customer's payment code (authCode) for money. On success the reply becomes
            // a MicroPayClass.
            try
            {
                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("mchId", microPayForm.mchId);
                map.Add("money", microPayForm.money);
                map.Add("authCode", microPayForm.authCode);
                map.Add("body", microPayForm.body);
                map.Add("client", microPayForm.client);
                // deviceInfo is optional and is left out entirely when empty.
                if (!StringsUtil.IsNullOrEmptyStr(microPayForm.deviceInfo))
                {
                    map.Add("deviceInfo", microPayForm.deviceInfo);
                }
                // userName is sent only together with uId and only when uId is non-empty. A form
                // with a userName but no uId sends neither.
                if (!StringsUtil.IsNullOrEmptyStr(microPayForm.uId))
                {
                    map.Add("userName", microPayForm.userName);
                    map.Add("uId", microPayForm.uId);
                }


                Dictionary<string, object> parans = returnReqParams(map, microPayForm.signKey);


                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);


                LogHelper.WriteLog("TordariaService.unifiedMicroPay request============" + requestContent);


                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/unifiedMicroPay", requestContent);

                LogHelper.WriteLog("TordariaService.unifiedMicroPay response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                MicroPayResult microPayResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<MicroPayResult>(resultMsg);

                // The success test applies to the envelope only. Whether the charge itself
                // completed is up to the fields in MicroPayClass.
                if (microPayResult != null && Contant.RESULT_SUCCESS == microPayResult.result)
                {
                    MicroPayClass messageClass = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<MicroPayClass>(microPayResult.message);
                    microPayResult.microPayClass = messageClass;
                }
                return microPayResult;


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.unifiedMicroPay ============" + ex);
            }

            return null;

        }


        /// <summary>
        /// 统一生成扫码或JsApi支付订单
        /// </summary>
        public NativePayResult unifiedNativePay(NativePayForm nativePayForm)
        {
            // Creates a scan-to-pay or JSAPI order and returns the payment details. Before
            // returning, the QR fields are adjusted for two services in DoQrCodeUuId.
            try
            {
                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("mchId", nativePayForm.mchId);
                map.Add("money", nativePayForm.money);
                // apiCode takes priority over service. When both are set, only apiCode is sent and
                // service is dropped.
                if (!StringsUtil.IsNullOrEmptyStr(nativePayForm.apiCode))
                {
                    map.Add("apiCode", nativePayForm.apiCode);
                }
                else if (!StringsUtil.IsNullOrEmptyStr(nativePayForm.service))
                {
                    map.Add("service", nativePayForm.service);
                }
                else
                {
                    // With neither apiCode nor service set, nothing is posted. The method logs and
                    // returns null, just as it does for a failed request.
                    LogHelper.WriteLog("TordariaService.unifiedNativePay============未知支付方式");
                    return null;
                }
                map.Add("body", nativePayForm.body);
                map.Add("client", nativePayForm.client);
                if (!StringsUtil.IsNullOrEmptyStr(nativePayForm.deviceInfo))
                {
                    map.Add("deviceInfo", nativePayForm.deviceInfo);
                }
                // Same pairing as in unifiedMicroPay: userName goes out only when uId is
                // non-empty.
                if (!StringsUtil.IsNullOrEmptyStr(nativePayForm.uId))
                {
                    map.Add("userName", nativePayForm.userName);
                    map.Add("uId", nativePayForm.uId);
                }

                Dictionary<string, object> parans = returnReqParams(map, nativePayForm.signKey);


                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);


                LogHelper.WriteLog("TordariaService.unifiedNativePay request============" + requestContent);


                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/unifiedNativePay", requestContent);

                LogHelper.WriteLog("TordariaService.unifiedNativePay response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                NativePayResult nativePayResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<NativePayResult>(resultMsg);

                if (nativePayResult != null && Contant.RESULT_SUCCESS == nativePayResult.result)
                {
                    NativePayClass messageClass = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<NativePayClass>(nativePayResult.message);
                    // The parsed details pass through DoQrCodeUuId before being stored, so callers
                    // read the uuid after adjustment. For other services the object comes back
                    // unchanged.
                    nativePayResult.nativePayClass = DoQrCodeUuId(messageClass);
                }
                return nativePayResult;


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.unifiedNativePay ============" + ex);
            }

            return null;

        }

        /// <summary>
        /// 处理QQ钱包和支付宝支付的二维码参数
        /// </summary>
        private NativePayClass DoQrCodeUuId(NativePayClass messageClass)
        {

            // Rewrites uuid from codeImg for two services and returns the same object. A null
            // input is returned as null. Any exception during the string work is caught and logged
            // here, so uuid keeps whatever value it had before the failed step.
            if (messageClass != null)
            {
                try
                {
                    // The QQ rewrite runs only when uuid is already non-empty and the service is
                    // exactly "pay.qq.jspay". For that service with an empty uuid, nothing
                    // changes.
                    if (!StringsUtil.IsNullOrEmptyStr(messageClass.uuid) && "pay.qq.jspay".Equals(messageClass.service))
                    {
                        string codeImg = messageClass.codeImg;
                        // The gateway is everything before the last "pay" in codeImg. For codeImg
                        // "A/pay/B?x=T" the last "pay" is at index 2, giving "A/". If codeImg has
                        // no "pay", LastIndexOf returns -1 and Substring throws, which lands in
                        // the catch.
                        string payGateway = codeImg.Substring(0, codeImg.LastIndexOf("pay"));
                        // The token is the text after the last "=". In the same example it is "T".
                        // Without any "=", LastIndexOf gives -1, so the whole of codeImg is taken
                        // as the token.
                        string token = codeImg.Substring(codeImg.LastIndexOf("=") + 1);
                        // For the example this builds "A/pay/qqpay?token_id=T", which then
                        // replaces uuid.
                        string qrCodeUrl = payGateway + "pay/qqpay?token_id=" + token;
                        messageClass.uuid = qrCodeUrl;
                    }
                    // The Alipay check does not require uuid to be set. For "pay.alipay.nativev2",
                    // uuid always becomes the text after the last "=" in codeImg, or all of
                    // codeImg if there is no "=".
                    if ("pay.alipay.nativev2".Equals(messageClass.service))
                    {
                        string codeImg = messageClass.codeImg;
                        messageClass.uuid = codeImg.Substring(codeImg.LastIndexOf("=") + 1);
                    }
                }
                catch
                {
                    // The catch takes no exception variable, so the log says only that an error
                    // occurred, without the exception details.
                    LogHelper.WriteLog("TordariaService.unifiedNativePay DoQrCodeUuId============出现异常");
                }
            }

            return messageClass;
        }



        /// <summary>
        /// 订单列表
        /// </summary>
        public SearchPayListResult orderList(SearchPayListForm searchPayListForm)
        {
            // Fetches one page of payment orders for a date range, with optional user, channel and
            // trade-state filters.
            try
            {
                // This map is not passed through returnReqParams. It is serialized and posted as
                // it stands, with no signKey involved.
                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("mchId", searchPayListForm.mchId);
                map.Add("startDate", searchPayListForm.startDate);
                map.Add("endDate", searchPayListForm.endDate);
                map.Add("page", searchPayListForm.page);
                map.Add("pageSize", searchPayListForm.pageSize);
                if (!StringsUtil.IsNullOrEmptyStr(searchPayListForm.userId))
                {
                    map.Add("userId", searchPayListForm.userId);
                }
                // The form holds a single channel as a string, which is wrapped in a one-element
                // list. The JSON therefore carries an array: a value "X" goes out as ["X"].
                if (!StringsUtil.IsNullOrEmptyStr(searchPayListForm.apiProviderList))
                {
                    List<string> apiProviderList = new List<string>();
                    apiProviderList.Add(searchPayListForm.apiProviderList);
                    map.Add("apiProviderList", apiProviderList);
                }
                // The trade-state filter is wrapped the same way. An empty value leaves the key
                // out, not sending an empty array.
                if (!StringsUtil.IsNullOrEmptyStr(searchPayListForm.tradeStateList))
                {
                    List<string> tradeStateList = new List<string>();
                    tradeStateList.Add(searchPayListForm.tradeStateList);
                    map.Add("tradeStateList", tradeStateList);
                }


                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(map);


                LogHelper.WriteLog("TordariaService.orderList request============" + requestContent);


                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/order/orderList", requestContent);

                LogHelper.WriteLog("TordariaService.orderList response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                SearchPayListResult searchPayListResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<SearchPayListResult>(resultMsg);
                if (searchPayListResult == null || Contant.RESULT_SUCCESS != searchPayListResult.result)
                {
                    return searchPayListResult;
                }
                JObject jo = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<JObject>(searchPayListResult.message);
                // Only currentPage is copied from the message, unlike queryPageCashier. A missing
                // key gives 0 through Convert.ToInt32.
                searchPayListResult.currentPage = Convert.ToInt32(jo["currentPage"]);//当前页

                JArray dataList = JArray.Parse(jo["data"].ToString());

                // With no rows, list is not assigned and keeps its value from the first
                // deserialization. Callers should allow for it being null.
                if (dataList != null && dataList.Count > 0)
                {

                    List<SearchPayListClass> list = new List<SearchPayListClass>();
                    for (int i = 0; i < dataList.Count; i++)
                    {
                        // A row that fails to deserialize fails the whole page through the outer
                        // catch.
                        SearchPayListClass getSearchPayListClass = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<SearchPayListClass>(dataList[i].ToString());
                        list.Add(getSearchPayListClass);
                    }

                    searchPayListResult.list = list;

                }
                return searchPayListResult;


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.orderList ============" + ex);
            }

            return null;
        }

        /// <summary>
        /// 退款列表
        /// </summary>
        public SearchRefundListResult refundList(SearchRefundListForm searchRefundListForm)
        {
            // Fetches one page of refunds for a date range. Like orderList, the map is serialized
            // directly without returnReqParams.
            try
            {
                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("mchId", searchRefundListForm.mchId);
                map.Add("startDate", searchRefundListForm.startDate);
                map.Add("endDate", searchRefundListForm.endDate);
                map.Add("page", searchRefundListForm.page);
                map.Add("pageSize", searchRefundListForm.pageSize);
                if (!StringsUtil.IsNullOrEmptyStr(searchRefundListForm.userId))
                {
                    map.Add("userId", searchRefundListForm.userId);
                }
                // The channel filter goes out as a one-element array, exactly as in orderList.
                if (!StringsUtil.IsNullOrEmptyStr(searchRefundListForm.apiProviderList))
                {
                    List<string> apiProviderList = new List<string>();
                    apiProviderList.Add(searchRefundListForm.apiProviderList);
                    map.Add("apiProviderList", apiProviderList);
                }
                // refundState, unlike tradeStateList in orderList, is sent as a plain string, not
                // wrapped in an array.
                if (!StringsUtil.IsNullOrEmptyStr(searchRefundListForm.refundState))
                {
                    map.Add("refundState", searchRefundListForm.refundState);
                }

                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(map);


                LogHelper.WriteLog("TordariaService.refundList request============" + requestContent);


                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/refundList", requestContent);

                LogHelper.WriteLog("TordariaService.refundList response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                SearchRefundListResult searchRefundListResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<SearchRefundListResult>(resultMsg);
                if (searchRefundListResult == null || Contant.RESULT_SUCCESS != searchRefundListResult.result)
                {
                    return searchRefundListResult;
                }
                JObject jo = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<JObject>(searchRefundListResult.message);
                // currentPage is the only paging value read. It is 0 if the message leaves it out.
                searchRefundListResult.currentPage = Convert.ToInt32(jo["currentPage"]);//当前页

                JArray dataList = JArray.Parse(jo["data"].ToString());
                // list is set only when there is at least one refund row.
                if (dataList != null && dataList.Count > 0)
                {
                    List<SearchRefundListClass> list = new List<SearchRefundListClass>();
                    for (int i = 0; i < dataList.Count; i++)
                    {
                        SearchRefundListClass getSearchRefundListClass = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<SearchRefundListClass>(dataList[i].ToString());
                        list.Add(getSearchRefundListClass);
                    }
                    searchRefundListResult.list = list;
                }
                return searchRefundListResult;


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.refundList ============" + ex);
            }

            return null;
        }

        /// <summary>
        /// 实时统计 orderCount
        /// </summary>
        public OrderCountResult orderCount(OrderCountForm orderCountForm)
        {
            // Fetches order statistics for a time window. The summary goes into orderCountClass
            // and the rows of dataList become OrderDataClass entries.
            try
            {
                Dictionary<string, object> map = new Dictionary<string, object>();
                // mchId, startTime, endTime, countMethod and freeQueryTime are always sent. userId
                // and apiProvider are added only when non-empty.
                map.Add("mchId", orderCountForm.mchId);
                map.Add("startTime", orderCountForm.startTime);
                map.Add("endTime", orderCountForm.endTime);
                map.Add("countMethod", orderCountForm.countMethod);
                map.Add("freeQueryTime", orderCountForm.freeQueryTime);

                if (!StringsUtil.IsNullOrEmptyStr(orderCountForm.userId))
                {
                    map.Add("userId", orderCountForm.userId);
                }
                if (!StringsUtil.IsNullOrEmptyStr(orderCountForm.apiProvider))
                {
                    map.Add("apiProvider", orderCountForm.apiProvider);
                }

                // Signed with the form's signKey like the other order queries. Unlike orderList
                // and refundList, this statistics call goes through returnReqParams.
                Dictionary<string, object> parans = returnReqParams(map, orderCountForm.signKey);
                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);


                LogHelper.WriteLog("TordariaService.orderCount request============" + requestContent);


                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/orderCount", requestContent);

                LogHelper.WriteLog("TordariaService.orderCount response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                OrderCountResult orderCountResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<OrderCountResult>(resultMsg);

                if (orderCountResult != null && Contant.RESULT_SUCCESS == orderCountResult.result)
                {

                    OrderCountClass orderCountClass = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<OrderCountClass>(orderCountResult.message);
                    orderCountResult.orderCountClass = orderCountClass;

                    // The message is parsed a second time as a JObject because the row list is
                    // read separately from the flat summary.
                    JObject jo = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<JObject>(orderCountResult.message);
                    // A successful message without a dataList array throws here, and the catch
                    // returns null even though the summary was already parsed.
                    JArray dataList = JArray.Parse(jo["dataList"].ToString());
                    if (dataList != null && dataList.Count > 0)
                    {
                        List<OrderDataClass> orderDataList = new List<OrderDataClass>();
                        for (int i = 0; i < dataList.Count; i++)
                        {
                            OrderDataClass orderData = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<OrderDataClass>(dataList[i].ToString());
                            orderDataList.Add(orderData);
                        }
                        orderCountResult.dataList = orderDataList;
                    }
                }
                return orderCountResult;


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.orderCount ============" + ex);
            }

            return null;
        }


        /// <summary>
        /// 商户退款详情页-queryRefundDetail
        /// </summary>

        public RefundDetailResult queryRefundDetail(SearchRefundOrderForm searchRefundOrderForm)
        {

            // Fetches one refund by outRefundNo for a merchant. The body is signed, and the
            // details land in messageClass only on success.
            try
            {

                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("outRefundNo", searchRefundOrderForm.outRefundNo);
                map.Add("mchId", searchRefundOrderForm.mchId);
                Dictionary<string, object> parans = returnReqParams(map, searchRefundOrderForm.signKey);

                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);


                LogHelper.WriteLog("TordariaService.queryRefundDetail request============" + requestContent);

                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/queryRefundDetail", requestContent);

                LogHelper.WriteLog("TordariaService.queryRefundDetail response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                RefundDetailResult refundDetailResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<RefundDetailResult>(resultMsg);

                // Any result other than success is returned without detail, so callers must check
                // result before reading messageClass.
                if (refundDetailResult != null && Contant.RESULT_SUCCESS == refundDetailResult.result)
                {
                    RefundDetailClass messageClass = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<RefundDetailClass>(refundDetailResult.message);
                    refundDetailResult.messageClass = messageClass;
                }


                return refundDetailResult;


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.queryRefundDetail ============" + ex);
            }

            return null;
        }


        /// <summary>
        /// 统一支付-撤销单
        /// </summary>
        public BaseResult unifiedPayReverse(ReverseForm reverseForm)
        {

            // Reverses (cancels) a payment identified by outTradeNo. userId, outTradeNo and mchId
            // are always sent and signed.
            try
            {

                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("userId", reverseForm.userId);
                map.Add("outTradeNo", reverseForm.outTradeNo);
                map.Add("mchId", reverseForm.mchId);
                Dictionary<string, object> parans = returnReqParams(map, reverseForm.signKey);

                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);


                LogHelper.WriteLog("TordariaService.unifiedPayReverse request============" + requestContent);

                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/unifiedPayReverse", requestContent);

                LogHelper.WriteLog("TordariaService.unifiedPayReverse response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                // Only the envelope comes back. Whether the reversal succeeded is read from
                // result, code and message.
                return NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<BaseResult>(resultMsg);


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.unifiedPayReverse ============" + ex);
            }

            return null;
        }

        /// <summary>
        /// 重置密码
        /// </summary>
        public BaseResult resetPwd(ResetPwdForm resetPwdForm)
        {
            // Changes a user's password given the old one and the new one entered twice. The three
            // password fields are always sent, and telephone only when it is non-empty.
            try
            {

                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("userId", resetPwdForm.userId);
                map.Add("mchId", resetPwdForm.mchId);
                if (!StringsUtil.IsNullOrEmptyStr(resetPwdForm.telephone))
                {
                    map.Add("telephone", resetPwdForm.telephone);
                }
                map.Add("oldPassword", resetPwdForm.oldPassword);
                map.Add("password", resetPwdForm.password);
                map.Add("repPassword", resetPwdForm.repPassword);
                Dictionary<string, object> parans = returnReqParams(map, resetPwdForm.signKey);

                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);


                // Unlike most calls, the request log leaves out the serialized body, which holds
                // the passwords, and records only userId and mchId.
                LogHelper.WriteLog("TordariaService.resetPwd request============" + resetPwdForm.userId + "=======" + resetPwdForm.mchId);

                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/user/resetPwd", requestContent);

                LogHelper.WriteLog("TordariaService.resetPwd response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                return NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<BaseResult>(resultMsg);


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.resetPwd ============" + ex);
            }
            return null;

        }


        /// <summary>
        /// 查找商品名称信息
        /// </summary>
        public TradeRemarkResult findTradeRemark(BaseForm baseForm)
        {

            // Fetches the merchant's saved product names. The only field sent is mchId, signed
            // with the form's signKey.
            try
            {

                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("mchId", baseForm.mchId);
                Dictionary<string, object> parans = returnReqParams(map, baseForm.signKey);

                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);


                LogHelper.WriteLog("TordariaService.findTradeRemark request============" + requestContent);
                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/findTradeRemark", requestContent);

                LogHelper.WriteLog("TordariaService.findTradeRemark response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                TradeRemarkResult tradeRemarkResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<TradeRemarkResult>(resultMsg);
                // On success the message becomes a TradeRemarkClass. Otherwise tradeRemarkClass
                // stays unset.
                if (tradeRemarkResult != null && Contant.RESULT_SUCCESS == tradeRemarkResult.result)
                {
                    TradeRemarkClass messageClass = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<TradeRemarkClass>(tradeRemarkResult.message);
                    tradeRemarkResult.tradeRemarkClass = messageClass;
                }
                return tradeRemarkResult;


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.findTradeRemark ============" + ex);
            }
            return null;

        }

        /// <summary>
        /// 搜索机器编号
        /// </summary>
        public EquipmentResult findEquipmentNumber(EquipmentNumberForm equipmentNumberForm)
        {

            // Looks up device numbers for a merchant and a cashierAddress. On success the message
            // becomes an EquipmentClass.
            try
            {

                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("mchId", equipmentNumberForm.mchId);
                map.Add("cashierAddress", equipmentNumberForm.cashierAddress);
                Dictionary<string, object> parans = returnReqParams(map, equipmentNumberForm.signKey);

                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);


                LogHelper.WriteLog("TordariaService.findEquipmentNumber request============" + requestContent);
                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/findEquipmentNumber", requestContent);

                LogHelper.WriteLog("TordariaService.findEquipmentNumber response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                EquipmentResult equipmentResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<EquipmentResult>(resultMsg);
                if (equipmentResult != null && Contant.RESULT_SUCCESS == equipmentResult.result)
                {
                    EquipmentClass messageClass = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<EquipmentClass>(equipmentResult.message);
                    equipmentResult.equipmentClass = messageClass;
                }
                return equipmentResult;


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.findEquipmentNumber ============" + ex);
            }
            return null;

        }


        /// <summary>
        /// 添加商品名称
        /// </summary>
        public BaseResult addTradeRemark(TradeRemarkForm tradeRemarkForm)
        {

            // Saves a product name for a merchant. commodityName and mchId are always sent, and
            // only the envelope comes back.
            try
            {

                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("commodityName", tradeRemarkForm.commodityName);
                map.Add("mchId", tradeRemarkForm.mchId);

                Dictionary<string, object> parans = returnReqParams(map, tradeRemarkForm.signKey);

                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);


                LogHelper.WriteLog("TordariaService.addTradeRemark request============" + requestContent);

                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/addTradeRemark", requestContent);

                LogHelper.WriteLog("TordariaService.addTradeRemark response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                return NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<BaseResult>(resultMsg);


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.addTradeRemark ============" + ex);
            }
            return null;

        }


        /// <summary>
        /// 添加和删除机器编号
        /// </summary>
        public BaseResult equipmentNumber(EquipmentNumberForm equipmentNumberForm)
        {

            // Adds or removes a device number. Both actions go to the same addEquipmentNumber
            // endpoint, and treType is the field that tells them apart.
            try
            {

                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("cashierAddress", equipmentNumberForm.cashierAddress);
                // treType, equipmentCode, cashierAddress and mchId are always sent. The same
                // EquipmentNumberForm type also feeds findEquipmentNumber, which uses only mchId
                // and cashierAddress.
                map.Add("treType", equipmentNumberForm.treType);
                map.Add("equipmentCode", equipmentNumberForm.equipmentCode);
                map.Add("mchId", equipmentNumberForm.mchId);

                Dictionary<string, object> parans = returnReqParams(map, equipmentNumberForm.signKey);

                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);


                LogHelper.WriteLog("TordariaService.equipmentNumber request============" + requestContent);

                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/addEquipmentNumber", requestContent);

                LogHelper.WriteLog("TordariaService.equipmentNumber response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                return NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<BaseResult>(resultMsg);


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.equipmentNumber ============" + ex);
            }
            return null;

        }


        /// <summary>
        /// 获取公告
        /// </summary>
        public NoticeResult getNoticeList(NoticeForm noticeForm)
        {

            // Fetches notices. The only field sent is the form's mehtod value, under the key
            // "mehtod" exactly as spelled, signed with the form's signKey.
            try
            {

                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("mehtod", noticeForm.mehtod);

                Dictionary<string, object> parans = returnReqParams(map, noticeForm.signKey);
                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);

                LogHelper.WriteLog("TordariaService.getNoticeList request============" + requestContent);

                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/notice/get", requestContent);

                LogHelper.WriteLog("TordariaService.getNoticeList response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                NoticeResult noticeResult = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<NoticeResult>(resultMsg);
                // Non-success results are returned as they stand, with list untouched.
                if (noticeResult == null || Contant.RESULT_SUCCESS != noticeResult.result)
                {
                    return noticeResult;
                }
                JObject jo = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<JObject>(noticeResult.message);
                // The success message must hold a data array. A missing key throws and the catch
                // returns null.
                JArray dataList = JArray.Parse(jo["data"].ToString());
                // list is assigned only when there is at least one notice. Each entry is
                // deserialized on its own, and a bad entry fails the whole call.
                if (dataList != null && dataList.Count > 0)
                {

                    List<NoticeClass> noticeList = new List<NoticeClass>();
                    for (int i = 0; i < dataList.Count; i++)
                    {
                        NoticeClass noticeClass = NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<NoticeClass>(dataList[i].ToString());
                        noticeList.Add(noticeClass);
                    }

                    noticeResult.list = noticeList;
                }

                return noticeResult;


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.getNoticeList ============" + ex);
            }
            return null;

        }

        /// <summary>
        /// 订单确认
        /// </summary>
        public BaseResult orderAffirm(AffirmForm affirmForm)
        {

            // Confirms a merchant order. orderNoMch, affirmUser and client are always sent.
            try
            {

                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("mchId", affirmForm.mchId);
                // Here uId and userName are checked separately, unlike the payment calls. Either
                // can be sent without the other.
                if (!StringsUtil.IsNullOrEmptyStr(affirmForm.uId))
                {
                    map.Add("uId", affirmForm.uId);
                }
                if (!StringsUtil.IsNullOrEmptyStr(affirmForm.userName))
                {
                    map.Add("userName", affirmForm.userName);
                }
                map.Add("orderNoMch", affirmForm.orderNoMch);
                map.Add("affirmUser", affirmForm.affirmUser);
                map.Add("client", affirmForm.client);
                // Signed with the form's signKey, and only the envelope is returned, so the caller
                // sees confirmation only through result and message.
                Dictionary<string, object> parans = returnReqParams(map, affirmForm.signKey);
                string requestContent = NewtonsoftJsonUtil.NewtonsoftJsonSerializer<Dictionary<string, object>>(parans);

                LogHelper.WriteLog("TordariaService.orderAffirm request============" + requestContent);

                string resultMsg = HttpsUtil.httpsPost(TORDARIA_SERVICE_URL + "tordaria/orderAffirm", requestContent);

                LogHelper.WriteLog("TordariaService.orderAffirm response============" + resultMsg);
                if (StringsUtil.IsNullOrEmptyStr(resultMsg))
                {
                    return null;
                }

                return NewtonsoftJsonUtil.NewtonsoftJsonDeserialize<BaseResult>(resultMsg);


            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("TordariaService.orderAffirm ============" + ex);
            }
            return null;

        }

    }
}
