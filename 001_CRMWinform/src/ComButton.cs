/*
 * Provides a drop-down button control: clicking the inner button shows a context menu just below
 * the control, and that menu lists the items of a collection wrapping it. Before each showing,
 * every menu entry's Available is set from its item's Visble flag. Choosing an entry looks the
 * item up by its text and raises ChangeingItem with that item. UpdateMy hides the whole control
 * when no item is visible.
 */
namespace CRM_Winform
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Exception = System.Exception;
    using System.ComponentModel;
    using MyExpand;

    /// <summary>
    /// 下拉按钮
    /// </summary>
    public class ComButton
        : UserControl
    {
        #region 消息事件
        public event EventHandler<MyEventArgs> ChangeingItem
        {
            add { Events.AddHandler(EVENT_CHANGEING, value); }
            remove { Events.RemoveHandler(EVENT_CHANGEING, value); }
        }

        /// <summary>
        /// Key under which ChangeingItem handlers are stored in the control's Events list.
        /// </summary>
        static readonly object EVENT_CHANGEING = new object();
        #endregion

        private ComboxItemCollection items;
        public OpenForm FormExec;

        private IContainer components;
        private Button button1;
        private ContextMenuStrip MyMenu;

        /// <summary>
        /// 下拉按钮的构造函数
        /// </summary>
        public ComButton()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because MyMenu is created there.
            items = new ComboxItemCollection(MyMenu);
        }

        //提供给外部程序调用的按钮事件

        /// <summary>
        /// 手动触发界面下拉按钮的点击事件
        /// </summary>
        public void PerFromClick()
        {
            button1.PerformClick();
        }

        /// <summary>
        /// 改变控件的标题，点击按钮的文本
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Bindable(false)]
        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            // Keeps the control's own Text and the inner button's caption the same.
            set { base.Text = button1.Text = value; }
        }


        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ComboxItemCollection Items { get { return items; } }

        #region 内部按钮事件
        private void button1_Click(object sender, EventArgs e)
        {
            // The point (0, Height) turned into screen coordinates is the control's bottom-left
            // corner, so the menu opens directly under it.
            Point newPoint = PointToScreen(new Point(0, this.Height));
            // The menu lists only the items whose Visble the rights have set.
            foreach (ComboxItemCollection.ComboxItem item in items)
                item.item.Available = item.Visble;
            this.MyMenu.Show(newPoint.X, newPoint.Y);
        }

        private void MyMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ComboxItemCollection.ComboxItem findItem = items[e.ClickedItem.Text];

            // The event is raised only when the item is found and Expand.CString of its Value with
            // argument 2 is not empty.
            if (findItem != null && Expand.CString(findItem.Value, 2) != string.Empty)
            {
                EventHandler<MyEventArgs> handler = Events[EVENT_CHANGEING] as EventHandler<MyEventArgs>;
                if (handler != null)
                {
                    handler(findItem, new MyEventArgs(findItem));
                }
            }
        }

        public void UpdateMy()
        {
            bool newvisble = false;
            foreach (ComboxItemCollection.ComboxItem item in items)
            {
                // True once any item is visible; with no items at all the control ends up hidden.
                newvisble = newvisble || item.Visble;
            }
            Visible = newvisble;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // This also releases MyMenu, which was created inside components.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ComButton));
            this.button1 = new Button();
            this.MyMenu = new ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Dock = DockStyle.Fill;
            this.button1.FlatAppearance.BorderColor = Color.Gray;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("宋体", 10F);
            this.button1.Image = (Image)resources.GetObject("button1.Image");
            this.button1.ImageAlign = ContentAlignment.MiddleRight;
            this.button1.Location = new Point(0, 0);
            this.button1.Margin = new Padding(3, 4, 3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(175, 31);
            this.button1.TabIndex = 1;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // MyMenu
            // 
            this.MyMenu.Name = "MyMenu";
            this.MyMenu.Size = new Size(61, 4);
            this.MyMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.MyMenu_ItemClicked);
            // 
            // ComButton
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Font = new Font("宋体", 11F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximumSize = new Size(267, 31);
            this.Name = "ComButton";
            this.Size = new Size(175, 31);
            this.ResumeLayout(false);
        }
    }
}
