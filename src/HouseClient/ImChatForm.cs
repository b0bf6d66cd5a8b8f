/*
 * Declares callback types for sending a chat message, reporting a send result with its time and
 * success flag, and appending a batch of messages. It also declares the empty chat form class they
 * refer to.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gipmis.Client.Utils;
using HouseCommon;
using HouseCommon.DataBean;

namespace HouseClient
{
    /// <summary>
    /// 发送消息具体工作
    /// </summary>
    /// <param name="form">发送消息窗口</param>
    /// <param name="user">发送消息用户</param>
    /// <param name="msg">消息内容</param>
    public delegate void SendImMessage(ImChatForm form,string user,string msg);

    internal delegate void SendMessageResult(ImChatForm form, string to, string msg, DateTime sendTime, bool isSend);
    internal delegate void AppendMessage(ImChatForm form, List<ImMessageItem> msgs);

    public class ImChatForm : Form
    {
    }
}
