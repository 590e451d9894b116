/*
 * Edits one MarcFieldMapping in the shared MarcMappingConfig. The parameterless constructor fills
 * the two drop-downs and serves for a new entry. The mapping constructor chains to it first, then
 * loads an existing entry with its name locked. On save the input is checked and a new mapping is
 * built. The mapping is either added through config.add or put in place of the original entry in
 * marcDic before config.save. changed is set and the form closes only after that step succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Elremex.UI;
using Galdalia.Marc;
using Galdalia.Model;

namespace PeldaVan.MarcSettingUI
{
    /// <summary>
    /// 新增或修改一条MARC字段对应：名称、字段、子字段、数据库字段
    /// </summary>
    public partial class MarcSettingEdit : ExModalFrom
    {
        private readonly MarcMappingConfig config = MarcMappingConfig.Instance;
        /// <summary>
        /// 修改时的原记录；新增时为 null
        /// </summary>
        private readonly MarcFieldMapping source;

        public MarcSettingEdit()
        {
            InitializeComponent();
            loadLists();
            Text = "新增MARC对应";
        }

        public MarcSettingEdit(MarcFieldMapping mapping) : this()
        {
            source = mapping;
            Text = "修改MARC对应";
            // 名称是对应的标识，修改时不可改
            txtName.Text = mapping.MappingFieldName;
            txtName.ReadOnly = true;
            string label;
            // Shows "code label" as in the list when the code is known, otherwise the bare code; a
            // null FieldName is looked up as an empty key.
            cbField.Text = config.fieldNames.TryGetValue(mapping.FieldName ?? "", out label) ? mapping.FieldName + " " + label.Trim() : mapping.FieldName;
            txtSubField.Text = mapping.SubFieldName;
            string db = mapping.DBFieldName ?? "";
            // A stored column that is not among the listed properties is appended so SelectedItem
            // can point at it; a DropDownList ignores a value that is not one of its items.
            if (!cbDBField.Items.Contains(db))
            {
                cbDBField.Items.Add(db);
            }
            cbDBField.SelectedItem = db;
        }

        private void loadLists()
        {
            foreach (var item in config.fieldNames)
            {
                cbField.Items.Add(item.Key + " " + item.Value.Trim());
            }
            // 数据库字段：书目表(Tb_info)的文本列；空 = 不对应到列
            cbDBField.Items.Add("");
            // Only string properties of Tb_info are offered, with marctext left out.
            foreach (var p in typeof(Tb_info).GetProperties())
            {
                if (p.PropertyType == typeof(string) && p.Name != "marctext")
                {
                    cbDBField.Items.Add(p.Name);
                }
            }
            cbDBField.SelectedIndex = 0;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            // 字段可从列表选（“200 题名与责任者”），也可直接输入三位字段号
            string field = cbField.Text.Trim().Split(' ')[0];
            string sub = txtSubField.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                UserMessageBox.Error("名称不可为空！");
                return;
            }
            if (!Regex.IsMatch(field, "^[0-9]{3}$"))
            {
                UserMessageBox.Error("MARC字段应为三位数字！");
                return;
            }
            // Exactly one letter or digit is required, so an empty subfield is rejected too.
            if (!Regex.IsMatch(sub, "^[0-9a-zA-Z]$"))
            {
                UserMessageBox.Error("子字段应为一位字母或数字！");
                return;
            }
            // An unselected column is stored as an empty string, the same as choosing the blank
            // first item.
            var mapping = new MarcFieldMapping
            {
                MappingFieldName = name,
                FieldName = field,
                SubFieldName = sub,
                DBFieldName = (string)cbDBField.SelectedItem ?? ""
            };

            if (source == null)
            {
                // For a new entry, both the name and the MARC field are checked against the
                // existing mappings before anything is added.
                if (config.sameNewField(mapping.MappingFieldName, mapping.marcField))
                {
                    UserMessageBox.Error("名称或MARC字段已存在！");
                    return;
                }
                if (!config.add(mapping))
                {
                    UserMessageBox.Error("保存失败！");
                    return;
                }
            }
            else
            {
                // 可保留自己的字段，不可与其他对应的字段相同
                if (config.sameField(mapping.MappingFieldName, mapping.marcField))
                {
                    UserMessageBox.Error("该MARC字段已有其他对应！");
                    return;
                }
                // 按原顺序替换原记录
                List<MarcFieldMapping> list = config.marcDic.Values.ToList();
                config.marcDic.Clear();
                foreach (var item in list)
                {
                    var m = item.marcField == source.marcField ? mapping : item;
                    if (!config.marcDic.ContainsKey(m.marcField))
                    {
                        config.marcDic.Add(m.marcField, m);
                    }
                }
                if (!config.save())
                {
                    UserMessageBox.Error("保存失败！");
                    return;
                }
            }
            changed = true;
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
