namespace Archives.Entity
{
    /// <summary>
    /// 档案删除标志（Archive.IsDelete）
    /// </summary>
    public enum ArchiveStatus
    {
        No = 0,
        Yes = 1
    }

    /// <summary>
    /// 删除标志
    /// </summary>
    public enum IsDelete
    {
        NotDelete = 0
    }

    /// <summary>
    /// 是否
    /// </summary>
    public enum YesOrNO
    {
        NO = 0
    }

    /// <summary>
    /// 业主状态
    /// </summary>
    public enum CustomerStatus
    {
        Normal = 1
    }

    /// <summary>
    /// 操作员状态
    /// </summary>
    public enum OperatorStatus
    {
        Normal = 1
    }

    /// <summary>
    /// 公司状态
    /// </summary>
    public enum CompanyStatus
    {
        Open = 1
    }

    /// <summary>
    /// 新闻状态
    /// </summary>
    public enum NewsStatus
    {
        Delete = 0,
        Normal = 1
    }

    /// <summary>
    /// 公告状态
    /// </summary>
    public enum NoticeStatus
    {
        Delete = 0,
        Normal = 1
    }

    /// <summary>
    /// 知识库状态
    /// </summary>
    public enum KnoeledgeStatus
    {
        Delete = 0,
        Normal = 1
    }

    /// <summary>
    /// 日志类型
    /// </summary>
    public enum UserLogType
    {
        Login = 1,
        Command = 3
    }

    /// <summary>
    /// 登录平台：1 网站管理后台，2 网站前台
    /// </summary>
    public enum UserLogPlatformId
    {
        WebSearch = 2
    }
}
