/*
 * Submits customer fields to the server's customer/update.aspx as a form post on a thread-pool
 * thread and reports success through a callback.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Threading;
using Gipmis.Client.Utils;
using HouseClient;

namespace HouseClientHelper.Common
{
    public static class HouseEditHelper
    {
        /// <summary>
        /// 在后台线程把客户信息提交到公司服务器，服务器保存后回调 true，否则 false
        /// </summary>
        public static void UpdateCustomerInfo(Dictionary<string, string> fields, Action<bool> callback)
        {
            // Returns at once; the callback runs on the pool thread, so a form that uses it must
            // switch back to its UI thread before touching controls.
            ThreadPool.QueueUserWorkItem(state => {
                bool ret = false;
                try
                {
                    NameValueCollection values = new NameValueCollection();
                    foreach (KeyValuePair<string, string> item in fields)
                    {
                        values.Add(item.Key, item.Value);
                    }
                    using (WebClient client = new WebClient())
                    {
                        byte[] answer = client.UploadValues(StringResource.ServerHost + "customer/update.aspx", values);
                        // Only a reply of exactly "ok", ignoring surrounding whitespace, counts as
                        // success.
                        ret = Encoding.UTF8.GetString(answer).Trim() == "ok";
                    }
                }
                catch (Exception ex)
                {
                    LogManager.Error("UpdateCustomerInfo error", ex);
                }
                // Reached after success, after a refused reply or after a logged exception, so the
                // callback is called once in each of these cases.
                callback(ret);
            });
        }
    }
}
