/*
 * Edits a work unit's frame parameters: the combo boxes hold its values, and Field_jjcs switches
 * between two stabilising modes (id 0 and id 1). Each mode enables its own set of controls and
 * owns a list of attachment rows. The grid shows the active mode's list, and it is stored in
 * "Field_Floors" as "name,height;name,height". SetData sets up data sources and default lists,
 * lets the base class load the object, restores the stored list, and then applies the mode.
 * Handlers keep value pairs consistent (x1 ≤ x2, outer diameter ≥ 2 × wall thickness), and helper
 * dialogs write their results into fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UIBase;
using ProjectSetting;
using JSJWork_LDJUI;

namespace Other_WorkUnitUI.JGDZ_WorkUnitUI
{
    public partial class JGDZ_GGSJJEditor : WorkUnitEditor
    {
        /// <summary>
        /// Holds the tables "OtherSteelParaOfHoriGirder" and "SlotSteelParaOfHoriGirder" that feed
        /// Field_xgxh. It is filled in InitData and read in selectChange, so selectChange needs
        /// InitData to have run first.
        /// </summary>
        private System.Data.DataSet _ds = null;
        /// <summary>
        /// Rows for mode 0; their count follows Field_lfsds.
        /// </summary>
        private List<Floors> _lfsFloors = new List<Floors>();
        /// <summary>
        /// Rows for mode 1; their count follows Field_fqjds. Both lists start with InitData's
        /// defaults, and SetFloors replaces only the one for the stored mode.
        /// </summary>
        private List<Floors> _fqjFloors = new List<Floors>();

        public JGDZ_GGSJJEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitData must run before AQSelectChange, because AQSelectChange reads
        /// Field_jjcs.SelectedValue, which exists only once the id/name table is bound.
        /// </summary>
        public override void SetData(MyObject obj)
        {
            InitData();
            base.SetData(obj);
            // Replaces the default list of the stored mode with the rows saved in Field_Floors.
            SetFloors();
            // Besides enabling controls, this calls SaveFloors, so opening the editor already
            // writes Field_Floors and clears Project.IsSaved.
            AQSelectChange();

            // These handlers are attached only after loading, so the values loaded by base.SetData
            // do not trigger validation or list resizing.
            this.Field_ggwj.TextChanged += new EventHandler(this.Field_ggwj_TextChanged);
            this.Field_ggbh.TextChanged += new EventHandler(this.Field_ggbh_TextChanged);
            this.Field_fqjds.TextChanged += new EventHandler(this.Field_fqjds_TextChanged);
            this.Field_fqjds.KeyPress += new KeyPressEventHandler(Field_fqjds_KeyPress);
            this.Field_lfsds.TextChanged += new EventHandler(this.Field_lfsds_TextChanged);
            this.Field_lfsds.KeyPress += new KeyPressEventHandler(Field_lfsds_KeyPress);
            this.Field_x1.Click += new EventHandler(this.Field_x1_Click);
            this.Field_x2.Click += new EventHandler(this.Field_x2_Click);
            // Sets the enabled state straight from the loaded checkbox value instead of waiting
            // for a CheckedChanged event.
            btnybgsc.Enabled = Field_sjybg.Checked;
            Field_qdwz.Enabled = Field_sjybg.Checked;
            Field_jjcs.SelectedIndexChanged += new EventHandler(Field_jjcs_SelectedIndexChanged);
        }

        /// <summary>
        /// Keeps x1 ≤ x2 by lowering x1. For example, x1 = 5 and x2 = 3 shows the message and sets
        /// x1 to 2. Nothing happens when x1 is empty, when x1 ends in "." (a decimal still being
        /// typed), or when either text is not a number.
        /// </summary>
        void Field_x2_Click(object sender, EventArgs e)
        {
            if (Field_x1.Text != "")
            {
                if (Field_x1.Text.Trim().EndsWith(".")) return;
                double x2;
                if (!double.TryParse(Field_x2.Text, out x2)) return;
                double x1;
                if (!double.TryParse(Field_x1.Text, out x1)) return;
                if (x1 > x2)
                {
                    MessageBox.Show("x1 不能大于 x2!");
                    Field_x1.CurrentValue = x2 - 1;
                }
            }
        }
        /// <summary>
        /// Mirror of the x2 check, but raises x2 instead. For example, x1 = 5 and x2 = 3 sets x2 to
        /// 6.
        /// </summary>
        void Field_x1_Click(object sender, EventArgs e)
        {
            if (Field_x2.Text != "")
            {
                if (Field_x2.Text.Trim().EndsWith(".")) return;
                double x2;
                if (!double.TryParse(Field_x2.Text, out x2)) return;
                double x1;
                if (!double.TryParse(Field_x1.Text, out x1)) return;
                if (x1 > x2)
                {
                    MessageBox.Show("x1 不能大于 x2!");
                    Field_x2.CurrentValue = x1 + 1;
                }
            }
        }
        /// <summary>
        /// Replaces '.' and '-' with the null character so the typed count stays a non-negative
        /// whole number.
        /// </summary>
        void Field_lfsds_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == '.' || e.KeyChar == '-') 
            {
                e.KeyChar = (char)0;
            }
        }
        /// <summary>
        /// Same key filter for the brace count.
        /// </summary>
        void Field_fqjds_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' || e.KeyChar == '-')
            {
                e.KeyChar = (char)0;
            }
        }


        /// <summary>
        /// Parses Field_Floors into the list picked by Field_jjcs_id: 0 selects _lfsFloors and any
        /// other value selects _fqjFloors. The list is cleared first so the defaults are replaced,
        /// not extended. For example, "第1层,15;第2层,30" gives two rows. An empty string leaves both
        /// default lists in place. Each entry needs a second comma part that double.Parse accepts,
        /// or parsing throws.
        /// </summary>
        private void SetFloors()
        {
            string floors = _workUnit.GetByField("Field_Floors");
            if (floors != string.Empty)
            {
                string[] lines = floors.Split(';');
                int jjcs_id = _workUnit.GetByFieldInt("Field_jjcs_id");
                if (jjcs_id == 0)
                {
                    _lfsFloors.Clear();
                }
                else
                {
                    _fqjFloors.Clear();
                }

                foreach (string per in lines)
                {
                    string[] seg = per.Split(',');
                    if (jjcs_id == 0)
                    {
                        _lfsFloors.Add(new Floors(seg[0], double.Parse(seg[1])));
                    }
                    else
                    {
                        _fqjFloors.Add(new Floors(seg[0], double.Parse(seg[1])));
                    }
                }

                if (jjcs_id == 0)
                {
                    // List<T> raises no change notifications, so the grid only re-reads the rows
                    // when DataSource really changes. Setting it to null first forces a rebind to
                    // the same list.
                    this.dataGridView1.DataSource = null;

                    this.dataGridView1.DataSource = _lfsFloors;
                    this.dataGridView1.Update();

                }
                else
                {
                    this.dataGridView1.DataSource = null;

                    this.dataGridView1.DataSource = _fqjFloors;
                    this.dataGridView1.Update();
                }
            }
        }
        /// <summary>
        /// Keeps outer diameter ≥ 2 × wall thickness by lowering the thickness. For example, wj =
        /// 10 and bh = 6 gives 10 &lt; 12, so bh becomes 4. If either text is not a number, nothing
        /// happens.
        /// </summary>
        private void Field_ggbh_TextChanged(object sender, EventArgs e)
        {
            if (Field_ggbh.Text != "")
            {
                double bh, wj;
                if (!double.TryParse(Field_ggbh.Text, out bh) || !double.TryParse(Field_ggwj.Text, out wj)) return;
                if (wj < 2 * bh)
                {
                    MessageBox.Show("钢管外径必须大于两倍的壁厚!", "提示信息");
                    Field_ggbh.CurrentValue = wj / 2 - 1;
                }
            }
        }

        /// <summary>
        /// Grows or shrinks the brace attachment list so its length equals the entered count, and
        /// stores it while the count is in use (a reload in SetData sets the disabled count too).
        /// Text that is no number, and counts above 10, are ignored and the list is left unchanged.
        /// Example: 3 rows and a count of 5 gives change = -2, which appends "第4层" and "第5层"
        /// with height 0.
        /// </summary>
        private void Field_fqjds_TextChanged(object sender, EventArgs e)
        {
            if (Field_fqjds.Text != "")
            {
                double count;
                if (!double.TryParse(Field_fqjds.Text, out count)) return;
                // Floor drops any fraction, so a count of 3.7 gives 3 rows.
                int dst = (int)Math.Floor(count);
                if (dst > 10) return;
                int fCount = _fqjFloors.Count;
                int change = fCount - dst;
                if (change < 0)
                {
                    for (int i = change; i < 0; i++)
                    {
                        string fname = "第" + (++fCount) + "层";
                        double height = 0;
                        _fqjFloors.Add(new Floors(fname, height));
                    }
                }
                else
                {
                    // Removes rows from the end, so the first rows keep their heights. For
                    // example, 5 rows and a count of 3 give change = 2, which removes index 4 and
                    // then index 3.
                    for (int i = 1; i <= change; i++)
                    {
                        int delIndex = fCount - i;
                        _fqjFloors.RemoveAt(delIndex);
                    }
                }
                // Rebinds through null for the same reason as in SetFloors: the list object itself
                // has not changed.
                dataGridView1.DataSource = null;
                dataGridView1.DataSource = _fqjFloors;
                if (Field_fqjds.Enabled) SaveFloors();
            }
        }

        /// <summary>
        /// Same resize logic as the brace count, applied to _lfsFloors and saved only while
        /// Field_lfsds is enabled. For example, 2 rows and a count of 1 remove "第2层".
        /// </summary>
        private void Field_lfsds_TextChanged(object sender, EventArgs e)
        {
            if (Field_lfsds.Text != "")
            {
                double count;
                if (!double.TryParse(Field_lfsds.Text, out count)) return;
                int dst = (int)Math.Floor(count);
                if (dst > 10) return;
                int fCount = _lfsFloors.Count;
                int change = fCount - dst;
                if (change < 0)
                {
                    for (int i = change; i < 0; i++)
                    {
                        string fname = "第" + (++fCount) + "层";
                        double height = 0;
                        _lfsFloors.Add(new Floors(fname, height));
                    }
                }
                else
                {
                    for (int i = 1; i <= change; i++)
                    {
                        int delIndex = fCount - i;
                        _lfsFloors.RemoveAt(delIndex);
                    }
                }
                dataGridView1.DataSource = null;
                dataGridView1.DataSource = _lfsFloors;
                dataGridView1.Update();
                if (Field_lfsds.Enabled) SaveFloors();
            }
        }


        /// <summary>
        /// The id columns are created without a type, so they hold strings. That is why
        /// AQSelectChange and selectChange read SelectedValue through ToString and int.Parse.
        /// </summary>
        private void InitData()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add(new System.Data.DataColumn("id"));
            dt.Columns.Add(new System.Data.DataColumn("name"));
            System.Data.DataRow row = dt.NewRow();
            row["id"] = 0;
            row["name"] = "缆风绳";
            dt.Rows.Add(row);

            row = dt.NewRow();
            row["id"] = 1;
            row["name"] = "附墙架";
            dt.Rows.Add(row);

            this.Field_jjcs.DataSource = dt;
            this.Field_jjcs.DisplayMember = "name";
            this.Field_jjcs.ValueMember = "id";

            System.Data.DataTable dt2 = new System.Data.DataTable();
            dt2.Columns.Add(new System.Data.DataColumn("id"));
            dt2.Columns.Add(new System.Data.DataColumn("name"));
            System.Data.DataRow rr = dt2.NewRow();
			rr["id"] = 0;
			rr["name"] = "工字钢";
			dt2.Rows.Add(rr);

			rr = dt2.NewRow();
			rr["id"] = 1;
			rr["name"] = "槽钢";
			dt2.Rows.Add(rr);

            rr = dt2.NewRow();
			rr["id"] = 2;
			rr["name"] = "钢管";
			dt2.Rows.Add(rr);

			this.Field_jmlx.DataSource = dt2;
			this.Field_jmlx.DisplayMember = "name";
            this.Field_jmlx.ValueMember = "id";
            // These two handlers are attached here, before base.SetData runs, so they are already
            // active while the object is loaded.
            Field_jmlx.SelectedIndexChanged += new EventHandler(Field_jmlx_SelectedIndexChanged);
            Field_sjybg.CheckedChanged += new EventHandler(Field_sjybg_CheckedChanged);

            // Field_xgxh starts on the table that selectChange uses for section id 0, which
            // matches the first row of Field_jmlx.
            _ds = OtherDataAccess.结构吊装.DataAccessJGDZ.GetDataSet();
            this.Field_xgxh.DataSource = _ds.Tables["OtherSteelParaOfHoriGirder"].DefaultView;
            this.Field_xgxh.DisplayMember = "typecaption"; this.Field_xgxh.ValueMember = "typeid";

            //设置初始值
            this._lfsFloors.Add(new Floors("第1层",15));
			this._lfsFloors.Add(new Floors("第2层",30));
			
			// Mode 1 defaults to three rows and mode 0 to two. These defaults remain whenever
			// Field_Floors is empty or was stored for the other mode.
			this._fqjFloors.Add(new Floors("第1层",15));
			this._fqjFloors.Add(new Floors("第2层",20));
			this._fqjFloors.Add(new Floors("第3层",25));
        }

        /// <summary>
        /// Fixes a violation by raising the diameter instead. For example, bh = 6 and wj = 10 sets
        /// wj to 13.
        /// </summary>
        private void Field_ggwj_TextChanged(object sender, EventArgs e)
        {
            if (Field_ggwj.Text != "")
            {
                double bh, wj;
                if (!double.TryParse(Field_ggbh.Text, out bh) || !double.TryParse(Field_ggwj.Text, out wj)) return;
                if (wj < 2 * bh)
                {
                    MessageBox.Show("钢管外径必须大于两倍的壁厚!", "提示信息");
                    Field_ggwj.CurrentValue = 2 * bh + 1;
                }
            }
        }

        void Field_jjcs_SelectedIndexChanged(object sender, EventArgs e)
        {
            AQSelectChange();
        }

        /// <summary>
        /// Id 0 enables the cable fields and disables the brace fields; id 1 does the reverse. Any
        /// other id changes nothing. Each branch ends with SaveFloors, so Field_Floors always holds
        /// the list of the mode now shown, which SetFloors later reads back according to
        /// Field_jjcs_id.
        /// </summary>
        private void AQSelectChange()
        {
            switch (int.Parse(Field_jjcs.SelectedValue.ToString()))
            {
                case 0:
                    Field_jj.Enabled = true;
                    Field_bjyxs.Enabled = true;
                    Field_lfsds.Enabled = true;
                    Field_aqxs.Enabled = true;
                    btnaqxs.Enabled = true;

                    Field_jmlx.Enabled = false;
                    Field_xgxh.Enabled = false;
                    Field_ggwj.Enabled = false;
                    Field_ggbh.Enabled = false;
                    Field_fqjds.Enabled = false;
                    Field_y.Enabled = false;
                    Field_x1.Enabled = false;
                    Field_x2.Enabled = false;
                    btnfqj.Enabled = false;
                    // Switching to the other list is a real change of DataSource, so no null step
                    // is needed here.
                    dataGridView1.DataSource = _lfsFloors;
                    dataGridView1.Update();
                    SaveFloors();
                    break;
                case 1:
                    Field_jj.Enabled = false;
                    Field_bjyxs.Enabled = false;
                    Field_lfsds.Enabled = false;
                    Field_aqxs.Enabled = false;
                    btnaqxs.Enabled = false;

                    Field_jmlx.Enabled = true;
                    Field_xgxh.Enabled = true;
                    Field_ggwj.Enabled = true;
                    Field_ggbh.Enabled = true;
                    Field_fqjds.Enabled = true;
                    Field_y.Enabled = true;
                    Field_x1.Enabled = true;
                    Field_x2.Enabled = true;
                    btnfqj.Enabled = true;
                    dataGridView1.DataSource = _fqjFloors;
                    SaveFloors();
                    break;
            }
        }

        /// <summary>
        /// Builds the string from the grid rows in display order, not from the list. For example,
        /// rows 第1层/15 and 第2层/30 give "第1层,15;第2层,30". An empty grid stores an empty string, which
        /// SetFloors skips on reload. Every save also clears Project.IsSaved.
        /// </summary>
        private void SaveFloors()
        {
            string floors = string.Empty;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (floors != string.Empty) floors += ";";
                floors += (row.Cells["FloorID"].Value.ToString() + "," + row.Cells["FloorHeight"].Value.ToString());
            }
            _workUnit.SetField("Field_Floors", floors);
            _workUnit.Project.IsSaved = false;
        }

        void Field_jmlx_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectChange();
        }

        /// <summary>
        /// Ids 0 and 1 load the matching steel table into Field_xgxh and disable the pipe size
        /// fields. Id 2 clears Field_xgxh and enables diameter and wall thickness, which the
        /// TextChanged handlers then keep consistent.
        /// </summary>
        private void selectChange()
        {
            switch (int.Parse(Field_jmlx.SelectedValue.ToString()))
            {
                case 0:
                    Field_xgxh.Enabled = true;
                    Field_ggwj.Enabled = false;
                    Field_ggbh.Enabled = false;
                    this.Field_xgxh.DataSource = _ds.Tables["OtherSteelParaOfHoriGirder"].DefaultView;
                    this.Field_xgxh.DisplayMember = "typecaption"; this.Field_xgxh.ValueMember = "typeid";
                    break;
                case 1:
                    Field_xgxh.Enabled = true;
                    Field_ggwj.Enabled = false;
                    Field_ggbh.Enabled = false;
                    this.Field_xgxh.DataSource = _ds.Tables["SlotSteelParaOfHoriGirder"].DefaultView;
                    this.Field_xgxh.DisplayMember = "typecaption"; this.Field_xgxh.ValueMember = "typeid";
                    break;
                case 2:
                    Field_xgxh.Enabled = false;
                    Field_ggwj.Enabled = true;
                    Field_ggbh.Enabled = true;
                    this.Field_xgxh.DataSource = null;
                    break;
            }
        }

        void Field_sjybg_CheckedChanged(object sender, EventArgs e)
        {
            Field_qdwz.Enabled = Field_sjybg.Checked;
            btnybgsc.Enabled = Field_sjybg.Checked;
        }

        /// <summary>
        /// Only shows guidance text; no field is set.
        /// </summary>
        private void btnK_Click(object sender, EventArgs e)
        {
            MessageBox.Show("对起重5t以下的手动卷扬机可取k=1;30t以下的机动卷扬机可取k=1.2。", "提示信息", MessageBoxButtons.OK);
        }

        /// <summary>
        /// The dialog's value is copied only on OK. Field_xsf0 is disabled in the designer and
        /// nothing in this editor enables it, so this dialog is its only input path here.
        /// </summary>
        private void btnf0_Click(object sender, EventArgs e)
        {
            FormF0 fForm = new FormF0();
            if (fForm.ShowDialog() == DialogResult.OK)
            {
                this.Field_xsf0.CurrentValue = fForm.SelectValue.ToString();
            }
        }

        /// <summary>
        /// Same pattern for the cable safety factor, copied only on OK.
        /// </summary>
        private void btnaqxs_Click(object sender, EventArgs e)
        {
            FormLFSAQXS aqForm = new FormLFSAQXS();
            if (aqForm.ShowDialog() == DialogResult.OK)
            {
                this.Field_aqxs.CurrentValue = aqForm.SelectValue.ToString();
            }
        }

        /// <summary>
        /// Every committed cell edit rewrites the whole Field_Floors string from the grid.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            SaveFloors();
        }

        private void btnjj_Click(object sender, EventArgs e)
        {
            FormJJSYT form = new FormJJSYT();
            form.ShowDialog();
        }

        private void btnfqj_Click(object sender, EventArgs e)
        {
            FormFQJSYT form = new FormFQJSYT();
            form.ShowDialog();
        }

        /// <summary>
        /// This dialog and the next two receive _workUnit itself and edit it there; nothing is
        /// copied back into this editor's controls.
        /// </summary>
        private void btnybgsc_Click(object sender, EventArgs e)
        {
            FormYBBCS form = new FormYBBCS();
            form.SetData(_workUnit);
            form.ShowDialog();
        }

        private void btnjtcs_Click(object sender, EventArgs e)
        {
            FormJTCS fjctCs = new FormJTCS();
            fjctCs.SetData(_workUnit);
            fjctCs.ShowDialog();
        }

        private void btnjccs_Click(object sender, EventArgs e)
        {
            FormJCCS fjcCs = new FormJCCS();
            fjcCs.SetData(_workUnit);
            fjcCs.ShowDialog();
        }

        /// <summary>
        /// Passes the current height text and the work unit to the dialog. On OK, CalValue is
        /// written with two decimals, so 3.456 becomes "3.46".
        /// </summary>
        private void btnQ_Click(object sender, EventArgs e)
        {
            FormFHZSJZ form = new FormFHZSJZ();
            form.Hstr = this.Field_jjgd.Text;
            form.SetData(_workUnit);
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.Field_fhzsjz.CurrentValue = form.CalValue.ToString("f2");
            }
        }
    }
}
