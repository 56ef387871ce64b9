/*
 * A combo box that turns Enter into a lookup. The typed text goes to the GetResult delegate. A
 * single matching row fills the text and GetRow directly. Zero or several rows open the SelectItem
 * dialog held in form, and its OnSelect callback fills them instead. Focus then moves on through a
 * sent Tab. Wldw and Jb set the query, dialog and display column in one call; until GetResult and
 * Filed are set, Enter is swallowed without any lookup.
 */
using Look.Other;
using MyExpand;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace CRM_Winform
{
    public class AutoComboBox : ComboBox
    {
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        public GetTable GetResult;   //执行模糊查询数据返回
        /// <summary>
        /// Backing store for GetRow: the whole DataRow when AKey is "datarow", the value of the
        /// AKey column for any other non-empty AKey, and left as it was when AKey is null or empty.
        /// </summary>
        private Object dr;
        public String AKey { get; set; }    //数据对应DataRow列名
        public String Filed { get; set; }   //模糊查询数据表中对应列名
        private System.ComponentModel.IContainer components = null;

        public AutoComboBox()
        {
            InitializeComponent();
        }
        public object GetRow
        {
            get
            {
                return dr;
            }
            set
            {
                dr = value;
            }
        }
        public string other { get; set; }
        public Form form { get; set; }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter always returns true below, so the base control never receives it, even when no
            // lookup is configured.
            if (keyData == Keys.Enter)
            {
                if (this.GetResult != null && this.Filed != null)
                {
					DataTable dt = this.GetResult(this.Text);
                    // Only an exact single match is taken directly; zero or several rows fall
                    // through to the dialog.
                    if (dt.Rows.Count == 1)
                    {
                        this.Text = dt.Rows[0][this.Filed].CString();
                        if (this.AKey == "datarow") this.dr = dt.Rows[0];
                        else if (!string.IsNullOrEmpty(this.AKey) && this.AKey != "datarow") this.dr = dt.Rows[0][this.AKey];
                        SendKeys.Send("{TAB}");
                    }
                    else
                    {
                        if (form != null && form is SelectItem)
                        {
                            SelectItem si = form as SelectItem;
                            si.DM = this.Text;
                            si.LX = this.other;
                            si.OnSelect = delegate (string value, string key, DataRow odr)
                            {
                                this.Text = value;
                                if (this.AKey == "datarow") this.dr = odr;
                                else if (!string.IsNullOrEmpty(this.AKey) && this.AKey != "datarow") this.dr = odr[this.AKey];
                                SendKeys.Send("{TAB}");
                            };
                            si.ShowDialog();
                        }
                    }
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        public void Wldw(string lx = "客商")
        {
            GetResult = delegate (string str)
            {
                // The delegate captures lx, so each lookup uses the category given to the latest
                // Wldw call.
                return SQLHelp.Query(new Oper().KS(CommonPara.UserInfo.UserID, lx, str)).Tables[0];
            };
            this.form = new Common.WlDw();
            Filed = "jc";
            other = lx;
        }
        public void Jb()
        {
            GetResult = delegate (string str)
            {
                return SQLHelp.Query(new Oper().DYGR(str)).Tables[0];
            };
            form = new Common.DYGR();
            Filed = "mc";
        }
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
