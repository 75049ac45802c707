/*
 * Gives each derived DAL class one shared instance, created on the first read of Instance. The
 * outer null test skips the lock once the instance exists, and the inner test stops a thread that
 * waited on the lock from creating a second one.
 */
namespace Archives.DAL
{
    /// <summary>
    /// 泛型的单例基类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class BizBase<T> where T : new()
    {
        private static T _Instance = default(T);
        private static object _InstanceLock = new object();

        public static T Instance
        {
            get
            {
                if (_Instance == null)
                {
                    lock (_InstanceLock)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new T();
                        }
                    }
                }
                return _Instance;
            }
        }
    }
}
