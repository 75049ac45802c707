/*
 * Gives each derived type T one shared instance, created on the first read of Instance and
 * returned on all later reads; static fields are per closed generic type, so ArchiveBLL and
 * NewsBLL each hold their own instance and lock.
 */
namespace Archives.BLL
{
    /// <summary>
    /// 单例模式基类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class BizBase<T> where T : new()
    {
        /// <summary>
        /// 单例的实体静态对象
        /// </summary>
        private static T _Instance = default(T);
        /// <summary>
        /// 静态实例的引用对象
        /// </summary>
        private static object _InstanceLock = new object();

        /// <summary>
        /// 为实体所在子类提供的唯一对象
        /// </summary>
        public static T Instance
        {
            get
            {
                if (_Instance == null)
                {
                    lock (_InstanceLock)
                    {
                        // Checked again inside the lock so two threads that both saw null still
                        // create only one T.
                        if (_Instance == null)
                        {
                            _Instance = new T();
                        }
                    }
                }
                return _Instance;
            }
        }

        /// <summary>
        /// 受保护的构造函数
        /// </summary>
        protected BizBase() { }
    }
}
