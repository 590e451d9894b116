/*
 * Keeps counters, each a tp_nme with an sn_max string whose trailing digits form a number, in
 * tb_tp_sn when gcd is blank and in tb_store_sn rows for that store otherwise. getListByGcd loads
 * them into a caller's list. plus1 and sub1 step every counter in such a list and then replace the
 * stored set with it, update changes one counter, and autoGenerateSn rebuilds the set from place
 * values in tb_bookstore. Each replacement puts deleteAllSql first and the inserts after it in one
 * list run by ExecuteSqlTran. plus, sub, getSn_max and compare do the arithmetic on the trailing
 * digits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galdalia.Model;
using Galdalia.BLL;
using Galdalia.DAL;
using System.Data;
using GALDALIA.DBUtility;
using System.Data.SqlClient;
using DalsaVo.Data;


namespace Galdalia.BLL
{
    public class Bll_Tb_sn
    {
        /// <summary>
        /// 将值中的单引号转义，用于拼接SQL字符串
        /// </summary>
        private static string escape(string value)
        {
            // Example: O'Neil becomes O''Neil. null passes through, and string.Format then prints
            // it as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Clears the caller's list first, so it stays empty when the query gives null. A gcd that
        /// is null, empty or whitespace reads tb_tp_sn, and any other value reads the tb_store_sn
        /// rows whose store matches it.
        /// </summary>
        public void getListByGcd(string gcd, List<Tb_sn> list)
        {
            list.Clear();
            DataTable dt = null;
            if (string.IsNullOrWhiteSpace(gcd))
            {
                dt = DbHelperSQL.Query2("select * from tb_tp_sn", new SqlParameter[0]);
            }
            else
            {
                // The escaped gcd is passed along with a query that holds a '{0}' placeholder, in
                // contrast to the parameter array used by Query2.
                dt = DbHelperSQL.Query("select * from tb_store_sn where store='{0}'", new string[] { escape(gcd) });
            }
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    list.Add(getModel(dr));
                }
            }
        }

        /// <summary>
        /// Lowers each counter by one through sub and writes the result back into the list's own
        /// objects. It then replaces every stored counter of this scope with the list, so counters
        /// absent from the list are removed. The objects keep the lowered values whatever the
        /// write's outcome.
        /// </summary>
        public void sub1(string gcd, List<Tb_sn> list)
        {
            List<string> sql = new List<string>();

           
            foreach (Tb_sn sn in list)
            {
                sn.sn_max = sub(sn.sn_max);
                if (string.IsNullOrWhiteSpace(gcd))
                {
                    // tb_tp_sn is filled by column position: tp_nme, then sn_max.
                    sql.Add(string.Format("insert into tb_tp_sn values('{0}','{1}')", escape(sn.tp_nme), escape(sn.sn_max)));
                }
                else
                {
                    // Placeholder {2} comes first, so tb_store_sn receives store, tp_nme, sn_max
                    // in that order.
                    sql.Add(string.Format("insert into tb_store_sn values('{2}','{0}','{1}')", escape(sn.tp_nme), escape(sn.sn_max), escape(gcd)));
                }
            }
            // The delete runs in the insert transaction, so if the inserts fail the old rows stay.
            sql.Insert(0, deleteAllSql(gcd));
            DbHelperSQL.ExecuteSqlTran(sql);
        }
        /// <summary>
        /// Same flow as sub1, but each counter is raised by one through plus; the delete is placed
        /// at index 0 so it runs inside the same transaction as the inserts.
        /// </summary>
        public void plus1(string gcd, List<Tb_sn> list)
        {
            List<string> sql = new List<string>();

            foreach (Tb_sn sn in list)
            {
                sn.sn_max = plus(sn.sn_max);
                if (string.IsNullOrWhiteSpace(gcd))
                {
                    sql.Add(string.Format("insert into tb_tp_sn values('{0}','{1}')", escape(sn.tp_nme), escape(sn.sn_max)));
                }
                else
                {
                    sql.Add(string.Format("insert into tb_store_sn values('{2}','{0}','{1}')", escape(sn.tp_nme), escape(sn.sn_max), escape(gcd)));
                }
            }
            sql.Insert(0, deleteAllSql(gcd));
            DbHelperSQL.ExecuteSqlTran(sql);
        }

        /// <summary>
        /// Adds one to the run of digits at the end while keeping its width and any prefix: AB009
        /// becomes AB010, and AB999 becomes AB1000, because the d3 format only sets a minimum
        /// width. A string with no trailing digits, or an empty one, is returned unchanged. null
        /// throws, and a digit run above Int64.MaxValue makes Convert.ToInt64 throw
        /// OverflowException.
        /// </summary>
        public string plus(string sn_max)
        {
            //找出最后一个非数字的位置
            int n = 0;
            // Counts the trailing digits by walking back until the first character outside
            // '0'..'9'.
            for (int i = sn_max.Length - 1; i >= 0; i--)
            {
                if (sn_max[i] > '9' || sn_max[i] < '0')
                {
                    break;
                }
                n++;
            }
            //从该位置截取数字串
            string str = sn_max.Substring(sn_max.Length - n, n);

            int len = str.Length;
            if (len > 0)
            {
                //转为整数加1
                Int64 number = Convert.ToInt64(str, 10) + 1;
                //转回原来格式的字符串
                string formatStr = "d" + len.ToString();//d6 整数格式，且长度6
                str = number.ToString(formatStr);

                //前面非数字部分
                int nLeft = sn_max.Length - len;

                if (nLeft > 0)
                {
                    //连接原来的串
                    str = sn_max.Substring(0, nLeft) + str;
                }
                return str;
            }
            return sn_max;
        }
        /// <summary>
        /// 取地方号的数字字符串并转换为整数
        /// </summary>
        /// <param name="sn_max"></param>
        /// <returns></returns>
        private Int64 getSn_max(string sn_max)
        {
            //找出最后一个非数字的位置
            int n = 0;
            // Same trailing-digit scan as plus: AB009 gives 9, and ABC or an empty string gives 0.
            for (int i = sn_max.Length - 1; i >= 0; i--)
            {
                if (sn_max[i] > '9' || sn_max[i] < '0')
                {
                    break;
                }
                n++;
            }
            //从该位置截取数字串
            string str = sn_max.Substring(sn_max.Length - n, n);

            if (str.Length > 0)
            {
                //转为整数
                return Convert.ToInt64(str, 10);
            }
            return 0;
        }
        /// <summary>
        /// Only the trailing numbers are compared and prefixes are ignored. compare("A9","B10")
        /// returns B10 because 10 &gt; 9, and on a tie place1 wins, so compare("A05","B5") returns
        /// B5.
        /// </summary>
        public string compare(string place, string place1)
        {
            Int64 placeNumber1 = getSn_max(place1);
            Int64 placeNumber = getSn_max(place);
            //找地方号数字比较大的那个，返回地方号
            if (placeNumber > placeNumber1)
            {
                return place;
            }
            return place1;
        }

        /// <summary>
        /// Mirror of plus that subtracts one and clamps at zero: AB010 becomes AB009, AB000 stays
        /// AB000, and a string without trailing digits comes back unchanged.
        /// </summary>
        public string sub(string sn_max)
        {
            //找出最后一个非数字的位置
            int n = 0;
            for (int i = sn_max.Length - 1; i >= 0; i--)
            {
                if (sn_max[i] > '9' || sn_max[i] < '0')
                {
                    break;
                }
                n++;
            }
            //从该位置截取数字串
            string str = sn_max.Substring(sn_max.Length - n, n);

            int len = str.Length;
            if (len > 0)
            {
                //转为整数减1
                Int64 number = Convert.ToInt64(str, 10) - 1;
                if (number < 0)
                {
                    number = 0;
                }
                //转回原来格式的字符串
                string formatStr = "d" + len.ToString();//d6 整数格式，且长度6
                str = number.ToString(formatStr);

                //前面非数字部分
                int nLeft = sn_max.Length - len;

                if (nLeft > 0)
                {
                    //连接原来的串
                    str = sn_max.Substring(0, nLeft) + str;
                }
                return str;
            }
            return sn_max;
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison: length first, then character by character; a null
        /// argument throws.
        /// </summary>
        private bool compareString(string str1 ,string str2)
        {
            if(str1.Length!=str2.Length)
            {
                return false;
            }
            for(int i=0;i<str1.Length;i++)
            {
                if(str1[i]!=str2[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 转半角的函数(DBC case)
        /// </summary>
        /// <param name="input">任意字符串</param>
        /// <returns>半角字符串</returns>
        ///<remarks>
        ///全角空格为12288，半角空格为32
        ///其他字符半角(33-126)与全角(65281-65374)的对应关系是：均相差65248
        ///</remarks>
        public  string ToDBC(string input)
        {

            // Example: full-width Ａ１ (65313, 65297) becomes A1 (65, 49). Other characters are left
            // as they are, and a null input throws.
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                    continue;
                }
                if (c[i] > 65280 && c[i] < 65375)
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }
        /// <summary>
        /// Rebuilds gcd's counters from tb_bookstore place values shaped like prefix/number,
        /// optionally followed by :suffix. The key is the prefix upper-cased, trimmed and made
        /// half-width, and the value is the largest number found for it plus one. For a/0012:3 and
        /// Ａ/0015, both map to key A, giving 0013 and then 0016, and compare keeps 0016. It returns
        /// true without writing when the query gives null or no place contains '/', and otherwise
        /// returns whether ExecuteSqlTran gave a nonzero result.
        /// </summary>
        public bool autoGenerateSn(string gcd)
        {
            DataTable dt =null;
            if (string.IsNullOrWhiteSpace(gcd))
            {
                dt = DbHelperSQL.Query2(" SELECT DISTINCT place from tb_bookstore", new SqlParameter[0]);
            }
            else
            {
                dt = DbHelperSQL.Query2(" SELECT DISTINCT place from tb_bookstore where store=@store", new SqlParameter[] { new SqlParameter("@store", gcd) });
            }
            Dictionary<string, string> dict = new Dictionary<string, string>();
            if (dt != null)
            {

                foreach (DataRow row in dt.Rows)
                {
                    String place = row.stringValue("place");
                    if (!string.IsNullOrWhiteSpace(place) && (place.Contains("/")))
                    {
                        // Only the text between the first and second '/' is used: A/12/3 yields
                        // 12.
                        String[] places = place.Split(new char[] { '/' });
                        if (places != null && places.Length > 1)
                        {
                            string tp = ToDBC(places[0].ToUpper().Trim());
                            if (dict.ContainsKey(tp))
                            {
                                // An equal value needs no compare. Otherwise compare keeps the
                                // larger trailing number, and on a tie it keeps the new pNum.
                                string pNum = plus(places[1].Split(new char[] { ':' })[0]);
                                if (!pNum.Equals(dict[tp]))
                                {
                                    dict[tp] = compare(dict[tp], pNum);
                                }
                            }
                            else
                            {
                                dict.Add(tp, plus(places[1].Split(new char[] { ':' })[0]));

                            }
                        }
                    }
                }
                if (dict.Count > 0)
                {
                    List<string> sql = new List<string>();
                    // The delete leads the list so that clearing the scope and inserting the new
                    // counters run as one transaction.
                    sql.Add(deleteAllSql(gcd));
                    
                    foreach (KeyValuePair<string, string> item in dict)
                    {
                        if (string.IsNullOrWhiteSpace(gcd))
                        {
                            sql.Add(string.Format("insert into tb_tp_sn values('{0}','{1}')", escape(item.Key), escape(item.Value)));
                        }
                        else
                        {
                            sql.Add(string.Format("insert into tb_store_sn values('{2}','{0}','{1}')", escape(item.Key), escape(item.Value),escape(gcd)));
                        }
                    }
                    return DbHelperSQL.ExecuteSqlTran(sql) != 0;
                }

            }
            
            return true;
           
        }
        public void deleteAll(string gcd)
        {
            // Runs the delete on its own, outside any transaction.
            DbHelperSQL.ExecuteSql(deleteAllSql(gcd));
        }

        /// <summary>
        /// The statement that deletes the counters of one store, or the all-store ones when gcd is blank.
        /// </summary>
        private static string deleteAllSql(string gcd)
        {
            if (string.IsNullOrWhiteSpace(gcd))
            {
                return "delete from  tb_tp_sn";
            }
            return string.Format("delete from  tb_store_sn where store='{0}'", escape(gcd));
        }
     

        /// <summary>
        /// Maps only tp_nme and sn_max, so any other column of the row, such as store, is ignored.
        /// </summary>
        public Tb_sn getModel(DataRow row) {
            Tb_sn sn = new Tb_sn();
            sn.tp_nme = row.stringValue("tp_nme");
            sn.sn_max = row.stringValue("sn_max");
            return sn;

        }
        /// <summary>
        /// Changes only a stored row matched by tp_nme, and also by store when gcd is set, so no
        /// row is added for an unknown tp_nme. The result is true only when ExecuteSql returns a
        /// nonzero value.
        /// </summary>
        public bool update(string gcd, Tb_sn sn) {
            if (string.IsNullOrWhiteSpace(gcd))
            {
                return DbHelperSQL.ExecuteSql(string.Format("update  tb_tp_sn set sn_max='{0}' where tp_nme='{1}'", escape(sn.sn_max), escape(sn.tp_nme))) != 0;
            }
            else
            {
                // Placeholders are numbered to match the arguments: {0} is store, {1} is sn_max
                // and {2} is tp_nme.
                return DbHelperSQL.ExecuteSql(string.Format("update    tb_store_sn set sn_max='{1}' where store='{0}' and  tp_nme='{2}'", escape(gcd), escape(sn.sn_max), escape(sn.tp_nme))) != 0;
            }
        }
    }
}
