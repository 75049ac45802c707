using System.Collections.Generic;
using Archives.Entity;
using Common.Data; 
using Archives.DAL;

namespace Archives.BLL
{
    /// <summary>
    /// ScheduleType业务类
    /// </summary>
    public class ScheduleTypeBLL : BizBase<ScheduleTypeBLL>
    {
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool Save(ScheduleType entity)
        {
            // Passes straight to the data layer; whether the save is an insert or an update is
            // decided there.
            return ScheduleTypeDAL.Instance.Save(entity);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool DeleteByID(int id)
        {
            // Returns the data layer's result unchanged, so a missing id shows up as false rather
            // than as an exception.
            return ScheduleTypeDAL.Instance.DeleteByID(id);
        }

        /// <summary>
        /// 获取ScheduleType实体对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ScheduleType GetByID(int id)
        {
            // Whatever the data layer returns for an unknown id is handed back as is.
            return ScheduleTypeDAL.Instance.GetByID(id);
        }

        /// <summary>
        /// 根据查询条件查询ScheduleType实体列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="paging"></param>
        /// <returns></returns>
        public List<ScheduleType> SearchList(ScheduleType entity, PagingParam paging)
        {
            // The entity carries the filter values; the paging object is passed on to the data
            // layer with it.
            return ScheduleTypeDAL.Instance.SearchList(entity, paging);
        }
    }
}
