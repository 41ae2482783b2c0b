using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;


namespace ELSARIA.EasyList.General.Helpers.EventScheduler
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class SchedulerUI : System.Windows.Forms.Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchedulerUI));
            this.colorWithAlpha1 = new Dna2.Forms.ColorWithAlpha();
            this.panelTasks = new Dna2.Forms.AlphaGradientPanel();
            this.colorWithAlpha2 = new Dna2.Forms.ColorWithAlpha();
            this.OK_Button = new Dna2.Forms.GlassButton();
            this.lstTasks = new System.Windows.Forms.ListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.CMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.InsertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ShowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ExecuteTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.DeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblTitleListPane = new System.Windows.Forms.Label();
            this.panelTask = new Dna2.Forms.AlphaGradientPanel();
            this.TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cmbPostAction = new System.Windows.Forms.ComboBox();
            this.PostAction = new System.Windows.Forms.Label();
            this.dtEndValidTime = new System.Windows.Forms.DateTimePicker();
            this.RunOnlyOnTimes = new System.Windows.Forms.Label();
            this.lblTaskName = new System.Windows.Forms.Label();
            this.chklstSelectedDays = new System.Windows.Forms.CheckedListBox();
            this.lblRunOnlyOnDays = new System.Windows.Forms.Label();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblTaskType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.dtInterval = new System.Windows.Forms.DateTimePicker();
            this.lblInterval = new System.Windows.Forms.Label();
            this.dtBeginValidTime = new System.Windows.Forms.DateTimePicker();
            this.Action = new System.Windows.Forms.Label();
            this.cmbAction = new System.Windows.Forms.ComboBox();
            this.btnUpdate = new Dna2.Forms.GlassButton();
            this.btnBack = new Dna2.Forms.GlassButton();
            this.btnParameters = new Dna2.Forms.GlassButton();
            this.btnPostActionParameter = new Dna2.Forms.GlassButton();
            this.lblTitleDetailsPane = new System.Windows.Forms.Label();
            this.panelTasks.SuspendLayout();
            this.CMenuStrip.SuspendLayout();
            this.panelTask.SuspendLayout();
            this.TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorWithAlpha1
            // 
            this.colorWithAlpha1.Alpha = 255;
            this.colorWithAlpha1.Color = System.Drawing.SystemColors.GradientActiveCaption;
            this.colorWithAlpha1.Parent = this.panelTask;
            // 
            // panelTasks
            // 
            this.panelTasks.BackColor = System.Drawing.Color.Transparent;
            this.panelTasks.Border = true;
            this.panelTasks.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.panelTasks.Colors.Add(this.colorWithAlpha2);
            this.panelTasks.Colors.Add(this.colorWithAlpha1);
            this.panelTasks.ContentPadding = new System.Windows.Forms.Padding(0);
            this.panelTasks.Controls.Add(this.OK_Button);
            this.panelTasks.Controls.Add(this.lstTasks);
            this.panelTasks.Controls.Add(this.lblTitleListPane);
            this.panelTasks.CornerRadius = 8;
            this.panelTasks.Corners = Dna2.Forms.Corner.None;
            this.panelTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTasks.Gradient = true;
            this.panelTasks.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.panelTasks.GradientOffset = 1;
            this.panelTasks.GradientSize = new System.Drawing.Size(0, 0);
            this.panelTasks.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.panelTasks.Grayscale = false;
            this.panelTasks.Image = ((System.Drawing.Image)(resources.GetObject("panelTasks.Image")));
            this.panelTasks.ImageAlpha = 90;
            this.panelTasks.ImagePadding = new System.Windows.Forms.Padding(5);
            this.panelTasks.ImagePosition = Dna2.Forms.ImagePosition.TopRight;
            this.panelTasks.ImageSize = new System.Drawing.Size(32, 32);
            this.panelTasks.Location = new System.Drawing.Point(0, 0);
            this.panelTasks.Name = "panelTasks";
            this.panelTasks.Rounded = true;
            this.panelTasks.Size = new System.Drawing.Size(438, 408);
            this.panelTasks.TabIndex = 8;
            this.panelTasks.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTasks_MouseDown);
            // 
            // colorWithAlpha2
            // 
            this.colorWithAlpha2.Alpha = 255;
            this.colorWithAlpha2.Color = System.Drawing.SystemColors.Desktop;
            this.colorWithAlpha2.Parent = this.panelTask;
            // 
            // OK_Button
            // 
            this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_Button.Location = new System.Drawing.Point(17, 369);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(411, 27);
            this.OK_Button.TabIndex = 28;
            this.OK_Button.Text = "&Close";
            this.OK_Button.Click += new System.EventHandler(this.OnSettingsFormClose);
            // 
            // lstTasks
            // 
            this.lstTasks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader1,
            this.ColumnHeader2,
            this.ColumnHeader3,
            this.ColumnHeader4});
            this.lstTasks.ContextMenuStrip = this.CMenuStrip;
            this.lstTasks.FullRowSelect = true;
            this.lstTasks.GridLines = true;
            this.lstTasks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstTasks.Location = new System.Drawing.Point(14, 43);
            this.lstTasks.MultiSelect = false;
            this.lstTasks.Name = "lstTasks";
            this.lstTasks.Size = new System.Drawing.Size(407, 321);
            this.lstTasks.TabIndex = 20;
            this.lstTasks.UseCompatibleStateImageBehavior = false;
            this.lstTasks.View = System.Windows.Forms.View.Details;
            this.lstTasks.DoubleClick += new System.EventHandler(this.OnScheduleDblClk);
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Text = "Name";
            this.ColumnHeader1.Width = 120;
            // 
            // ColumnHeader2
            // 
            this.ColumnHeader2.Text = "Type";
            // 
            // ColumnHeader3
            // 
            this.ColumnHeader3.Text = "Last Run";
            this.ColumnHeader3.Width = 104;
            // 
            // ColumnHeader4
            // 
            this.ColumnHeader4.Text = "Next Run";
            this.ColumnHeader4.Width = 104;
            // 
            // CMenuStrip
            // 
            this.CMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsertToolStripMenuItem,
            this.ShowToolStripMenuItem,
            this.ToolStripSeparator2,
            this.ExecuteTaskToolStripMenuItem,
            this.ToolStripSeparator1,
            this.DeleteToolStripMenuItem});
            this.CMenuStrip.Name = "ContextMenuStrip";
            this.CMenuStrip.Size = new System.Drawing.Size(137, 104);
            // 
            // InsertToolStripMenuItem
            // 
            this.InsertToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("InsertToolStripMenuItem.Image")));
            this.InsertToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.InsertToolStripMenuItem.Name = "InsertToolStripMenuItem";
            this.InsertToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.InsertToolStripMenuItem.Text = "&New task";
            this.InsertToolStripMenuItem.Click += new System.EventHandler(this.InsertToolStripMenuItem_Click);
            // 
            // ShowToolStripMenuItem
            // 
            this.ShowToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ShowToolStripMenuItem.Image")));
            this.ShowToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.ShowToolStripMenuItem.Name = "ShowToolStripMenuItem";
            this.ShowToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.ShowToolStripMenuItem.Text = "&Edit task";
            this.ShowToolStripMenuItem.Click += new System.EventHandler(this.OnScheduleDblClk);
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(133, 6);
            // 
            // ExecuteTaskToolStripMenuItem
            // 
            this.ExecuteTaskToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ExecuteTaskToolStripMenuItem.Image")));
            this.ExecuteTaskToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExecuteTaskToolStripMenuItem.Name = "ExecuteTaskToolStripMenuItem";
            this.ExecuteTaskToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.ExecuteTaskToolStripMenuItem.Text = "E&xecute task";
            this.ExecuteTaskToolStripMenuItem.Click += new System.EventHandler(this.OnExecuteTask);
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // DeleteToolStripMenuItem
            // 
            this.DeleteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("DeleteToolStripMenuItem.Image")));
            this.DeleteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            this.DeleteToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.DeleteToolStripMenuItem.Text = "&Delete task";
            this.DeleteToolStripMenuItem.Click += new System.EventHandler(this.OnDeleteTask);
            // 
            // lblTitleListPane
            // 
            this.lblTitleListPane.AutoSize = true;
            this.lblTitleListPane.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleListPane.ForeColor = System.Drawing.Color.White;
            this.lblTitleListPane.Location = new System.Drawing.Point(12, 9);
            this.lblTitleListPane.Name = "lblTitleListPane";
            this.lblTitleListPane.Size = new System.Drawing.Size(185, 25);
            this.lblTitleListPane.TabIndex = 3;
            this.lblTitleListPane.Text = "Scheduled Tasks";
            this.lblTitleListPane.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitleListPane_MouseDown);
            // 
            // panelTask
            // 
            this.panelTask.BackColor = System.Drawing.Color.Transparent;
            this.panelTask.Border = true;
            this.panelTask.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.panelTask.Colors.Add(this.colorWithAlpha2);
            this.panelTask.Colors.Add(this.colorWithAlpha1);
            this.panelTask.ContentPadding = new System.Windows.Forms.Padding(0);
            this.panelTask.Controls.Add(this.TableLayoutPanel);
            this.panelTask.Controls.Add(this.lblTitleDetailsPane);
            this.panelTask.CornerRadius = 8;
            this.panelTask.Corners = Dna2.Forms.Corner.None;
            this.panelTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTask.Gradient = true;
            this.panelTask.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelTask.GradientOffset = 1;
            this.panelTask.GradientSize = new System.Drawing.Size(0, 0);
            this.panelTask.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.panelTask.Grayscale = false;
            this.panelTask.Image = ((System.Drawing.Image)(resources.GetObject("panelTask.Image")));
            this.panelTask.ImageAlpha = 95;
            this.panelTask.ImagePadding = new System.Windows.Forms.Padding(5);
            this.panelTask.ImagePosition = Dna2.Forms.ImagePosition.TopRight;
            this.panelTask.ImageSize = new System.Drawing.Size(32, 32);
            this.panelTask.Location = new System.Drawing.Point(0, 0);
            this.panelTask.Name = "panelTask";
            this.panelTask.Rounded = true;
            this.panelTask.Size = new System.Drawing.Size(438, 408);
            this.panelTask.TabIndex = 30;
            this.panelTask.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTask_MouseDown);
            // 
            // TableLayoutPanel
            // 
            this.TableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.TableLayoutPanel.ColumnCount = 3;
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanel.Controls.Add(this.cmbPostAction, 1, 7);
            this.TableLayoutPanel.Controls.Add(this.PostAction, 0, 7);
            this.TableLayoutPanel.Controls.Add(this.dtEndValidTime, 2, 5);
            this.TableLayoutPanel.Controls.Add(this.RunOnlyOnTimes, 0, 5);
            this.TableLayoutPanel.Controls.Add(this.lblTaskName, 0, 0);
            this.TableLayoutPanel.Controls.Add(this.chklstSelectedDays, 1, 4);
            this.TableLayoutPanel.Controls.Add(this.lblRunOnlyOnDays, 0, 4);
            this.TableLayoutPanel.Controls.Add(this.dtStartTime, 1, 2);
            this.TableLayoutPanel.Controls.Add(this.lblTaskType, 0, 1);
            this.TableLayoutPanel.Controls.Add(this.cmbType, 1, 1);
            this.TableLayoutPanel.Controls.Add(this.txtName, 1, 0);
            this.TableLayoutPanel.Controls.Add(this.lblStartTime, 0, 2);
            this.TableLayoutPanel.Controls.Add(this.dtInterval, 1, 3);
            this.TableLayoutPanel.Controls.Add(this.lblInterval, 0, 3);
            this.TableLayoutPanel.Controls.Add(this.dtBeginValidTime, 1, 5);
            this.TableLayoutPanel.Controls.Add(this.Action, 0, 6);
            this.TableLayoutPanel.Controls.Add(this.cmbAction, 1, 6);
            this.TableLayoutPanel.Controls.Add(this.btnUpdate, 1, 8);
            this.TableLayoutPanel.Controls.Add(this.btnBack, 2, 8);
            this.TableLayoutPanel.Controls.Add(this.btnParameters, 2, 6);
            this.TableLayoutPanel.Controls.Add(this.btnPostActionParameter, 2, 7);
            this.TableLayoutPanel.Location = new System.Drawing.Point(14, 45);
            this.TableLayoutPanel.Name = "TableLayoutPanel";
            this.TableLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.TableLayoutPanel.RowCount = 9;
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel.Size = new System.Drawing.Size(413, 354);
            this.TableLayoutPanel.TabIndex = 14;
            this.TableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TableLayoutPanel_MouseDown);
            // 
            // cmbPostAction
            // 
            this.cmbPostAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbPostAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPostAction.FormattingEnabled = true;
            this.cmbPostAction.Location = new System.Drawing.Point(187, 234);
            this.cmbPostAction.Name = "cmbPostAction";
            this.cmbPostAction.Size = new System.Drawing.Size(131, 21);
            this.cmbPostAction.TabIndex = 23;
            this.cmbPostAction.SelectedIndexChanged += new System.EventHandler(this.cmbPostAction_SelectedIndexChanged);
            // 
            // PostAction
            // 
            this.PostAction.AutoSize = true;
            this.PostAction.ForeColor = System.Drawing.Color.White;
            this.PostAction.Location = new System.Drawing.Point(3, 231);
            this.PostAction.Name = "PostAction";
            this.PostAction.Size = new System.Drawing.Size(64, 13);
            this.PostAction.TabIndex = 22;
            this.PostAction.Text = "Post Action:";
            // 
            // dtEndValidTime
            // 
            this.dtEndValidTime.CustomFormat = "HH:mm";
            this.dtEndValidTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtEndValidTime.Enabled = false;
            this.dtEndValidTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndValidTime.Location = new System.Drawing.Point(324, 179);
            this.dtEndValidTime.Name = "dtEndValidTime";
            this.dtEndValidTime.ShowUpDown = true;
            this.dtEndValidTime.Size = new System.Drawing.Size(86, 20);
            this.dtEndValidTime.TabIndex = 21;
            // 
            // RunOnlyOnTimes
            // 
            this.RunOnlyOnTimes.AutoSize = true;
            this.RunOnlyOnTimes.ForeColor = System.Drawing.Color.White;
            this.RunOnlyOnTimes.Location = new System.Drawing.Point(3, 176);
            this.RunOnlyOnTimes.Name = "RunOnlyOnTimes";
            this.RunOnlyOnTimes.Size = new System.Drawing.Size(152, 13);
            this.RunOnlyOnTimes.TabIndex = 12;
            this.RunOnlyOnTimes.Text = "Run only between these times:";
            // 
            // lblTaskName
            // 
            this.lblTaskName.AutoSize = true;
            this.lblTaskName.ForeColor = System.Drawing.Color.White;
            this.lblTaskName.Location = new System.Drawing.Point(3, 1);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(65, 13);
            this.lblTaskName.TabIndex = 8;
            this.lblTaskName.Text = "Task Name:";
            // 
            // chklstSelectedDays
            // 
            this.chklstSelectedDays.CheckOnClick = true;
            this.TableLayoutPanel.SetColumnSpan(this.chklstSelectedDays, 2);
            this.chklstSelectedDays.ColumnWidth = 80;
            this.chklstSelectedDays.FormattingEnabled = true;
            this.chklstSelectedDays.Items.AddRange(new object[] {
            "Sunday",
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday"});
            this.chklstSelectedDays.Location = new System.Drawing.Point(187, 109);
            this.chklstSelectedDays.MultiColumn = true;
            this.chklstSelectedDays.Name = "chklstSelectedDays";
            this.chklstSelectedDays.Size = new System.Drawing.Size(223, 64);
            this.chklstSelectedDays.TabIndex = 6;
            // 
            // lblRunOnlyOnDays
            // 
            this.lblRunOnlyOnDays.AutoSize = true;
            this.lblRunOnlyOnDays.ForeColor = System.Drawing.Color.White;
            this.lblRunOnlyOnDays.Location = new System.Drawing.Point(3, 106);
            this.lblRunOnlyOnDays.Name = "lblRunOnlyOnDays";
            this.lblRunOnlyOnDays.Size = new System.Drawing.Size(121, 13);
            this.lblRunOnlyOnDays.TabIndex = 11;
            this.lblRunOnlyOnDays.Text = "Run only on these days:";
            // 
            // dtStartTime
            // 
            this.TableLayoutPanel.SetColumnSpan(this.dtStartTime, 2);
            this.dtStartTime.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dtStartTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartTime.Location = new System.Drawing.Point(187, 57);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.dtStartTime.Size = new System.Drawing.Size(223, 20);
            this.dtStartTime.TabIndex = 4;
            // 
            // lblTaskType
            // 
            this.lblTaskType.AutoSize = true;
            this.lblTaskType.ForeColor = System.Drawing.Color.White;
            this.lblTaskType.Location = new System.Drawing.Point(3, 27);
            this.lblTaskType.Name = "lblTaskType";
            this.lblTaskType.Size = new System.Drawing.Size(82, 13);
            this.lblTaskType.TabIndex = 7;
            this.lblTaskType.Text = "Schedule Type:";
            // 
            // cmbType
            // 
            this.TableLayoutPanel.SetColumnSpan(this.cmbType, 2);
            this.cmbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "Run once",
            "At regular intervals",
            "Daily",
            "Weekly",
            "Monthly"});
            this.cmbType.Location = new System.Drawing.Point(187, 30);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(223, 21);
            this.cmbType.TabIndex = 3;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // txtName
            // 
            this.TableLayoutPanel.SetColumnSpan(this.txtName, 2);
            this.txtName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtName.Location = new System.Drawing.Point(187, 4);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(223, 20);
            this.txtName.TabIndex = 2;
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.ForeColor = System.Drawing.Color.White;
            this.lblStartTime.Location = new System.Drawing.Point(3, 54);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(58, 13);
            this.lblStartTime.TabIndex = 10;
            this.lblStartTime.Text = "Start Time:";
            // 
            // dtInterval
            // 
            this.TableLayoutPanel.SetColumnSpan(this.dtInterval, 2);
            this.dtInterval.CustomFormat = "HH:mm";
            this.dtInterval.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtInterval.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtInterval.Location = new System.Drawing.Point(187, 83);
            this.dtInterval.MaxDate = new System.DateTime(2000, 1, 1, 23, 59, 59, 0);
            this.dtInterval.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtInterval.Name = "dtInterval";
            this.dtInterval.ShowUpDown = true;
            this.dtInterval.Size = new System.Drawing.Size(223, 20);
            this.dtInterval.TabIndex = 5;
            this.dtInterval.Value = new System.DateTime(2000, 1, 1, 1, 0, 0, 0);
            this.dtInterval.Visible = false;
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.ForeColor = System.Drawing.Color.White;
            this.lblInterval.Location = new System.Drawing.Point(3, 80);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(45, 13);
            this.lblInterval.TabIndex = 16;
            this.lblInterval.Text = "Interval:";
            this.lblInterval.Visible = false;
            // 
            // dtBeginValidTime
            // 
            this.dtBeginValidTime.CustomFormat = "HH:mm";
            this.dtBeginValidTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtBeginValidTime.Enabled = false;
            this.dtBeginValidTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtBeginValidTime.Location = new System.Drawing.Point(187, 179);
            this.dtBeginValidTime.Name = "dtBeginValidTime";
            this.dtBeginValidTime.ShowCheckBox = true;
            this.dtBeginValidTime.ShowUpDown = true;
            this.dtBeginValidTime.Size = new System.Drawing.Size(131, 20);
            this.dtBeginValidTime.TabIndex = 7;
            this.dtBeginValidTime.ValueChanged += new System.EventHandler(this.dtBeginValidTime_ValueChanged);
            // 
            // Action
            // 
            this.Action.AutoSize = true;
            this.Action.ForeColor = System.Drawing.Color.White;
            this.Action.Location = new System.Drawing.Point(3, 202);
            this.Action.Name = "Action";
            this.Action.Size = new System.Drawing.Size(40, 13);
            this.Action.TabIndex = 19;
            this.Action.Text = "Action:";
            // 
            // cmbAction
            // 
            this.cmbAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAction.FormattingEnabled = true;
            this.cmbAction.Location = new System.Drawing.Point(187, 205);
            this.cmbAction.Name = "cmbAction";
            this.cmbAction.Size = new System.Drawing.Size(131, 21);
            this.cmbAction.TabIndex = 9;
            this.cmbAction.SelectedIndexChanged += new System.EventHandler(this.cmbAction_SelectedIndexChanged);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(232, 328);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(86, 23);
            this.btnUpdate.TabIndex = 27;
            this.btnUpdate.Text = "&OK";
            this.btnUpdate.Click += new System.EventHandler(this.OnUpdateSchedule);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Location = new System.Drawing.Point(324, 328);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(86, 23);
            this.btnBack.TabIndex = 28;
            this.btnBack.Text = "Cancel";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnParameters
            // 
            this.btnParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnParameters.Location = new System.Drawing.Point(324, 205);
            this.btnParameters.Name = "btnParameters";
            this.btnParameters.Size = new System.Drawing.Size(86, 23);
            this.btnParameters.TabIndex = 29;
            this.btnParameters.Text = "Settings...";
            this.btnParameters.Click += new System.EventHandler(this.btnParameters_Click);
            // 
            // btnPostActionParameter
            // 
            this.btnPostActionParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPostActionParameter.Location = new System.Drawing.Point(324, 234);
            this.btnPostActionParameter.Name = "btnPostActionParameter";
            this.btnPostActionParameter.Size = new System.Drawing.Size(86, 23);
            this.btnPostActionParameter.TabIndex = 30;
            this.btnPostActionParameter.Text = "Settings...";
            this.btnPostActionParameter.Click += new System.EventHandler(this.btnPostActionParameter_Click);
            // 
            // lblTitleDetailsPane
            // 
            this.lblTitleDetailsPane.AutoSize = true;
            this.lblTitleDetailsPane.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleDetailsPane.ForeColor = System.Drawing.Color.White;
            this.lblTitleDetailsPane.Location = new System.Drawing.Point(12, 9);
            this.lblTitleDetailsPane.Name = "lblTitleDetailsPane";
            this.lblTitleDetailsPane.Size = new System.Drawing.Size(138, 25);
            this.lblTitleDetailsPane.TabIndex = 3;
            this.lblTitleDetailsPane.Text = "Task details";
            this.lblTitleDetailsPane.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitleDetailsPane_MouseDown);
            // 
            // SchedulerUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 408);
            this.Controls.Add(this.panelTask);
            this.Controls.Add(this.panelTasks);
            this.Name = "SchedulerUI";
            this.Text = "SchedulerUI2";
            this.TopMost = true;
            this.panelTasks.ResumeLayout(false);
            this.panelTasks.PerformLayout();
            this.CMenuStrip.ResumeLayout(false);
            this.panelTask.ResumeLayout(false);
            this.panelTask.PerformLayout();
            this.TableLayoutPanel.ResumeLayout(false);
            this.TableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private Dna2.Forms.ColorWithAlpha colorWithAlpha1;
        private Dna2.Forms.ColorWithAlpha colorWithAlpha2;
        internal Dna2.Forms.AlphaGradientPanel panelTasks;
        internal Dna2.Forms.GlassButton OK_Button;
        internal System.Windows.Forms.ListView lstTasks;
        internal System.Windows.Forms.ColumnHeader ColumnHeader1;
        internal System.Windows.Forms.ColumnHeader ColumnHeader2;
        internal System.Windows.Forms.ColumnHeader ColumnHeader3;
        internal System.Windows.Forms.ColumnHeader ColumnHeader4;
        internal System.Windows.Forms.Label lblTitleListPane;
        internal System.Windows.Forms.ContextMenuStrip CMenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem InsertToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ShowToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
        internal System.Windows.Forms.ToolStripMenuItem ExecuteTaskToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
        internal System.Windows.Forms.ToolStripMenuItem DeleteToolStripMenuItem;
        internal Dna2.Forms.AlphaGradientPanel panelTask;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel;
        internal System.Windows.Forms.ComboBox cmbPostAction;
        internal System.Windows.Forms.Label PostAction;
        internal System.Windows.Forms.DateTimePicker dtEndValidTime;
        internal System.Windows.Forms.Label RunOnlyOnTimes;
        internal System.Windows.Forms.Label lblTaskName;
        internal System.Windows.Forms.CheckedListBox chklstSelectedDays;
        internal System.Windows.Forms.Label lblRunOnlyOnDays;
        internal System.Windows.Forms.DateTimePicker dtStartTime;
        internal System.Windows.Forms.Label lblTaskType;
        internal System.Windows.Forms.ComboBox cmbType;
        internal System.Windows.Forms.TextBox txtName;
        internal System.Windows.Forms.Label lblStartTime;
        internal System.Windows.Forms.DateTimePicker dtInterval;
        internal System.Windows.Forms.Label lblInterval;
        internal System.Windows.Forms.DateTimePicker dtBeginValidTime;
        internal System.Windows.Forms.Label Action;
        internal System.Windows.Forms.ComboBox cmbAction;
        internal Dna2.Forms.GlassButton btnUpdate;
        internal Dna2.Forms.GlassButton btnBack;
        internal Dna2.Forms.GlassButton btnParameters;
        internal Dna2.Forms.GlassButton btnPostActionParameter;
        internal System.Windows.Forms.Label lblTitleDetailsPane;
    }
}
