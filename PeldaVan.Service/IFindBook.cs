/*
 * Lets callers search for books by code into a list they own, then pick one entry.
 */
using Galdalia.Model;
using System.Collections.Generic;

namespace PeldaVan.Service
{
    /// <summary>
    /// 按ISBN查找图书
    /// </summary>
    public interface IFindBook
    {
        void findBook(string isbn, List<Tb_info> books);

        Tb_info selectBook(int index, string isbn, List<Tb_info> books);
    }
}
