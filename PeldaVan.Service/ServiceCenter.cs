/*
 * Holds one shared instance of each service, all created along with the singleton; the cache
 * service stays empty until its refresh is called.
 */
namespace PeldaVan.Service
{
    /// <summary>
    /// 服务中心
    /// </summary>
    public class ServiceCenter
    {
        public static readonly ServiceCenter Instance = new ServiceCenter();

        public CacheService cacheService { get; private set; } = new CacheService();

        public BookFindManagement findBookService { get; private set; } = new BookFindManagement();

        public AddBookService addBookService { get; private set; } = new AddBookService();
    }
}
