/*
 * A borderless, fixed-size dialog that shows the Msg text and closes with DialogResult OK or
 * Cancel. Callers set Msg and Button before showing it, and the Load handler turns them into the
 * label text and the visible buttons. Hover handlers swap each button's background image and the
 * cursor. Mouse-down and mouse-move on the form or label drag the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public class MyMessage : Form
    {
        public MyMessage()
        {
            InitializeComponent();
        }

        public string Msg;
        public MessageBoxButtons Button;
        /// <summary>
        /// Pointer position from the last left-button press, in the coordinates of the control that
        /// raised it. The move handler offsets the form from this point.
        /// </summary>
        int oldX = 0; int oldY = 0;

        private IContainer components;
        private Label labMsg;
        private Button btnok;
        private Button btnclean;
        private Button btnok2;

        /// <summary>
        /// Also wired to btnok2's Click, so both OK buttons close with OK.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnclean_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void MyMessage_Load(object sender, EventArgs e)
        {
            this.labMsg.Text = Msg;
            
            // Both setters first hide all three buttons. Each setter also assigns AcceptButton, so
            // the setter run last in the switch decides it. OKCancel ends with btnok; any other
            // value ends with btnok2.
            Group1 =false ;
            Group2 = false;
            switch (Button)
            {
                case MessageBoxButtons.OKCancel:
                    Group1 = true;
                    break;
                default:
                    Group2 = true ;
                    break;
            }
           
        }

        /// <summary>
        /// Only the visibility depends on value. The Accept and Cancel buttons are assigned even
        /// when hiding.
        /// </summary>
        bool Group1
        {
            set
            {
                this.btnok.Visible = value ;
                this.btnclean.Visible =value;
                this.AcceptButton = this.btnok;
                this.CancelButton = this.btnclean;
            }
        }

        bool Group2
        {
            set
            {
                this.btnok2.Visible = value;

                this.AcceptButton = this.btnok2;
            }
        }

        private void btnok2_MouseHover(object sender, EventArgs e)
        {  
            
            this.Cursor =   Cursors.Hand;
            
            this.btnok2.BackgroundImage = Common.Properties.Resources.ok2_on;
        }

        private void btnok2_MouseLeave(object sender, EventArgs e)
        {

            this.Cursor = Cursors.Arrow;
            

            this.btnok2.BackgroundImage = Common.Properties.Resources.ok2_out;
        }

       

        private void MyMessage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                oldX = e.Location.X;
                oldY = e.Location.Y;
            }
        }

        private void MyMessage_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                // The pointer keeps its client offset as the form moves, so adding the change
                // moves the form with it. For example, pressed at X=100 and moved to X=130, Left
                // grows by 30. The label uses these same handlers, so both points come from one
                // control.
                this.Left = this.Left + (e.Location.X - oldX);
                this.Top = this.Top + (e.Location.Y - oldY);
            }
        }

        private void btnok_MouseHover(object sender, EventArgs e)
        {
            this.Cursor =   Cursors.Hand;
            
            this.btnok.BackgroundImage = Common.Properties.Resources.ok_on;

        }

        private void btnok_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
           

            this.btnok.BackgroundImage = Common.Properties.Resources.ok_out;
        }

        private void btnclean_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            
            this.btnclean.BackgroundImage = Common.Properties.Resources.cancel_on;
        }

        private void btnclean_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor =   Cursors.Arrow;

            this.btnclean.BackgroundImage = Common.Properties.Resources.cancel_out;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Equal minimum and maximum sizes lock the client area at 627x239.
        /// </summary>
        private void InitializeComponent()
        {
            this.labMsg = new System.Windows.Forms.Label();
            this.btnok = new System.Windows.Forms.Button();
            this.btnclean = new System.Windows.Forms.Button();
            this.btnok2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // labMsg
            this.labMsg.BackColor = System.Drawing.Color.Transparent;
            this.labMsg.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMsg.Location = new System.Drawing.Point(189, 58);
            this.labMsg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labMsg.Name = "labMsg";
            this.labMsg.Size = new System.Drawing.Size(381, 96);
            this.labMsg.TabIndex = 0;
            this.labMsg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMessage_MouseDown);
            this.labMsg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMessage_MouseMove);
            // btnok
            this.btnok.BackgroundImage = global::Common.Properties.Resources.ok_out;
            this.btnok.FlatAppearance.BorderSize = 0;
            this.btnok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnok.ForeColor = System.Drawing.Color.Transparent;
            this.btnok.Location = new System.Drawing.Point(169, 194);
            this.btnok.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(120, 36);
            this.btnok.TabIndex = 1;
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            this.btnok.MouseLeave += new System.EventHandler(this.btnok_MouseLeave);
            this.btnok.MouseHover += new System.EventHandler(this.btnok_MouseHover);
            // btnclean
            this.btnclean.BackgroundImage = global::Common.Properties.Resources.cancel_out;
            this.btnclean.FlatAppearance.BorderSize = 0;
            this.btnclean.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnclean.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclean.ForeColor = System.Drawing.Color.Transparent;
            this.btnclean.Location = new System.Drawing.Point(333, 192);
            this.btnclean.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnclean.Name = "btnclean";
            this.btnclean.Size = new System.Drawing.Size(112, 35);
            this.btnclean.TabIndex = 2;
            this.btnclean.UseVisualStyleBackColor = true;
            this.btnclean.Click += new System.EventHandler(this.btnclean_Click);
            this.btnclean.MouseLeave += new System.EventHandler(this.btnclean_MouseLeave);
            this.btnclean.MouseHover += new System.EventHandler(this.btnclean_MouseHover);
            // btnok2
            this.btnok2.BackgroundImage = global::Common.Properties.Resources.ok2_out;
            this.btnok2.FlatAppearance.BorderSize = 0;
            this.btnok2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnok2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnok2.ForeColor = System.Drawing.Color.Transparent;
            this.btnok2.Location = new System.Drawing.Point(493, 194);
            this.btnok2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnok2.Name = "btnok2";
            this.btnok2.Size = new System.Drawing.Size(117, 32);
            this.btnok2.TabIndex = 3;
            this.btnok2.UseVisualStyleBackColor = true;
            this.btnok2.Click += new System.EventHandler(this.btnok_Click);
            this.btnok2.MouseLeave += new System.EventHandler(this.btnok2_MouseLeave);
            this.btnok2.MouseHover += new System.EventHandler(this.btnok2_MouseHover);
            // MyMessage
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Common.Properties.Resources.询问提示框;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(627, 239);
            this.Controls.Add(this.btnok2);
            this.Controls.Add(this.btnclean);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.labMsg);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximumSize = new System.Drawing.Size(627, 239);
            this.MinimumSize = new System.Drawing.Size(627, 239);
            this.Name = "MyMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MyMessage";
            this.Load += new System.EventHandler(this.MyMessage_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMessage_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMessage_MouseMove);
            this.ResumeLayout(false);
        }
    }
}
