/*
 * Reads a key=value text file into memory and writes it back with its other lines in place.
 * loadFile puts each line either in dicConfig or in tempData. dicConfig holds the first occurrence
 * of each key. tempData holds comments, blank or malformed lines and duplicate keys, indexed by
 * line number. saveFile rebuilds the file by putting tempData lines back at their old indexes and
 * filling the other slots with dicConfig entries in dictionary enumeration order. setValue changes
 * only existing keys and saves at once. The one shared Instance holds one file at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace DalsaVo.Configuration
{
    /// <summary>
    /// 简单的键值对配置读取器
    /// </summary>
    public class PropertiesConfigUtil
    {
        /// <summary>
        /// 单例类
        /// </summary>
        public static readonly PropertiesConfigUtil Instance = new PropertiesConfigUtil();
        /// <summary>
        /// 文件路径
        /// </summary>
        string fileName = null;
        /// <summary>
        /// 目标数据
        /// </summary>
        Dictionary<string, string> dicConfig = new Dictionary<string, string>();

        /// <summary>
        /// 非目标 数据
        /// </summary>
        Dictionary<int, string> tempData = new Dictionary<int, string>();

        #region 方法

        /// <summary>
        /// Private, so all callers share Instance.
        /// </summary>
        private PropertiesConfigUtil() { }

        /// <summary>
        /// 按行解析配置KEY-VALUE
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private KeyValue getKeyValue(string text)
        {
            // Returns null for blank lines, lines starting with # after trimming, and lines whose
            // first = is at position 0. " a = b=c" gives key "a " and value " b=c"; spaces around
            // the = are kept.
            if (!string.IsNullOrWhiteSpace(text))
            {
                string line = text.Trim();
                if (!line.StartsWith("#") && line.Contains("="))
                {
                    int idx = line.IndexOf('=');
                    if (idx > 0)
                    {
                        return new KeyValue(line.Substring(0, idx), line.Substring(idx + 1));
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 读取文件
        /// </summary>
        /// <param name="fileName"></param>
        public void loadFile(string fileName)
        {
            // Both maps are cleared before the existence check. fileName changes only when the
            // file exists.
            dicConfig.Clear();
            tempData.Clear();
            if (File.Exists(fileName))
            {
                this.fileName = fileName;
                string[] lines = File.ReadAllLines(fileName);
                int i = 0;
                foreach (string item in lines)
                {
                    KeyValue kv = getKeyValue(item);
                    if (kv != null && !dicConfig.ContainsKey(kv.key))
                    {
                        dicConfig.Add(kv.key, kv.value);
                    }
                    else
                    {
                        // A repeated key lands here and is written back word for word, so the
                        // first value of a key wins.
                        tempData.Add(i, item);
                    }
                    i++;
                }
            }
        }
        /// <summary>
        /// 获取KEY值
        /// </summary>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public string getValue(string itemName)
        {
            if (dicConfig.ContainsKey(itemName))
            {
                return dicConfig[itemName];
            }
            return string.Empty;
        }

        /// <summary>
        /// 设置key值
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="value"></param>
        /// <returns>True设置成功 False 设置失败</returns>
        public bool setValue(string itemName, string value)
        {
            // An unknown key returns false without adding it or saving.
            if(dicConfig.ContainsKey(itemName))
            {
                dicConfig[itemName] = value;
                return saveFile();
            }
            return false;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        public bool saveFile()
        {
            if (!string.IsNullOrWhiteSpace(fileName))
            {
               
                Queue<KeyValue> pairs = new Queue<KeyValue>();
                foreach (KeyValuePair<string, string> kv in dicConfig)
                {
                    pairs.Enqueue(new KeyValue(kv.Key, kv.Value));
                }
                List<string> fileLines = new List<string>();
                // Every loaded line went into exactly one map, so this equals the original line
                // count. Lines [#c, a=1, b=2] give tempData {0:#c}, and pairs a and b fill slots 1
                // and 2.
                int lineCount =dicConfig.Count+tempData.Count;
                for (int i = 0; i < lineCount; i++)
                {
                    if (tempData.ContainsKey(i))
                    {
                        fileLines.Add(tempData[i]);
                    }
                    else if(pairs.Count > 0)
                    {
                        KeyValue kv = pairs.Dequeue();
                        fileLines.Add(string.Format("{0}={1}", kv.key,kv.value));
                    }
                }
                File.WriteAllLines(fileName, fileLines.ToArray());
            }
            // Also returns true when no file was loaded and nothing was written.
            return true;
        }
        #endregion
    }
}
