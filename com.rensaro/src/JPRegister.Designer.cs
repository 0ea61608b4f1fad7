namespace com.rensaro
{
    partial class JPRegister
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JPRegister));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.Panel_Register_3 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.Button_Complete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.TextBox_Thank = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.Label_Success = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Panel_Register_2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.TextBox_Nodes = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.TextBox_License = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.Button_Cancel_2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.Button_Next_2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.Button_Back = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.Label_License = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Panel_Register_1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.Button_Cancel_1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.Button_Next_1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.RadioButton_Active = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.RadioButton_trail = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.Label_Welcome = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_Register_3)).BeginInit();
            this.Panel_Register_3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_Register_2)).BeginInit();
            this.Panel_Register_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_Register_1)).BeginInit();
            this.Panel_Register_1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Black;
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.Panel_Register_3);
            this.kryptonPanel.Controls.Add(this.Panel_Register_2);
            this.kryptonPanel.Controls.Add(this.Panel_Register_1);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Inherit;
            this.kryptonPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.kryptonPanel.Size = new System.Drawing.Size(652, 518);
            this.kryptonPanel.TabIndex = 0;
            // 
            // Panel_Register_3
            // 
            this.Panel_Register_3.Controls.Add(this.Button_Complete);
            this.Panel_Register_3.Controls.Add(this.TextBox_Thank);
            this.Panel_Register_3.Controls.Add(this.Label_Success);
            this.Panel_Register_3.Location = new System.Drawing.Point(152, 273);
            this.Panel_Register_3.Name = "Panel_Register_3";
            this.Panel_Register_3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Inherit;
            this.Panel_Register_3.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.Panel_Register_3.Size = new System.Drawing.Size(300, 244);
            this.Panel_Register_3.TabIndex = 2;
            // 
            // Button_Complete
            // 
            this.Button_Complete.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.Button_Complete.Location = new System.Drawing.Point(102, 155);
            this.Button_Complete.Name = "Button_Complete";
            this.Button_Complete.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.Button_Complete.Size = new System.Drawing.Size(99, 45);
            this.Button_Complete.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("Button_Complete.StateCommon.Back.Image")));
            this.Button_Complete.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.Button_Complete.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.Button_Complete.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.Button_Complete.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.Button_Complete.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Complete.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.Button_Complete.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.Button_Complete.StateNormal.Content.ShortText.Color1 = System.Drawing.Color.Silver;
            this.Button_Complete.StateNormal.Content.ShortText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Complete.TabIndex = 34;
            this.Button_Complete.Text = "Complete";
            this.Button_Complete.Values.ExtraText = "";
            this.Button_Complete.Values.Image = null;
            this.Button_Complete.Values.ImageStates.ImageCheckedNormal = null;
            this.Button_Complete.Values.ImageStates.ImageCheckedPressed = null;
            this.Button_Complete.Values.ImageStates.ImageCheckedTracking = null;
            this.Button_Complete.Values.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Button_Complete.Values.Text = "Complete";
            this.Button_Complete.Click += new System.EventHandler(this.Button_Complete_Click);
            // 
            // TextBox_Thank
            // 
            this.TextBox_Thank.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.TextBox_Thank.Location = new System.Drawing.Point(3, 91);
            this.TextBox_Thank.Multiline = true;
            this.TextBox_Thank.Name = "TextBox_Thank";
            this.TextBox_Thank.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Inherit;
            this.TextBox_Thank.Size = new System.Drawing.Size(296, 58);
            this.TextBox_Thank.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.TextBox_Thank.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.TextBox_Thank.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.TextBox_Thank.StateCommon.Content.Color1 = System.Drawing.Color.White;
            this.TextBox_Thank.TabIndex = 1;
            this.TextBox_Thank.Text = "Thank you for your purchase";
            this.TextBox_Thank.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label_Success
            // 
            this.Label_Success.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.Label_Success.Location = new System.Drawing.Point(6, 44);
            this.Label_Success.Name = "Label_Success";
            this.Label_Success.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Inherit;
            this.Label_Success.Size = new System.Drawing.Size(287, 24);
            this.Label_Success.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.Label_Success.StateCommon.ShortText.Font = new System.Drawing.Font("SimSun", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label_Success.TabIndex = 0;
            this.Label_Success.Text = "Successfully Registered User";
            this.Label_Success.Values.ExtraText = "";
            this.Label_Success.Values.Image = null;
            this.Label_Success.Values.Text = "Successfully Registered User";
            // 
            // Panel_Register_2
            // 
            this.Panel_Register_2.Controls.Add(this.TextBox_Nodes);
            this.Panel_Register_2.Controls.Add(this.TextBox_License);
            this.Panel_Register_2.Controls.Add(this.Button_Cancel_2);
            this.Panel_Register_2.Controls.Add(this.Button_Next_2);
            this.Panel_Register_2.Controls.Add(this.Button_Back);
            this.Panel_Register_2.Controls.Add(this.Label_License);
            this.Panel_Register_2.Location = new System.Drawing.Point(318, 12);
            this.Panel_Register_2.Name = "Panel_Register_2";
            this.Panel_Register_2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Inherit;
            this.Panel_Register_2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.Panel_Register_2.Size = new System.Drawing.Size(300, 244);
            this.Panel_Register_2.TabIndex = 1;
            // 
            // TextBox_Nodes
            // 
            this.TextBox_Nodes.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.TextBox_Nodes.Location = new System.Drawing.Point(3, 102);
            this.TextBox_Nodes.Multiline = true;
            this.TextBox_Nodes.Name = "TextBox_Nodes";
            this.TextBox_Nodes.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Inherit;
            this.TextBox_Nodes.Size = new System.Drawing.Size(294, 28);
            this.TextBox_Nodes.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.TextBox_Nodes.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.TextBox_Nodes.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.TextBox_Nodes.StateCommon.Content.Color1 = System.Drawing.Color.White;
            this.TextBox_Nodes.TabIndex = 1;
            this.TextBox_Nodes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TextBox_License
            // 
            this.TextBox_License.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.TextBox_License.Location = new System.Drawing.Point(113, 50);
            this.TextBox_License.Name = "TextBox_License";
            this.TextBox_License.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Inherit;
            this.TextBox_License.Size = new System.Drawing.Size(146, 23);
            this.TextBox_License.TabIndex = 1;
            // 
            // Button_Cancel_2
            // 
            this.Button_Cancel_2.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.Button_Cancel_2.Location = new System.Drawing.Point(190, 124);
            this.Button_Cancel_2.Name = "Button_Cancel_2";
            this.Button_Cancel_2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.Button_Cancel_2.Size = new System.Drawing.Size(99, 45);
            this.Button_Cancel_2.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("Button_Cancel_2.StateCommon.Back.Image")));
            this.Button_Cancel_2.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.Button_Cancel_2.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.Button_Cancel_2.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.Button_Cancel_2.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.Button_Cancel_2.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Cancel_2.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.Button_Cancel_2.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.Button_Cancel_2.StateNormal.Content.ShortText.Color1 = System.Drawing.Color.Silver;
            this.Button_Cancel_2.StateNormal.Content.ShortText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Cancel_2.TabIndex = 4;
            this.Button_Cancel_2.Text = "Cancel";
            this.Button_Cancel_2.Values.ExtraText = "";
            this.Button_Cancel_2.Values.Image = null;
            this.Button_Cancel_2.Values.ImageStates.ImageCheckedNormal = null;
            this.Button_Cancel_2.Values.ImageStates.ImageCheckedPressed = null;
            this.Button_Cancel_2.Values.ImageStates.ImageCheckedTracking = null;
            this.Button_Cancel_2.Values.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Button_Cancel_2.Values.Text = "Cancel";
            this.Button_Cancel_2.Click += new System.EventHandler(this.Button_Cancel_2_Click);
            // 
            // Button_Next_2
            // 
            this.Button_Next_2.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.Button_Next_2.Location = new System.Drawing.Point(94, 124);
            this.Button_Next_2.Name = "Button_Next_2";
            this.Button_Next_2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.Button_Next_2.Size = new System.Drawing.Size(99, 45);
            this.Button_Next_2.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("Button_Next_2.StateCommon.Back.Image")));
            this.Button_Next_2.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.Button_Next_2.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.Button_Next_2.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.Button_Next_2.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.Button_Next_2.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Next_2.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.Button_Next_2.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.Button_Next_2.StateNormal.Content.ShortText.Color1 = System.Drawing.Color.Silver;
            this.Button_Next_2.StateNormal.Content.ShortText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Next_2.TabIndex = 3;
            this.Button_Next_2.Text = "Next";
            this.Button_Next_2.Values.ExtraText = "";
            this.Button_Next_2.Values.Image = null;
            this.Button_Next_2.Values.ImageStates.ImageCheckedNormal = null;
            this.Button_Next_2.Values.ImageStates.ImageCheckedPressed = null;
            this.Button_Next_2.Values.ImageStates.ImageCheckedTracking = null;
            this.Button_Next_2.Values.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Button_Next_2.Values.Text = "Next";
            this.Button_Next_2.Click += new System.EventHandler(this.Button_Next_2_Click);
            // 
            // Button_Back
            // 
            this.Button_Back.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.Button_Back.Location = new System.Drawing.Point(2, 124);
            this.Button_Back.Name = "Button_Back";
            this.Button_Back.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.Button_Back.Size = new System.Drawing.Size(99, 45);
            this.Button_Back.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("Button_Back.StateCommon.Back.Image")));
            this.Button_Back.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.Button_Back.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.Button_Back.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.Button_Back.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.Button_Back.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Back.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.Button_Back.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.Button_Back.StateNormal.Content.ShortText.Color1 = System.Drawing.Color.Silver;
            this.Button_Back.StateNormal.Content.ShortText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Back.TabIndex = 2;
            this.Button_Back.Text = "Back";
            this.Button_Back.Values.ExtraText = "";
            this.Button_Back.Values.Image = null;
            this.Button_Back.Values.ImageStates.ImageCheckedNormal = null;
            this.Button_Back.Values.ImageStates.ImageCheckedPressed = null;
            this.Button_Back.Values.ImageStates.ImageCheckedTracking = null;
            this.Button_Back.Values.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Button_Back.Values.Text = "Back";
            this.Button_Back.Click += new System.EventHandler(this.Button_Back_Click);
            // 
            // Label_License
            // 
            this.Label_License.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.Label_License.Location = new System.Drawing.Point(17, 50);
            this.Label_License.Name = "Label_License";
            this.Label_License.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Inherit;
            this.Label_License.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Label_License.Size = new System.Drawing.Size(50, 20);
            this.Label_License.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.Label_License.TabIndex = 22;
            this.Label_License.Text = "License";
            this.Label_License.Values.ExtraText = "";
            this.Label_License.Values.Image = null;
            this.Label_License.Values.Text = "License";
            // 
            // Panel_Register_1
            // 
            this.Panel_Register_1.Controls.Add(this.Button_Cancel_1);
            this.Panel_Register_1.Controls.Add(this.Button_Next_1);
            this.Panel_Register_1.Controls.Add(this.RadioButton_Active);
            this.Panel_Register_1.Controls.Add(this.RadioButton_trail);
            this.Panel_Register_1.Controls.Add(this.Label_Welcome);
            this.Panel_Register_1.Location = new System.Drawing.Point(12, 7);
            this.Panel_Register_1.Name = "Panel_Register_1";
            this.Panel_Register_1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Inherit;
            this.Panel_Register_1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.Panel_Register_1.Size = new System.Drawing.Size(300, 244);
            this.Panel_Register_1.TabIndex = 0;
            // 
            // Button_Cancel_1
            // 
            this.Button_Cancel_1.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.Button_Cancel_1.Location = new System.Drawing.Point(178, 151);
            this.Button_Cancel_1.Name = "Button_Cancel_1";
            this.Button_Cancel_1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.Button_Cancel_1.Size = new System.Drawing.Size(99, 45);
            this.Button_Cancel_1.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("Button_Cancel_1.StateCommon.Back.Image")));
            this.Button_Cancel_1.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.Button_Cancel_1.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.Button_Cancel_1.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.Button_Cancel_1.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.Button_Cancel_1.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Cancel_1.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.Button_Cancel_1.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.Button_Cancel_1.StateNormal.Content.ShortText.Color1 = System.Drawing.Color.Silver;
            this.Button_Cancel_1.StateNormal.Content.ShortText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Cancel_1.TabIndex = 4;
            this.Button_Cancel_1.Text = "Cancel";
            this.Button_Cancel_1.Values.ExtraText = "";
            this.Button_Cancel_1.Values.Image = null;
            this.Button_Cancel_1.Values.ImageStates.ImageCheckedNormal = null;
            this.Button_Cancel_1.Values.ImageStates.ImageCheckedPressed = null;
            this.Button_Cancel_1.Values.ImageStates.ImageCheckedTracking = null;
            this.Button_Cancel_1.Values.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Button_Cancel_1.Values.Text = "Cancel";
            this.Button_Cancel_1.Click += new System.EventHandler(this.Button_Cancel_1_Click);
            // 
            // Button_Next_1
            // 
            this.Button_Next_1.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.Button_Next_1.Location = new System.Drawing.Point(42, 151);
            this.Button_Next_1.Name = "Button_Next_1";
            this.Button_Next_1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.Button_Next_1.Size = new System.Drawing.Size(99, 45);
            this.Button_Next_1.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("Button_Next_1.StateCommon.Back.Image")));
            this.Button_Next_1.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.Button_Next_1.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.Button_Next_1.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.Button_Next_1.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.Button_Next_1.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Next_1.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.Button_Next_1.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.Button_Next_1.StateNormal.Content.ShortText.Color1 = System.Drawing.Color.Silver;
            this.Button_Next_1.StateNormal.Content.ShortText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Next_1.TabIndex = 3;
            this.Button_Next_1.Text = "Next";
            this.Button_Next_1.Values.ExtraText = "";
            this.Button_Next_1.Values.Image = null;
            this.Button_Next_1.Values.ImageStates.ImageCheckedNormal = null;
            this.Button_Next_1.Values.ImageStates.ImageCheckedPressed = null;
            this.Button_Next_1.Values.ImageStates.ImageCheckedTracking = null;
            this.Button_Next_1.Values.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.Button_Next_1.Values.Text = "Next";
            this.Button_Next_1.Click += new System.EventHandler(this.Button_Next_1_Click);
            // 
            // RadioButton_Active
            // 
            this.RadioButton_Active.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.RadioButton_Active.Location = new System.Drawing.Point(85, 113);
            this.RadioButton_Active.Name = "RadioButton_Active";
            this.RadioButton_Active.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Inherit;
            this.RadioButton_Active.Size = new System.Drawing.Size(70, 21);
            this.RadioButton_Active.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.RadioButton_Active.TabIndex = 2;
            this.RadioButton_Active.Text = "Activate";
            this.RadioButton_Active.Values.ExtraText = "";
            this.RadioButton_Active.Values.Image = null;
            this.RadioButton_Active.Values.Text = "Activate";
            // 
            // RadioButton_trail
            // 
            this.RadioButton_trail.Checked = true;
            this.RadioButton_trail.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.RadioButton_trail.Location = new System.Drawing.Point(85, 65);
            this.RadioButton_trail.Name = "RadioButton_trail";
            this.RadioButton_trail.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Inherit;
            this.RadioButton_trail.Size = new System.Drawing.Size(144, 21);
            this.RadioButton_trail.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.RadioButton_trail.TabIndex = 1;
            this.RadioButton_trail.Text = "Use as a trail version";
            this.RadioButton_trail.Values.ExtraText = "";
            this.RadioButton_trail.Values.Image = null;
            this.RadioButton_trail.Values.Text = "Use as a trail version";
            // 
            // Label_Welcome
            // 
            this.Label_Welcome.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.Label_Welcome.Location = new System.Drawing.Point(67, 29);
            this.Label_Welcome.Name = "Label_Welcome";
            this.Label_Welcome.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Inherit;
            this.Label_Welcome.Size = new System.Drawing.Size(176, 21);
            this.Label_Welcome.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.Label_Welcome.TabIndex = 22;
            this.Label_Welcome.Text = "Welcome to HDR Darkroom";
            this.Label_Welcome.Values.ExtraText = "";
            this.Label_Welcome.Values.Image = null;
            this.Label_Welcome.Values.Text = "Welcome to HDR Darkroom";
            // 
            // JPRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 518);
            this.Controls.Add(this.kryptonPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JPRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Register";
            this.Load += new System.EventHandler(this.JPRegister_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JPRegister_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Panel_Register_3)).EndInit();
            this.Panel_Register_3.ResumeLayout(false);
            this.Panel_Register_3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_Register_2)).EndInit();
            this.Panel_Register_2.ResumeLayout(false);
            this.Panel_Register_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_Register_1)).EndInit();
            this.Panel_Register_1.ResumeLayout(false);
            this.Panel_Register_1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel Panel_Register_1;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton RadioButton_Active;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton RadioButton_trail;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel Label_Welcome;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel Panel_Register_2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBox_License;
        private ComponentFactory.Krypton.Toolkit.KryptonButton Button_Cancel_2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton Button_Next_2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton Button_Back;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel Label_License;
        private ComponentFactory.Krypton.Toolkit.KryptonButton Button_Cancel_1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton Button_Next_1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel Panel_Register_3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel Label_Success;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBox_Thank;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBox_Nodes;
        private ComponentFactory.Krypton.Toolkit.KryptonButton Button_Complete;
    }
}
