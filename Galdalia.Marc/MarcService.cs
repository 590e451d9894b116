/*
 * Parses a batch of record strings into CnMarc objects and keeps only those that parsed without an
 * error.
 */
using Galdalia.Marc.Model;
using System.Collections.Generic;

namespace Galdalia.Marc
{
    public class MarcService
    {
        public static bool getCnMarc(List<string> marcStrings, IList<CnMarc> marcList)
        {
            // Null arguments return false without clearing marcList. Otherwise marcList is
            // cleared, every record that parsed is added, and the result is false if any string
            // failed.
            if( marcList == null || marcStrings == null)
                return false;
            bool result = true;
            marcList.Clear();
            foreach (string marcString in marcStrings)
            {
                DalsaVo.Logger.Debug( marcString );
                CnMarc marc = new CnMarc( marcString );
                if (!marc.Erorr)
                {
                    marcList.Add( marc );
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }
    }
}
