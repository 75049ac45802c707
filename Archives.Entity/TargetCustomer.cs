using System;

namespace Archives.Entity
{
    /// <summary>
    /// 客户联系
    /// </summary>
    public class TargetCustomer
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }


        /// <summary>
        /// 联系地址
        /// </summary>
        public string ContactAddress { get; set; }

        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string ContactUserName { get; set; }


        /// <summary>
        /// 手机
        /// </summary>
        public string CellPhone { get; set; }


        /// <summary>
        /// 联系电话
        /// </summary>

        public string TelPhone { get; set; }


        /// <summary>
        /// QQ
        /// </summary>
        public string QQ { get; set; }

        /// <summary>
        /// email
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 域名
        /// </summary>
        public string Domain { get; set; }


        /// <summary>
        /// 省份
        /// </summary>
        public string ProvinceName { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        public string CityName { get; set; }


        /// <summary>
        /// 是否跟进过
        /// </summary>
        public int IsContact { get; set; }

        /// <summary>
        /// 联系内容
        /// </summary>
        public string ContactRemark { get; set; }


        /// <summary>
        /// 是否已经购买
        /// </summary>
        public int IsTraded { get; set; }

        /// <summary>
        /// 是否购买了SHOWROOM
        /// </summary>
        public int IsBuyShowRoom { get; set; }

        /// <summary>
        /// 购买了金睿
        /// </summary>
        public int IsBuyJindu { get; set; }

        /// <summary>
        /// 购买了进销存系统
        /// </summary>
        public int IsBuyErp { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }


        /// <summary>
        /// 创建人Id
        /// </summary>
        public int CreateUserId { get; set; }


        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }


        /// <summary>
        /// 修改人Id
        /// </summary>
        public int UpdateUserId { get; set; }


        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime UpdateTime { get; set; }
    }
}
