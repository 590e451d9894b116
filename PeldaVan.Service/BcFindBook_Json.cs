/*
 * Looks up, saves and tests book records over HTTP against the catalog server set in the current
 * Z39.50 config, sending and receiving Tb_info data as JSON.
 */
using DalsaVo.Network;
using Galdalia.Model;
using Galdalia.Z3950;
using PeldaVan.Config;
using Newtonsoft.Json;
using System.Collections.Generic;
namespace PeldaVan.Service
{
    public class BcFindBook_Json: IFindBook
    {
  
        public void findBook(string isbn,List<Tb_info> books)
        {
           // The title flag is 1 or 0 from AppConfig's searchBytitle setting; a blank reply adds
           // nothing, so books keeps only what it already held.
           var  reStr=HttpService.Get(server+"/getBook.ashx?&isbn=" + isbn+(AppConfig.Instance.searchBytitle?"&title=1":"&title=0"),timeout:5);
                  if (!string.IsNullOrWhiteSpace(reStr)) {
                   
                      books.AddRange( JsonConvert.DeserializeObject<List<Tb_info>>(reStr));
                      
                  }
                
        }

        public Tb_info selectBook(int index,string isbn, List<Tb_info> books)
        {
            // Index 2 needs at least three books to return the third; otherwise null comes back.
            if(books.Count>index){
                return books[index];
            }
            return null;
        }
          /// <summary>
          /// A null, empty or whitespace server falls back to the built-in catalog address.
          /// </summary>
          private string getServer(string  server) {
            if (string.IsNullOrWhiteSpace(server)) {
                return "http://catalog.example/";
            }
            return server;
        }
        private string server
        {
            get {
                return getServer( AppConfig.Instance.z3950Config.currentServer.ServerIp);
            }
        }
        public bool testing(Z3950ServerModel mode) {
            var _server = getServer(mode.ServerIp);
            // A fixed ISBN query is sent, and any non-blank reply within the timeout counts as
            // reachable.
            var reStr = HttpService.Get(_server + "/getBook.ashx?&isbn=3423", timeout: 5);
            return !string.IsNullOrWhiteSpace(reStr);
        }


        public void updateBook(Tb_info book) {
            // The post's result is not read, so a failed insert goes unseen here.
            HttpService.PostJson(JsonConvert.SerializeObject(book), server + "/insertBook.ashx",false, 3);
        }
    }
}
