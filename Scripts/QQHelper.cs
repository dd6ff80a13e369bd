/*
 * Wraps QQAgent calls for joining a QQ group and sharing. After each call it records an analytics
 * event through UmengAnalyticsHelper.
 */
using UnityEngine;

public class QQHelper
{
    /// <summary>
    /// 加入QQ群
    /// url=mqqapi://card/show_pslcard?src_type=internal&version=1&card_type=group&source=external&subcard_type=group&uin=群号
    /// 将群号拼接到URL尾部
    /// code=群号
    /// </summary>
    public static void JoinQQGroup(string url,string code)
    {
        QQAgent.JoinQQGroup(url, code);
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("社交网络"), I18nMessagesManager.gettext("QQ加群"));
    }

    /// <summary>
    /// QQ分享
    /// </summary>
    /// <param name="url">URL</param>
    /// <param name="title">标题</param>
    /// <param name="summaryTemplate">描述</param>
    /// <param name="imageURL"></param>
    public static void Share(string title, string summaryTemplate,  string url, string imageURL)
    {
        QQAgent.Share(title, summaryTemplate, url, imageURL);
        // Sharing also passes the title as an extra value with the event.
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("社交网络"), I18nMessagesManager.gettext("QQ分享"), title);
    }
}
