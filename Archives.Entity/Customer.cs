using System;

namespace Archives.Entity
{
    /// <summary>
    /// 客户
    /// </summary>
    public class Customer
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        public int CompanyId { get; set; }


        /// <summary>
        /// 姓名
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// 客户号
        /// </summary>
        public string CustomerCode { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string CellPhone { get; set; }

        /// <summary>
        /// 固定电话
        /// </summary>
        public string TelPhone { get; set; }

        /// <summary>
        /// 身份证
        /// </summary>
        public string IDNumber { get; set; }

        /// <summary>
        /// 是否发送短信
        /// </summary>
        public int IsReceiveSMS { get; set; }

        /// <summary>
        /// 楼盘名
        /// </summary>
        public string BuildingName { get; set; }

        /// <summary>
        /// 户型
        /// </summary>
        public string HouseType { get; set; }

        /// <summary>
        /// 面积
        /// </summary>
        public double HouseArea { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string HouseAddress { get; set; }

        /// <summary>
        /// 装修类型
        /// </summary>
        public string DecorationStyle { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public Nullable<System.DateTime> StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public Nullable<System.DateTime> EndTime { get; set; }

        /// <summary>
        /// 装修进度
        /// </summary>
        public int ConstructionStatus { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }


        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 查询时间
        /// </summary>
        public DateTime LastSearchTime { get; set; }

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
