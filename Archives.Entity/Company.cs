using System;

namespace Archives.Entity
{
    /// <summary>
    /// 公司开卡
    /// </summary>
    public class Company
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 公司名字
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 公司地址
        /// </summary>
        public string CompanyAddress { get; set; }

        /// <summary>
        /// 公司编码
        /// </summary>
        public string CompanyCode { get; set; }


        /// <summary>
        /// 公司简介
        /// </summary>
        public string Introduction { get; set; }


        /// <summary>
        /// 联系人
        /// </summary>
        public string ContactName { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string CellPhone { get; set; }

        /// <summary>
        /// 固定电话
        /// </summary>
        public string TelPhone { get; set; }


        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }


        /// <summary>
        /// 版本号
        /// </summary>
        public int SoftwareVersion { get; set; }
        /// <summary>
        /// 总共花费
        /// </summary>
        public double TotalAmount { get; set; }
        /// <summary>
        /// 注册时间
        /// </summary>
        public DateTime RegisterTime { get; set; }

        /// <summary>
        /// 过期时间
        /// </summary>
        public DateTime ExpiredTime { get; set; }
        /// <summary>
        /// 域名
        /// </summary>
        public string Domain { get; set; }


        /// <summary>
        /// 是否开通短信
        /// </summary>
        public int IsOpenSMS { get; set; }
        /// <summary>
        /// 短信条数
        /// </summary>
        public int SMSCount { get; set; }

        /// <summary>
        /// 已使用短信条数
        /// </summary>
        public int SMSUseCount { get; set; }

        /// <summary>
        /// 允许用户开通数量
        /// </summary>
        public int AllowUserCount { get; set; }


        /// <summary>
        /// 允许客户的数量
        /// </summary>
        public int CustomerCount { get; set; }

        /// <summary>
        /// 允许案例数量
        /// </summary>
        public int ArchiveCount { get; set; }

        /// <summary>
        /// 允许网盘空间
        /// </summary>
        public int NetSpaceCount { get; set; }

        /// <summary>
        /// 允许的服务卡数量
        /// </summary>
        public int ServiceCardCount { get; set; }


        /// <summary>
        /// 创建人Id
        /// </summary>
        public int CreateUserId { get; set; }


        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
    }
}
