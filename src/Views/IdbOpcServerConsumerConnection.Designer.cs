namespace Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Views
{
    partial class IdbOpcServerConsumerConnection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IdbOpcServerConsumerConnection));
            this.ConfigureOPCGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.TagNameLabel = new Siemens.Automation.UI.Controls.Label();
            this.ArrayCheckBox = new Siemens.Automation.UI.Controls.CheckBox();
            this.ColumnNameTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.RequestedDataTypeLabel = new Siemens.Automation.UI.Controls.Label();
            this.DataTypeComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.ConsumerConnectionHeaderLabel = new Siemens.Automation.UI.Controls.Label();
            this.OPCDAGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.OPCDAPanel = new Siemens.Automation.UI.Controls.Panel();
            this.ConfigureOPCGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnNameTextBox)).BeginInit();
            this.OPCDAGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConfigureOPCGroupBox
            // 
            this.ConfigureOPCGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ConfigureOPCGroupBox.Controls.Add(this.TagNameLabel);
            this.ConfigureOPCGroupBox.Controls.Add(this.ArrayCheckBox);
            this.ConfigureOPCGroupBox.Controls.Add(this.ColumnNameTextBox);
            this.ConfigureOPCGroupBox.Controls.Add(this.RequestedDataTypeLabel);
            this.ConfigureOPCGroupBox.Controls.Add(this.DataTypeComboBox);
            this.ConfigureOPCGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Win95;
            this.ConfigureOPCGroupBox.Location = new System.Drawing.Point(12, 36);
            this.ConfigureOPCGroupBox.Name = "ConfigureOPCGroupBox";
            this.ConfigureOPCGroupBox.Size = new System.Drawing.Size(816, 103);
            this.ConfigureOPCGroupBox.TabIndex = 8;
            this.ConfigureOPCGroupBox.TabStop = false;
            this.ConfigureOPCGroupBox.Text = "Configure OPC server target item";
            // 
            // TagNameLabel
            // 
            this.TagNameLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.OneLine;
            this.TagNameLabel.Location = new System.Drawing.Point(12, 42);
            this.TagNameLabel.Name = "TagNameLabel";
            this.TagNameLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Caption;
            this.TagNameLabel.Size = new System.Drawing.Size(192, 18);
            this.TagNameLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.MultiLanguage;
            this.TagNameLabel.TabIndex = 0;
            this.TagNameLabel.Text = "Tag name:";
            this.TagNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ArrayCheckBox
            // 
            this.ArrayCheckBox.AreaRectangle = new System.Drawing.Rectangle(0, 0, 205, 21);
            this.ArrayCheckBox.LabelLines = Siemens.Automation.UI.Controls.LabelLine.OneLine;
            this.ArrayCheckBox.Location = new System.Drawing.Point(618, 66);
            this.ArrayCheckBox.Name = "ArrayCheckBox";
            this.ArrayCheckBox.ReadOnly = false;
            this.ArrayCheckBox.Size = new System.Drawing.Size(186, 21);
            this.ArrayCheckBox.TabIndex = 6;
            this.ArrayCheckBox.Text = "Array";
            this.ArrayCheckBox.UseVisualStyleBackColor = true;
            // 
            // ColumnNameTextBox
            // 
            this.ColumnNameTextBox.Location = new System.Drawing.Point(210, 42);
            this.ColumnNameTextBox.MaxLength = 128;
            this.ColumnNameTextBox.Name = "ColumnNameTextBox";
            this.ColumnNameTextBox.ShouldValidateValue = true;
            this.ColumnNameTextBox.Size = new System.Drawing.Size(210, 18);
            this.ColumnNameTextBox.TabIndex = 2;
            this.ColumnNameTextBox.Text = "";
            this.ColumnNameTextBox.TextChanged += new System.EventHandler(this.ColumnNameDataType_TextChanged);
            // 
            // RequestedDataTypeLabel
            // 
            this.RequestedDataTypeLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.OneLine;
            this.RequestedDataTypeLabel.Location = new System.Drawing.Point(426, 42);
            this.RequestedDataTypeLabel.Name = "RequestedDataTypeLabel";
            this.RequestedDataTypeLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Caption;
            this.RequestedDataTypeLabel.Size = new System.Drawing.Size(186, 18);
            this.RequestedDataTypeLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.MultiLanguage;
            this.RequestedDataTypeLabel.TabIndex = 3;
            this.RequestedDataTypeLabel.Text = "Requested datatype:";
            this.RequestedDataTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DataTypeComboBox
            // 
            this.DataTypeComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.ComboBoxWidth;
            this.DataTypeComboBox.DisplayContextMenu = true;
            this.DataTypeComboBox.FormattingEnabled = true;
            this.DataTypeComboBox.ImageList = null;
            this.DataTypeComboBox.ItemHeight = 12;
            this.DataTypeComboBox.Location = new System.Drawing.Point(618, 42);
            this.DataTypeComboBox.MaxDropDownItems = 12;
            this.DataTypeComboBox.MaxLength = 128;
            this.DataTypeComboBox.MouseHover = false;
            this.DataTypeComboBox.MultiLanguageText = null;
            this.DataTypeComboBox.Name = "DataTypeComboBox";
            this.DataTypeComboBox.PromptText = null;
            this.DataTypeComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("DataTypeComboBox.SeparatorsList")));
            this.DataTypeComboBox.ShowPromptText = false;
            this.DataTypeComboBox.ShowUnitText = false;
            this.DataTypeComboBox.Size = new System.Drawing.Size(186, 18);
            this.DataTypeComboBox.TabIndex = 5;
            this.DataTypeComboBox.UnitText = null;
            this.DataTypeComboBox.TextChanged += new System.EventHandler(this.ColumnNameDataType_TextChanged);
            // 
            // ConsumerConnectionHeaderLabel
            // 
            this.ConsumerConnectionHeaderLabel.Font = new System.Drawing.Font("Siemens TIA Portal Basic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ConsumerConnectionHeaderLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.OneLine;
            this.ConsumerConnectionHeaderLabel.Location = new System.Drawing.Point(12, 12);
            this.ConsumerConnectionHeaderLabel.Name = "ConsumerConnectionHeaderLabel";
            this.ConsumerConnectionHeaderLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Caption;
            this.ConsumerConnectionHeaderLabel.Size = new System.Drawing.Size(816, 18);
            this.ConsumerConnectionHeaderLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.MultiLanguage;
            this.ConsumerConnectionHeaderLabel.TabIndex = 34;
            this.ConsumerConnectionHeaderLabel.Text = "IDBOPC_ConnectionConsumerResX";
            // 
            // OPCDAGroupBox
            // 
            this.OPCDAGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.OPCDAGroupBox.Controls.Add(this.OPCDAPanel);
            this.OPCDAGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Win95;
            this.OPCDAGroupBox.Location = new System.Drawing.Point(12, 150);
            this.OPCDAGroupBox.Name = "OPCDAGroupBox";
            this.OPCDAGroupBox.Size = new System.Drawing.Size(816, 250);
            this.OPCDAGroupBox.TabIndex = 35;
            this.OPCDAGroupBox.TabStop = false;
            this.OPCDAGroupBox.Text = "IDB OPC Item";
            // 
            // OPCDAPanel
            // 
            this.OPCDAPanel.Location = new System.Drawing.Point(12, 30);
            this.OPCDAPanel.Name = "OPCDAPanel";
            this.OPCDAPanel.Size = new System.Drawing.Size(792, 210);
            this.OPCDAPanel.TabIndex = 0;
            // 
            // IdbOpcServerConsumerConnection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Controls.Add(this.OPCDAGroupBox);
            this.Controls.Add(this.ConsumerConnectionHeaderLabel);
            this.Controls.Add(this.ConfigureOPCGroupBox);
            this.Name = "IdbOpcServerConsumerConnection";
            this.Size = new System.Drawing.Size(838, 406);
            this.ConfigureOPCGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ColumnNameTextBox)).EndInit();
            this.OPCDAGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Siemens.Automation.UI.Controls.GroupBox ConfigureOPCGroupBox;
        private Siemens.Automation.UI.Controls.Label TagNameLabel;
        private Siemens.Automation.UI.Controls.CheckBox ArrayCheckBox;
        private Siemens.Automation.UI.Controls.TextBox ColumnNameTextBox;
        private Siemens.Automation.UI.Controls.Label RequestedDataTypeLabel;
        private Siemens.Automation.UI.Controls.ComboBox DataTypeComboBox;
        private Siemens.Automation.UI.Controls.Label ConsumerConnectionHeaderLabel;
        private Siemens.Automation.UI.Controls.GroupBox OPCDAGroupBox;
        private Siemens.Automation.UI.Controls.Panel OPCDAPanel;
    }
}
