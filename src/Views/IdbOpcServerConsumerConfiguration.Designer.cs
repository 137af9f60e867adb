using Siemens.Automation.UI.Controls;

namespace Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Views
{
    /// <summary>
    /// Class IdbOpcServerConsumerConfiguration
    /// </summary>
    partial class IdbOpcServerConsumerConfiguration 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (m_ViewAdapter != null))
            {
                m_ViewAdapter.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ConfigureOPCServerGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.ConnectionNameTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.ConsumerHeaderLabel = new Siemens.Automation.UI.Controls.Label();
            this.ServerTypeGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.OPCUARadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.OPCDARadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.ConfigureOPCServerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionNameTextBox)).BeginInit();
            this.ServerTypeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConfigureOPCServerGroupBox
            // 
            this.ConfigureOPCServerGroupBox.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.ConfigureOPCServerGroupBox.Controls.Add(this.ConnectionNameTextBox);
            this.ConfigureOPCServerGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Type2;
            this.ConfigureOPCServerGroupBox.Location = new System.Drawing.Point(12, 36);
            this.ConfigureOPCServerGroupBox.Name = "ConfigureOPCServerGroupBox";
            this.ConfigureOPCServerGroupBox.Size = new System.Drawing.Size(936, 71);
            this.ConfigureOPCServerGroupBox.TabIndex = 4;
            this.ConfigureOPCServerGroupBox.TabStop = false;
            this.ConfigureOPCServerGroupBox.Text = "Connection name:";
            // 
            // ConnectionNameTextBox
            // 
            this.ConnectionNameTextBox.Location = new System.Drawing.Point(15, 43);
            this.ConnectionNameTextBox.MaxLength = 128;
            this.ConnectionNameTextBox.Name = "ConnectionNameTextBox";
            this.ConnectionNameTextBox.ShouldValidateValue = true;
            this.ConnectionNameTextBox.Size = new System.Drawing.Size(354, 18);
            this.ConnectionNameTextBox.TabIndex = 2;
            this.ConnectionNameTextBox.Text = "";
            // 
            // ConsumerHeaderLabel
            // 
            this.ConsumerHeaderLabel.Font = new System.Drawing.Font("Siemens TIA Portal Basic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ConsumerHeaderLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Wrapped;
            this.ConsumerHeaderLabel.Location = new System.Drawing.Point(12, 12);
            this.ConsumerHeaderLabel.Name = "ConsumerHeaderLabel";
            this.ConsumerHeaderLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.ConsumerHeaderLabel.Size = new System.Drawing.Size(936, 18);
            this.ConsumerHeaderLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.ConsumerHeaderLabel.TabIndex = 33;
            this.ConsumerHeaderLabel.Text = "IDBOPC_ConfigConsumerResX";
            // 
            // ServerTypeGroupBox
            // 
            this.ServerTypeGroupBox.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.ServerTypeGroupBox.Controls.Add(this.OPCUARadioButton);
            this.ServerTypeGroupBox.Controls.Add(this.OPCDARadioButton);
            this.ServerTypeGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Type2;
            this.ServerTypeGroupBox.Location = new System.Drawing.Point(12, 122);
            this.ServerTypeGroupBox.Name = "ServerTypeGroupBox";
            this.ServerTypeGroupBox.Size = new System.Drawing.Size(936, 95);
            this.ServerTypeGroupBox.TabIndex = 34;
            this.ServerTypeGroupBox.TabStop = false;
            this.ServerTypeGroupBox.Text = "Server type:";
            // 
            // OPCUARadioButton
            // 
            this.OPCUARadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 186, 21);
            this.OPCUARadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Wrapped;
            this.OPCUARadioButton.Location = new System.Drawing.Point(93, 68);
            this.OPCUARadioButton.MinimumSize = new System.Drawing.Size(148, 18);
            this.OPCUARadioButton.Name = "OPCUARadioButton";
            this.OPCUARadioButton.ReadOnly = false;
            this.OPCUARadioButton.Size = new System.Drawing.Size(168, 21);
            this.OPCUARadioButton.TabIndex = 4;
            this.OPCUARadioButton.Text = "OPC UA";
            this.OPCUARadioButton.UseVisualStyleBackColor = true;
            // 
            // OPCDARadioButton
            // 
            this.OPCDARadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 186, 21);
            this.OPCDARadioButton.Checked = true;
            this.OPCDARadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Wrapped;
            this.OPCDARadioButton.Location = new System.Drawing.Point(93, 41);
            this.OPCDARadioButton.MinimumSize = new System.Drawing.Size(168, 18);
            this.OPCDARadioButton.Name = "OPCDARadioButton";
            this.OPCDARadioButton.ReadOnly = false;
            this.OPCDARadioButton.Size = new System.Drawing.Size(168, 21);
            this.OPCDARadioButton.TabIndex = 3;
            this.OPCDARadioButton.TabStop = true;
            this.OPCDARadioButton.Text = "OPC DA";
            this.OPCDARadioButton.UseVisualStyleBackColor = true;
            // 
            // IdbOpcServerConsumerConfiguration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.Controls.Add(this.ServerTypeGroupBox);
            this.Controls.Add(this.ConsumerHeaderLabel);
            this.Controls.Add(this.ConfigureOPCServerGroupBox);
            this.Name = "IdbOpcServerConsumerConfiguration";
            this.Size = new System.Drawing.Size(961, 231);
            this.ConfigureOPCServerGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionNameTextBox)).EndInit();
            this.ServerTypeGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Siemens.Automation.UI.Controls.GroupBox ConfigureOPCServerGroupBox;
        private Siemens.Automation.UI.Controls.TextBox ConnectionNameTextBox;
        private Siemens.Automation.UI.Controls.Label ConsumerHeaderLabel;
        private Siemens.Automation.UI.Controls.GroupBox ServerTypeGroupBox;
        private Siemens.Automation.UI.Controls.RadioButton OPCUARadioButton;
        private Siemens.Automation.UI.Controls.RadioButton OPCDARadioButton;
    }
}
