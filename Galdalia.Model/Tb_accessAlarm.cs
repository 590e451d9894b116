/*
 * Describes one alarm record: a device id, a book_id string, a relative folder path in
 * record_location, an optional time and several display-text properties. getAlarmFilesDic joins
 * record_location onto a base folder given by the caller. It scans that folder's immediate
 * subfolders and maps each subfolder name to its .mp4 and .jpg files. The result is kept in
 * alarmFilesDic as well as returned. checkEroor returns an error text when dev_id or book_id is
 * missing, and an empty string otherwise.
 */
namespace Galdalia.Model
{
    using System;
    using System.Linq;
    
    [Serializable]
    public class Tb_accessAlarm
    {
        private int _id;
        private int _dev_id;
        private string _book_id;
        private string _record_location;
        private DateTime? _alarmtime;
        /// <summary>
        /// A public field rather than a property, starting at 0.
        /// </summary>
        public int playTimes = 0;
 
        public Tb_accessAlarm()
        {
        }

        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public int dev_id
        {
            get
            {
                return this._dev_id;
            }
            set
            {
                this._dev_id = value;
            }
        }

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName = "图书条码", index = 1)]
        public string book_id
        {
            get
            {
                return this._book_id;
            }
            set
            {
                this._book_id = value;
            }
        }

        public string record_location
        {
            get
            {
                return this._record_location;
            }
            set
            {
                this._record_location = value;
            }
        }

        public DateTime? alarmTime
        {
            get
            {
                return this._alarmtime;
            }
            set
            {
                this._alarmtime = value;
            }
        }

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName = "设备名称")]
        public string dev_name { get; set; }
        [DalsaVo.Attributes.DataSourceAttribute(disPlayName = "馆藏地")]
        public string gcd { get; set; }
        [DalsaVo.Attributes.DataSourceAttribute(disPlayName = "馆藏地ID")]
        public string gcd_id { get; set; }

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName = "图书名称")]
        public string bookName { get; set; }

       /// <summary>
       /// Null until getAlarmFilesDic runs. Each call replaces it with a fresh dictionary, so
       /// results from earlier calls are not merged in.
       /// </summary>
       public  System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<System.IO.FileInfo>> alarmFilesDic { get; set; }

       /// <summary>
       /// Returns an empty dictionary, not null, when record_location is blank or the joined folder
       /// doesn't exist. Path.Combine ignores baseFolder if record_location is an absolute path.
       /// Example: baseFolder "D:\alarms" and record_location "rec\a1" look in D:\alarms\rec\a1. A
       /// subfolder "cam1" holding x.mp4 and y.txt yields the key "cam1" mapped to [x.mp4].
       /// </summary>
       public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<System.IO.FileInfo>> getAlarmFilesDic(string baseFolder)
       {
           this.alarmFilesDic = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<System.IO.FileInfo>>();
           if (!string.IsNullOrWhiteSpace(record_location))
           {
               System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(System.IO.Path.Combine(baseFolder, record_location));
               if (dir.Exists)
               {
                   foreach (System.IO.DirectoryInfo subFolder in dir.GetDirectories())
                   {
                       // Extension includes the leading dot. EndsWith is case-sensitive here, so
                       // ".MP4" or ".JPG" files are not picked up. Only the direct children of
                       // each subfolder are listed; files lying directly in the record folder are
                       // never scanned.
                       System.Collections.Generic.IEnumerable<System.IO.FileInfo> files = subFolder.GetFiles().Where(s=>s.Extension.EndsWith(".mp4")||s.Extension.EndsWith(".jpg"));
                       // Subfolders with no matching file get no entry, so every list in the
                       // result has at least one file.
                       if (files != null && files.Count() > 0)
                       {
                           System.Collections.Generic.List<System.IO.FileInfo> filelist = new System.Collections.Generic.List<System.IO.FileInfo>();
                           filelist.AddRange(files);
                           this.alarmFilesDic.Add(subFolder.Name, filelist);
                       }
                   }
               }
           }
           return this.alarmFilesDic;
       }

        /// <summary>
        /// dev_id is checked before book_id, so when both are missing only the device message is
        /// returned. A dev_id of 0 and a whitespace-only book_id both count as missing.
        /// </summary>
        public string checkEroor()
        {
            if (dev_id == 0)
                return "设备ID不可为空!";
            if (string.IsNullOrWhiteSpace(book_id))
                return "图书ID不可为空!";
            return string.Empty;
        }

    }
}
