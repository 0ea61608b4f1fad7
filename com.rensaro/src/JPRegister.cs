/*
 * Runs a three-step registration dialog: the first panel chooses trial or activation, the second
 * takes a license string, and the third confirms success. Moving between steps hides one panel,
 * shows the next and docks it to fill the form. The first step's choice is written to static flags
 * on MainWindow. The isExit field links the cancel, complete and closing handlers: while it is
 * true, cancelling or closing ends the whole process, and only the trial path and Complete clear
 * it before closing the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using com.rensaro.helper.model.Localization;
using com.rensaro.helper.util;

namespace com.rensaro
{
    public partial class JPRegister : KryptonForm
    {
        #region 变量

        MainWindow mainWind;
        MenunLocalization menu;

        public JPRegister(MainWindow mainWindow)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized texts replace the designer's default
            // captions.
            Init();
            this.mainWind = mainWindow;
        }

        #endregion

        #region 初始化

        private void Init()
        {
            this.menu = new MenunLocalization();
            // InitMenumString is called before any of the menu's strings are read below.
            this.menu.InitMenumString();
            this.Text = this.menu.RegistorForOutLineWindowTittle;
            this.Label_Welcome.Text = this.menu.RegistorForOutLineWindowWelcomeTo;
            this.RadioButton_Active.Text = this.menu.RegistorForOutLineWindowActivate;
            this.RadioButton_trail.Text = this.menu.RegistorForOutLineWindowUseAsTrailVersion;
            this.Button_Next_1.Text = this.menu.RegistorForOutLineWindowButtonNext;
            this.Button_Next_2.Text = this.menu.RegistorForOutLineWindowButtonNext;
            this.Button_Cancel_1.Text = this.menu.RegistorForOutLineWindowButtonCancel;
            this.Button_Cancel_2.Text = this.menu.RegistorForOutLineWindowButtonCancel;
            this.Label_License.Text = this.menu.RegistorForOutLineWindowLicense;
            this.Button_Back.Text = this.menu.RegistorForOutLineWindowButtonBack;
            this.Label_Success.Text = this.menu.RegistorForOutLineWindowSuccessf;
            this.TextBox_Thank.Text = this.menu.RegistorForOutLineWindowThankYou;
            this.Button_Complete.Text = this.menu.RegistorForOutLineWindowButtonComplete;
            // The constructor always runs Init, so these localized messages replace the field
            // initializers of licenseNull and licenseError.
            licenseNull = menu.RegistorForOutLineWindowInputYourLicense;
            licenseError = menu.RegistorForOutLineWindowIncorrectLicense;
        }

        #endregion

        #region 第一步

        /// <summary>
        /// 点击下一步 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Next_1_Click(object sender, EventArgs e)
        {
            //设置标准版时是否为试用版 
            if (RadioButton_trail.Checked)
            {
                // Both static MainWindow flags follow the radio choice and stay set after this
                // form closes.
                isTrail = true;
                MainWindow.isJPTrialVersion = true;
                MainWindow.IsFreeVersion = true;
            }
            else
            {
                isTrail = false;
                MainWindow.isJPTrialVersion = false;
                MainWindow.IsFreeVersion = false;
            }

            // The trial path skips the license steps; isExit is cleared first so
            // JPRegister_FormClosing does not end the process.
            if (isTrail)
            {
                isExit = false;
                this.Close();
            }
            else
            {
                // Docking matters because the designer places the three panels side by side on the
                // larger form.
                this.Panel_Register_1.Visible = false;
                this.Panel_Register_2.Visible = true;
                this.Panel_Register_2.Dock = DockStyle.Fill;

            }
        }
        #endregion

        #region 窗体
        /// <summary>
        /// 加载窗体部件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JPRegister_Load(object sender, EventArgs e)
        {
            //调整大小
            this.Size = new Size(Panel_Register_2.Size.Width, Panel_Register_2.Size.Height);
            // The form is resized to one panel's 300x244 size and its minimum and maximum are
            // locked to that size, so it cannot be resized.
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;

            Panel_Register_1.Visible = true;
            Panel_Register_2.Visible = false;
            Panel_Register_3.Visible = false;

            Panel_Register_1.Dock = DockStyle.Fill;
        }


        #endregion

        #region 第一步 点击取消
        private void Button_Cancel_1_Click(object sender, EventArgs e)
        {
            // isExit starts true, so cancelling here normally ends the process; when it is false
            // the click does nothing.
            if (isExit)
            {
                Environment.Exit(0);
            }
        }

        #endregion

        #region 第二部 点击上一步
        /// <summary>
        /// 第二步，点击Back按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Back_Click(object sender, EventArgs e)
        {
            // Going back keeps the earlier radio selection, so Next on step one applies it again.
            this.Panel_Register_2.Visible = false;
            this.Panel_Register_1.Visible = true;
            this.Panel_Register_1.Dock = DockStyle.Fill;

        }

        #endregion

        #region 点击第二部
        /// <summary>
        /// 点击下一步 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Next_2_Click(object sender, EventArgs e)
        {
            // Trimming makes a whitespace-only entry count as empty.
            String licenseString = TextBox_License.Text.Trim();
            //检查license是否合法
            bool isPass = false;
            if (licenseString.Equals(string.Empty))
            {
                // An empty license shows licenseNull in red and returns before GetCode is called.
                TextBox_Nodes.Text = licenseNull;
                TextBox_Nodes.StateCommon.Content.Color1 = Color.Red;
                return;
            }
            // Only an exact match of GetCode's result with this fixed string passes.
            string register = JpRegisterUtil.GetCode(licenseString);
            if (register.Equals("HT20100820"))
            {
                isPass = true;
            }

            //进入第三步
            if (isPass)
            {
                this.Panel_Register_2.Visible = false;
                this.Panel_Register_3.Visible = true;
                // After docking, Label_Success is centered in the panel's new width, e.g. a width
                // of 300 gives x = (300 - 287) / 2 = 6 with integer division; the license is
                // written to the register file only after the check passes.
                this.Panel_Register_3.Dock = DockStyle.Fill;

                //调整位置
                this.Label_Success.Location = new Point((Panel_Register_3.Width - Label_Success.Width) / 2, Label_Success.Location.Y);

                //写入注册文件
                JpRegisterUtil.WriteRegister(licenseString);
            }
            else
            {
                // A rejected license keeps the user on step two with the error shown in red.
                TextBox_Nodes.Text = licenseError;
                TextBox_Nodes.StateCommon.Content.Color1 = Color.Red;
            }


        }

        #endregion

        #region 第二步 点击取消
        private void Button_Cancel_2_Click(object sender, EventArgs e)
        {
            if (isExit)
            {
                Environment.Exit(0);
            }
        }

        #endregion

        #region 第三步
        /// <summary>
        /// 点击完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Complete_Click(object sender, EventArgs e)
        {
            // Clearing isExit lets the form close without ending the process.
            isExit = false;
            this.Close();
        }
        #endregion

        #region 全局变量

        /// <summary>
        /// Overwritten on every Next click in step one.
        /// </summary>
        private bool isTrail = true;//选择试用版 或激活版
        private String licenseError = "Please input  a valid license";//license 非法的提示
        private String licenseNull = "";//license 未输入 
        /// <summary>
        /// Stays true until the trial path or Complete clears it.
        /// </summary>
        private bool isExit = true;//退出程序

        #endregion

        #region 关闭窗口

        /// <summary>
        /// Every close while isExit is true, including the title-bar button, ends the process with
        /// exit code 0.
        /// </summary>
        private void JPRegister_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isExit)
            {
                Environment.Exit(0);
            }
        }
        #endregion
    }
}
