/*
 * Looks up tb_info rows whose ISBN or EAN13 equals the given code and returns them through the
 * caller's list; selectBook then picks one entry by position.
 */
using Galdalia.BLL;
using Galdalia.Model;
using GALDALIA.DBUtility;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace PeldaVan.Service
{
    /// <summary>
    /// 在本地编目库中按ISBN或EAN13查找图书
    /// </summary>
    public class DBFindBook : IFindBook
    {
        private Tb_infoBLL bll = new Tb_infoBLL();

        public void findBook(string isbn, List<Tb_info> books)
        {
            // The caller's list is cleared first, so afterwards it holds only this search's
            // results, including when nothing is found.
            books.Clear();
            DataTable dt = DbHelperSQL.Query2("select * from tb_info where bk_isbn=@isbn or bk_ean13=@isbn",
                new SqlParameter("@isbn", (isbn ?? "").Trim()));
            if (dt != null)
            {
                books.AddRange(bll.DataTableToList(dt));
            }
        }

        public Tb_info selectBook(int index, string isbn, List<Tb_info> books)
        {
            // isbn plays no part here; index must be non-negative, and any index at or past the
            // end gives null.
            if (books.Count > index)
            {
                return books[index];
            }
            return null;
        }
    }
}
