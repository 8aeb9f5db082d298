/*
 * Reply listing notices, each with an id, title, channel, start and end times kept as strings, and
 * a URL for its content.
 */
using System.Collections.Generic;
using DalneVia.tools;

namespace DalneVia.result
{
    public class NoticeResult : BaseResult
    {
        public List<NoticeClass> list { get; set; }
    }

    public class NoticeClass
    {
        public int id { get; set; }
        public string title { get; set; }
        public string channel { get; set; }
        public string startTime { get; set; }
        public string endTime { get; set; }
        public string noticeContentUrl { get; set; }
    }
}
