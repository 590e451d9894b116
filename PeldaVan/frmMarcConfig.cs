/*
 * Shows the MARC field mappings held in the shared AppConfig instance in a grid and lets the user
 * add, edit and delete them. The constructor builds the designer layout and then wires the grid's
 * data, add, edit and delete handlers before calling init. Add and edit open a modal
 * MarcSettingEdit and reload the grid only when the editor reports a change. Delete asks for
 * confirmation and reloads only when the config reports success.
 */
using Galdalia.Marc;
using PeldaVan.Config;
using PeldaVan.MarcSettingUI;
using System;
using System.Linq;
using System.Windows.Forms;
using Elremex.UI;

namespace PeldaVan
{
    public partial class frmMarcConfig : BaseUserControl
    {
        public frmMarcConfig()
        {
            InitializeComponent();
            load_ZdataGrid();
        }
        void load_ZdataGrid()
        {
            zDataGrid1.getDataAction += ZDataGrid1_getDataAction;
            // Page size is set to 100, the same number the data handler passes to setData.
            zDataGrid1.ItemsCountPerPage = 100;
            zDataGrid1.AddCommand += () =>
                {
                    MarcSettingEdit frm = new MarcSettingEdit();
                    frm.ModalShow();

                    if (frm.changed)
                    {
                        this.zDataGrid1.loadData();
                    }
                };
            zDataGrid1.EditCommand += () =>
                {
                    // Edit and delete act only on the selected row; with no row selected, nothing
                    // happens.
                    var data = zDataGrid1.getCurrentData<MarcFieldMapping>();
                    if (data != null)
                    {
                        MarcSettingEdit frm = new MarcSettingEdit(data);
                        frm.ModalShow();
                        if (frm.changed)
                        {
                            this.zDataGrid1.loadData();
                        }
                    }
                };
            zDataGrid1.DeleteCommand += () =>
                {
                    var data = zDataGrid1.getCurrentData<MarcFieldMapping>();
                    if (data != null)
                    {
                        if (UserMessageBox.Confirm(string.Format("确定要删除{0}？", data.MappingFieldName)))
                        {
                            // The grid reloads only when delete returns true; otherwise an error
                            // is shown and the rows stay as they were.
                            if (AppConfig.Instance.marcConfig.delete(data))
                            {
                                this.zDataGrid1.loadData();
                            }
                            else
                            {
                                UserMessageBox.Error("删除失败!");
                            }
                        }
                    }
                };

            zDataGrid1.init<MarcFieldMapping>(false);
        }

        private void ZDataGrid1_getDataAction(int page, int size)
        {
            // The page and size arguments are not used: every value in marcDic is passed at once,
            // with a fixed 100 as the second argument.
            var mappings = AppConfig.Instance.marcConfig.marcDic.Values.ToList();
            zDataGrid1.setData(mappings, 100);
        }

        private void zDataGrid1_Load(object sender, EventArgs e)
        {
            // Loading the data is tied to the grid's Load event, which the designer wires up.
            this.zDataGrid1.loadData();
        }
    }
}
