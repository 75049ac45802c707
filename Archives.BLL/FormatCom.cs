/*
 * Turns stored codes into display text and rewrites editor image paths to point at an image host
 * taken from configuration; the class keeps no state.
 */
using System;
using System.Configuration;

namespace Archives.BLL
{
    public class FormatCom:BizBase<FormatCom>
    {
        /// <summary>
        /// 获取状态信息
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public string GetConstructionStatus(int status)
        {
            string statusText = string.Empty;
            // Codes 1 to 4 each get their own label, and any other value, 0 included, falls back
            // to the same text as 1.
            switch (status)
            {
                case 1: statusText = "设计阶段"; break;
                case 2: statusText = "材料选购"; break;
                case 3: statusText = "施工阶段"; break;
                case 4: statusText = "竣工验收"; break;
                default: statusText = "设计阶段"; break;
            }
            return statusText;
        }

        public string GetSoftwareVersion(string orderType)
        {
            string softwareVersion = string.Empty;
            // Matched as strings, so "2" matches but " 2" or null fall to the default, the same
            // text as "1".
            switch (orderType)
            {
                case "1": softwareVersion = "免费版"; break;
                case "2": softwareVersion = "标准版"; break;
                case "3": softwareVersion = "旗舰版"; break;
                default: softwareVersion = "免费版"; break;
            }
            return softwareVersion;
        }
        /// <summary>
        /// 格式化编辑器中的图片地址
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string FormatImageUrl(string path)
        {
            string domain = ConfigurationManager.AppSettings["ImageDomain"];
            // A missing or blank ImageDomain setting falls back to the built-in host; TrimEnd('/')
            // below keeps one slash before kindeditor whether or not the setting ends in '/'.
            domain = string.IsNullOrWhiteSpace(domain) ? "http://www.image-host.example/" : domain;
            return path.Replace("/kindeditor", domain.TrimEnd('/') + "/kindeditor");
        }
    }
}
