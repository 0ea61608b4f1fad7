/*
 * Everything runs through one static BatchParam, which is filled and handed to the shared batch
 * processor, and three static presets whose param objects are swapped in as BatchParams.param when
 * a tone-mapping radio button is checked. BatchWay_Load has to run first: it restores the folders
 * and choices from the configuration, loads the one preset the configuration names, and creates
 * the localized texts that the run and the progress handler read. btnRun_Click checks both
 * folders, filters and sorts the image files, and cuts them into sets of the chosen size. Each set
 * is named from the parts where its file names differ, then the controls are locked and the
 * processor is started. Reports come back through progress_change, which puts back the brightness
 * value and unlocks the controls at 100%. Stop and closing set _isAbort, abort the processor and
 * restore the same value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using com.rensaro.helper.manager;
using com.rensaro.helper.util;
using ComponentFactory.Krypton.Toolkit;
using com.rensaro.helper.model.args;
using com.rensaro.helper.model.param;
using com.imaging.appbase.model.param;
using com.imaging.appbase.util;
using com.rensaro.helper.model.Localization;
using com.rensaro.image.util;

namespace com.rensaro
{
    /// <summary>
    /// Batch window that groups the images of an input folder into bracketed sets. It hands each
    /// set to the shared batch processor with the chosen alignment and tone-mapping preset, and
    /// writes the choices to the configuration on close.
    /// </summary>
    public class BatchWay : KryptonForm
    {

        /// <summary>
        /// 批处理源图片文件名
        /// </summary>
        private string[] _OrgFileName;
        /// <summary>
        /// 批处理目录下所有照片文件名
        /// </summary>
        private string[] _OrgFileNameAll;
        /// <summary>
        /// 分组后的多维图片文件名
        /// </summary>
        private string[][] _fileName;
        /// <summary>
        /// 批处理目标图片文件名
        /// </summary>
        private string[] _outFileName;
        /// <summary>
        /// 存储分类后的数量
        /// </summary>
        private int[] _ImageTypeNum;

        /// <summary>
        /// Set by Stop and by closing the form; progress reports that arrive afterwards are
        /// ignored.
        /// </summary>
        private bool _isAbort;
        /// <summary>
        /// The window that opened this form; BatchWay_FormClosing makes it visible again.
        /// </summary>
        private MainWindow mainWindow;

        //存储保存这HDR的路径
        string saveFileName;
        /// <summary>
        /// Trimmed output folder, copied from txtSavJpg in btnRun_Click and joined with each set's
        /// base name to form the output paths.
        /// </summary>
        string txtSavJpgFilePath;
        /// <summary>
        /// Folder picked in kryptonButton1_Click; it is only drawn on the progress bar and plays no
        /// part in the output names.
        /// </summary>
        string txtSavHDRFilePath;
        public AlignParam Param;
        /// <summary>
        /// Shots per set; this stays 2 until a run reads the combo box.
        /// </summary>
        int shotsPerSet = 2;
        /// <summary>
        /// Brightness before GetLum, restored after each progress report and on Stop.
        /// </summary>
        int savedLum;//运行前保存的亮度值
        /// <summary>
        /// Read once when the form is created. "JP" resizes and moves the setting buttons in
        /// BatchWay_Load.
        /// </summary>
        string m_langu = ImageHelper.getConfigureManager().getHDRConfig().ProductLanguage;
        /// <summary>
        /// Holds the localized window and message texts that btnRun_Click and progress_change read.
        /// </summary>
        MenunLocalization menu;
        /// <summary>
        /// Subscribes progress_change to the shared batch processor before the form is shown, and
        /// BatchWay_FormClosed removes it again. Stop and the LTE and FTC Setting buttons start
        /// disabled. Both folder boxes are read-only, so folders come only from the dialogs or the
        /// saved configuration.
        /// </summary>
        public BatchWay(MainWindow main)
        {
            
            mainWindow = main;
            InitializeComponent();
            // BatchParams is static, so this writes the method into whatever param object it holds
            // at this moment, shared with any other instance; BatchWay_Load then points
            // BatchParams.param at one of the three presets.
            BatchParams.param.Method = TonemapParam.Methods.FastToneCompression;
            // Delegates for the same method and instance compare equal, so the new EventHandler
            // built in BatchWay_FormClosed equals this one.
            ImageHelper.getBatchManager().getBatchProcessor().addProgressChangedEventHandle(new EventHandler(progress_change));
            btnStop.Enabled = false;
            btnSetLTE.Enabled = false;
            btnSetGB.Enabled = false;
            txtOrgFilePath.ReadOnly = true;
            txtSavJpg.ReadOnly = true;
        }
        /// <summary>
        /// Runs on every progress report from the batch processor. The brightness is restored
        /// before the abort check, so the value GetLum produced for the run does not stay in the
        /// preset, even after a stop.
        /// </summary>
        public void progress_change(object sender, EventArgs e)
        {
            // Only the FastToneCompression branch of btnRun_Click calls GetLum, so only that
            // method needs the value put back; with LTE or FTC checked, Lum is left alone.
            if (BatchParams.param.Method == TonemapParam.Methods.FastToneCompression)
            {
                BatchParams.param.Lum = savedLum;
            }
            // After Stop or closing, late progress reports must not move the bar or re-enable the
            // controls.
            if (_isAbort)
            {
                return;
            }
            // The cast expects the processor to raise the event with BatchArgs; any other
            // EventArgs type throws InvalidCastException here.
            BatchArgs args = (BatchArgs)e;
            // Percent is a fraction, so 0.375 shows as 37. It has to stay within 0..1, because
            // ProgressBar.Value throws outside 0..Maximum (100). The cast truncates, so the finish
            // branch runs only when Percent is exactly 1.0.
            int temp = (int)(args.Percent * 100);
            progressBar1.Value = temp;
            // menu is only set in BatchWay_Load.
            lbProgress.Text = menu.BatchWayWindowTextProgress + temp + "%";
            if (progressBar1.Value == 100)
            {
                
                // Run, Stop and the settings controls go back to their idle state only in this
                // finish branch; reports below 100 just move the bar and the label.
                btnRun.Enabled = true;
                HDRMessageBox.HDRShowError(menu.BatchWayWindowProcessFinish, "YES");
                 
                // EnabledAll also re-enables the Setting button of the checked preset, which
                // DisabledALL turned off when the run started.
                EnabledAll();
                progressBar1.Value = 100;
                btnStop.Enabled = false;
            }
        }


        #region  EnableAllBtn
        /// <summary>
        /// Enables only the alignment, exposure and tone-mapping radio buttons; EnabledAll also
        /// covers the folder buttons, the combo box, the check boxes and the Setting buttons.
        /// </summary>
        private void EnableAllBtn()
        {
            rbNoAlign.Enabled = true;
            rbShiftOnly.Enabled = true;
            rbShiftRotate.Enabled = true;
            rbGuess.Enabled = true;
            rbEXIF.Enabled = true;
            rbLTB.Enabled = true;
            rbLTE.Enabled = true;
            rbGV.Enabled = true;
        }
        #endregion

        #region Original_Click
        /// <summary>
        /// 选择原文件出路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Original_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            string path = ImageHelper.getConfigureManager().getHDRConfig().OpenBatchInputPath;
            // The dialog starts at the last input folder, or at the Desktop when none has been
            // saved. A new choice is stored at once.
            if (String.IsNullOrEmpty(path))
            {
                folderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
            }
            else
            {
                folderBrowserDialog.SelectedPath = path;
            }
            

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Setting Text raises TextChanged, so cbNum_TextChanged enables Run again.
                txtOrgFilePath.Text = folderBrowserDialog.SelectedPath;
                ImageHelper.getConfigureManager().getHDRConfig().OpenBatchInputPath = folderBrowserDialog.SelectedPath;
            }
        }
        #endregion

        #region SortByExtension
        /// <summary>
        /// 插入排序
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string[] SortByExtension(string[] fileName)
        {

            // An empty array gives an empty result without error; btnRun_Click reports the
            // no-pictures case after this call.
            int count = fileName.Length;
            string[] fileNameSort = new string[count];
            // Fields of the elements are written in place below. This works only if _imageType is
            // a value type; with a class, every element would start as null.
            _imageType[] imagetype = new _imageType[count];

            // Each entry keeps the full path for the name comparison; since every path comes from
            // one folder, the file name decides the order.
            for (int i = 0; i < count; i++)
            {
                imagetype[i].ImageName = fileName[i];
                // The extension is taken without the dot. Every name here has passed InitOrgFile
                // and so has an extension; a name without one would make Substring(1, -1) throw.
                imagetype[i].ImageLastName = Path.GetExtension(fileName[i]).Substring(1, Path.GetExtension(fileName[i]).Length - 1);
            }

            // Each pass compares element i with every slot from 0 to i and swaps whenever i
            // belongs before that slot, which leaves slots 0 to i in order after the pass. Example
            // with a.jpg, b.cr2, c.jpg: on the last pass c.jpg is swapped with b.cr2, giving
            // a.jpg, c.jpg, b.cr2. It takes about n squared over two comparisons.
            for (int i = 0; i < count; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    // Extensions in descending order; within one extension the names keep their
                    // ascending order, so a set's shots stay together.
                    int order = String.Compare(imagetype[i].ImageLastName, imagetype[j].ImageLastName);
                    if (order > 0 || order == 0 && String.Compare(imagetype[i].ImageName, imagetype[j].ImageName) < 0)
                    {
                        _imageType temp = imagetype[i];
                        imagetype[i] = imagetype[j];
                        imagetype[j] = temp;
                    }
                }
            }

            // The input array is not changed; a new array in sorted order is returned.
            for (int index = 0; index < count; index++)
            {
                fileNameSort[index] = imagetype[index].ImageName;
            }
            return fileNameSort;

        }
        #endregion

        #region Initfile
        /// <summary>
        /// 将支持的图片文件格式添加到原文件目录中，返回文件路径数组
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private string[] InitOrgFile(string[] fileName)
        {

            int count = fileName.Length;

            // Files keep the order they had in fileName; an empty input or a folder with no images
            // gives an empty array.
            List<string> imageFiles = new List<string>();

            for (int i = 0; i < count; i++)
            {
                // IsImageFileOk compares against lowercase extensions with the dot, so the
                // extension is lowered first. All other files in the folder are left out.
                if (IsImageFileOk(System.IO.Path.GetExtension(fileName[i]).ToLower()))
                {
                    imageFiles.Add(fileName[i]);
                }
            }

            return imageFiles.ToArray();
        }
        #endregion

        #region ImageFile Extname Filter ,Only photo file could be choosed
        /// <summary>
        /// 筛选支持的图片文件格式
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool IsImageFileOk(string fileName)
        {
            // The argument is an extension such as ".jpg" in lowercase, not a file name.
            if (  (fileName == ".bmp")
                || (fileName == ".jpg") || (fileName == ".jpeg") || (fileName == ".jpe")
                || (fileName == ".gif")
                || (fileName == ".png")
                || (fileName == ".tif") || (fileName == ".tiff")
                || (fileName == ".crw") || (fileName == ".cr2") || (fileName == ".nef")
                || (fileName == ".mrw")
                || (fileName == ".arw")
                || (fileName == ".dng")
                || (fileName == ".hdr")
                || (fileName == ".exr")
                || (fileName == ".pef")
                || (fileName == ".orf")
                || (fileName == ".raw")
                || (fileName == ".srf")
                || (fileName == ".raf")
                || (fileName == ".rw2")
                )
            {
                // Extensions outside this list return false, including the empty extension of a
                // name without a dot.
                return true;
            }
            return false;

        }
        #endregion

        #region SaveJpg_Click
        /// <summary>
        /// Wired to btnOpenSave. Unlike Original_Click, the dialog gets no starting folder, and the
        /// choice reaches the configuration only when Run is pressed.
        /// </summary>
        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtSavJpg.Text = folderBrowserDialog.SelectedPath;

                //检查输入、输出目录设定的是否相同，如果相同则提示用户重新选择输出目录。
                if (txtSavJpg.Text == txtOrgFilePath.Text)
                {
                    // The choice stays in the box; btnRun_Click repeats this comparison of the
                    // exact text and stops there.
                    HDRMessageBox.HDRShowError(InputAndOutputFolderShouldBeDifferent, "NOcancel");
                }
            }
        }
        #endregion

        #region SaveHDR_Click
        /// <summary>
        /// 保存HDR方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            // Keeps the chosen folder in txtSavHDRFilePath and draws it on the progress bar;
            // btnRun_Click builds every output path from txtSavJpgFilePath instead.
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtSavHDRFilePath = folderBrowserDialog.SelectedPath;
                DrawPathOnProgressBar(txtSavHDRFilePath);
            }
        }
        #endregion

        #region "Alignment Options"

        // Alignment Method
        private AlignParam.AlignMethod alignMethod = AlignParam.AlignMethod.XY_SHIFT_ONLY;

        /// <summary>
        /// Radio buttons in one group raise CheckedChanged for the button that gains the check and
        /// for the one that loses it. Each handler here acts only on the gain, so alignMethod
        /// always follows the checked button.
        /// </summary>
        private void rbNoAlign_CheckedChanged(object sender, EventArgs e)
        {
            if (rbNoAlign.Checked)
            {
                alignMethod = AlignParam.AlignMethod.NO_ALIGN;
            }
        }

        private void rbShiftOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (rbShiftOnly.Checked)
            {
                alignMethod = AlignParam.AlignMethod.XY_SHIFT_ONLY;
            }
        }

        private void rbShiftRotate_CheckedChanged(object sender, EventArgs e)
        {
            if (rbShiftRotate.Checked)
            {
                // This needs rbShiftRotate checked, and BatchWay_Load hides it; GetAlignParam
                // still handles the value.
                alignMethod = AlignParam.AlignMethod.XY_SHIFT_ROTATE;
            }
        }


        #endregion

        #region RunOption

        /// <summary>
        /// BatchParams is what the processor receives. BatchParams1 to BatchParams3 hold the LTB,
        /// LTE and FTC presets, and BatchParams.param is set to the checked preset's param.
        /// </summary>
        public static BatchParam BatchParams = new BatchParam();
        /// <summary>
        /// The presets are static, so their values outlive the form and carry over to the next
        /// batch window. BatchWay_Load fills only the preset named in the configuration, and the
        /// other two keep what they held before.
        /// </summary>
        public static BatchParam BatchParams1 = new BatchParam();
        public static BatchParam BatchParams2 = new BatchParam();
        public static BatchParam BatchParams3 = new BatchParam();

        /// <summary>
        /// Maps the alignment choice to a preset align parameter. Unknown values fall back to no
        /// alignment.
        /// </summary>
        private AlignParam GetAlignParam(AlignParam.AlignMethod alignMethod)
        {
            AlignParam param = null;
            switch (alignMethod)
            {
                case AlignParam.AlignMethod.NO_ALIGN:
                    param = AlignParam.NoAlign;
                    break;
                case AlignParam.AlignMethod.XY_SHIFT_ONLY:
                    param = AlignParam.xyShiftOnly;
                    break;
                case AlignParam.AlignMethod.XY_SHIFT_ROTATE:
                    // The 8- or 16-bit variant is chosen from the first source file only: raw
                    // input gets the 16-bit one. This reads _OrgFileName[0], so it must run after
                    // the image list is built and found non-empty.
                    if (!ImageUtil.isRaw(_OrgFileName[0]))
                    {
                        param = AlignParam.xy8ShiftAndRotation;
                    }
                    else
                    {
                        param = AlignParam.xy16ShiftAndRotation;
                    }
                    break;
                default:
                    param = AlignParam.NoAlign;
                    break;
            }

            return param;
        }

        #endregion

        private void DrawPathOnProgressBar(string path)
        {
            // Draws the chosen path straight onto the progress bar surface. This is not part of
            // the control's own painting, so the next repaint removes it. The short sleep and
            // DoEvents let it show before the handler returns.
            Graphics g = this.progressBar1.CreateGraphics();//创建Graphics对象
            Font drawFont = new Font("宋体", 10);//创建字体对象
            Brush drawBrush = Brushes.Black;//创建画刷对象
            Point point = new Point(2, 7);//点对象
            g.DrawString(string.Format("{0}", path), drawFont, drawBrush, point);//绘制文字
            System.Threading.Thread.Sleep(50);//线程暂停50毫秒
            Application.DoEvents();//执行消息循环
        }

        #region Btn_Open_Click
        /// <summary>
        /// 实现执行批处理过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRun_Click(object sender, EventArgs e)
        {
            #region 判断路径是否有效，是否一致
            //检查输入路径输出路径是否有效
            ImageHelper.getConfigureManager().getHDRConfig().OpenBatchInputPath = txtOrgFilePath.Text.Trim();
            // Both folders go into the configuration before any check, so a folder that fails the
            // checks below is still stored; BatchWay_Load clears stored folders that no longer
            // exist.
            ImageHelper.getConfigureManager().getHDRConfig().OpenBatchOutputPath = txtSavJpg.Text.Trim();
            // Directory.Exists is false for an empty or missing path, so an empty box is reported
            // here as a folder that cannot be found.
            if (!System.IO.Directory.Exists(txtOrgFilePath.Text))
            {
                HDRMessageBox.HDRShowError(CanNotFindInputFilePath, "nocancel");
                return;
            }
            if (!System.IO.Directory.Exists(txtSavJpg.Text))
            {
                HDRMessageBox.HDRShowError(CanNotFindOutputFilePath, "noCancel");
                return;
            }
            int filenum;

            try
            {
                // This counts every file in the folder, not only images. The check below is only a
                // first test; the image count is checked again after filtering.
                filenum = System.IO.Directory.GetFiles(txtOrgFilePath.Text).Length;
                // GetFiles without a search option lists only the top folder, so images in
                // subfolders are not part of the batch.
                _OrgFileNameAll = System.IO.Directory.GetFiles(txtOrgFilePath.Text);
            }
            catch (Exception es)
            {
                //检测是否有文件在使用导致无法读取文件错误
                HDRMessageBox.HDRShowError(es.Message, "nocancel");
                return;
            }

            // perSet serves only the count test below; the grouping size is parsed again into
            // shotsPerSet further down.
            int perSet = Convert.ToInt32(kcbbNum.Text);
            int fileCount = System.IO.Directory.GetFiles(txtOrgFilePath.Text).Length;

            // 检测文件数量
            if (fileCount < perSet)
            {
                HDRMessageBox.HDRShowError(CheckFileCount, "cancel");
                return;
            }
            // Names are sorted before filtering, so the shots of a bracket, numbered in sequence,
            // sit next to each other for grouping.
            Array.Sort(_OrgFileNameAll);
            // InitOrgFile keeps the sorted order, and SortByExtension then regroups the images by
            // extension.
            _OrgFileName = InitOrgFile(_OrgFileNameAll);
            // From here _OrgFileName runs extension by extension; the grouping below and
            // GetAlignParam both read from it.
            _OrgFileName = SortByExtension(_OrgFileName);



            if (txtOrgFilePath.Text == "")
            {
                btnRun.Enabled = false;
                HDRMessageBox.HDRShowError(NoInputFolderIsSelected, "NOcancel");
                return;
            }
            else
            {
                btnRun.Enabled = true;
            }

            if (txtSavJpg.Text == "")
            {
                HDRMessageBox.HDRShowError(NoOutputFolderIsSelected, "NOcancel");
                btnRun.Enabled = true;
                return;
            }
            else
            {
                if (txtSavJpg.Text == txtOrgFilePath.Text)
                {
                    HDRMessageBox.HDRShowError(InputAndOutputFolderShouldBeDifferent, "NOcancel");
                    return;
                }
            }
            #endregion


            // Later joined with each set's base name; trimming keeps it in line with the value
            // stored in the configuration.
            txtSavJpgFilePath = txtSavJpg.Text.Trim();

            // 执行批处理;
            BatchParams.type = BatchParam.SaveType.SAVE16_AND_JPEG;
            // SAVEJPEG when the JPG box is ticked, otherwise SAVE16_AND_JPEG; the HDR box is
            // passed separately as is32BitSave further down.
            if (chkSaveJpg.Checked)
            {
                BatchParams.type = BatchParam.SaveType.SAVEJPEG;
            }
            // At least one output format must be chosen.
            if (!chkJpgHdr.Checked &&  !chkSaveJpg.Checked)
            {
                HDRMessageBox.HDRShowError(PleaseSelectThePictureFormat, "nocancel");
                return;
            }

            // "ALL" puts every image into a single set.
            if (kcbbNum.Text == "ALL")
            {
                // With ALL, the single-shot branch applies only to a folder with one image;
                // otherwise every image must share one extension for the single set to complete.
                this.shotsPerSet = _OrgFileName.Length;
            }
            else
            {

                // The designer list offers 1 to 10, starting at 3.
                this.shotsPerSet = int.Parse(kcbbNum.Text);
            }


            int LenFileName = _OrgFileName.Length;
            // One slot per image. A slot stays null until its set is completed, and the check
            // after grouping uses that null.
            _outFileName = new string[LenFileName];


            if (LenFileName == 0)
            {
                HDRMessageBox.HDRShowError(CanNotFindAnyPictures, "jj");
                // LenFileName counts images after filtering, so a folder that passed the file
                // count test with only other files stops here.
                return;
            }


            // One row per image is always enough, since there are never more sets than images.
            string[][] tempFileNames = new string[LenFileName][];
            for (int i1 = 0; i1 < LenFileName; ++i1)
            {
                // Every row gets shotsPerSet slots, including rows that never receive a set.
                tempFileNames[i1] = new string[this.shotsPerSet];
            }


            int j = 0;
            #region 分组
            // With one shot per set, every image is its own set and keeps its base name for the
            // output.
            if (shotsPerSet == 1)
            {
                // i and k advance together, so image i becomes set i. Example: C:\in\a.jpg with
                // output folder D:\out gets the output name D:\out\a, without extension.
                for (int i = 0, k = 0; i < _OrgFileName.Length; i++, k++)
                {
                    string outName2 = Path.GetFileNameWithoutExtension(_OrgFileName[i]);
                    tempFileNames[k][0] = _OrgFileName[i];
                    outName2 = Path.Combine(txtSavJpgFilePath, outName2);
                    _outFileName[k] = outName2;
                    j = k;
                }
            }
            else
            {
                // Walks the sorted image list and cuts it into sets of shotsPerSet consecutive
                // files with the same extension, compared case-insensitively. fileIndex is the next
                // unused file and setIndex is the slot being filled. The loop stops before the last
                // file, so the last file never opens a set of its own, and a trailing run shorter
                // than shotsPerSet is dropped.
                for (int fileIndex = 0, setIndex = 0; fileIndex < _OrgFileName.Length - 1; setIndex++)
                {
                    // shotCount counts the files added after the first one, so a set is complete
                    // when it reaches shotsPerSet - 1.
                    int shotCount = 0;
                    // 取输出部分文件名/标头
                    string outName = Path.GetFileNameWithoutExtension(_OrgFileName[fileIndex]);

                    // A failed attempt leaves its names in this row. The next completed set at the
                    // same index fills slots 0 to shotsPerSet - 1 and so overwrites all of them.
                    tempFileNames[setIndex][0] = _OrgFileName[fileIndex];
                    // Collects shotsPerSet - 1 more files after the first one. A change of
                    // extension ends the attempt and moves fileIndex onto the file with the new
                    // extension, so that file can open the next set.
                    while ((shotCount < shotsPerSet - 1) && (fileIndex < _OrgFileName.Length - 1))
                    {
                        //判断文件名是否符合输出方法（扩展名）
                        if (Path.GetExtension(_OrgFileName[fileIndex]).ToLower() == Path.GetExtension(_OrgFileName[fileIndex + 1]).ToLower())
                        {
                            fileIndex++;


                            // 取输出部分文件名/标头
                            int firstDifference = GetFirstDifferenceIndex(_OrgFileName[fileIndex - 1], _OrgFileName[fileIndex]);

                            // Each file is compared with the file just before it. Example with
                            // shotsPerSet 3 and C:\p\IMG_0009.jpg, IMG_0010.jpg and IMG_0011.jpg:
                            // outName starts as IMG_0009. The second file adds "_10", with the
                            // first difference at 11 and the dot at 13. The third adds "_1", with
                            // the first difference at 12. The set is named IMG_0009_10_1.
                            outName = outName + "_" + _OrgFileName[fileIndex].Substring(firstDifference, _OrgFileName[fileIndex].LastIndexOf('.') - firstDifference);
                            shotCount++;


                            // 添加文件路径为临时文件
                            tempFileNames[setIndex][shotCount] = _OrgFileName[fileIndex];
                        }
                        else
                        {
                            // 类型变动跳出循环
                            fileIndex++;
                            break;
                        }
                    }//end of while
                    //判断匹配是否成功<符合要求后开始添加文件名输出>
                    if (shotCount == shotsPerSet - 1)
                    {
                        outName = Path.Combine(txtSavJpgFilePath, outName);
                        // The name has no extension and is stored at the same index as its row in
                        // tempFileNames, so names and sets stay paired.
                        _outFileName[setIndex] = outName;
                        j = setIndex;
                        // Moves fileIndex past the set's last file, so the next set starts on an
                        // unused file.
                        fileIndex++;
                    }
                    else
                    {
                        // Together with the for loop's setIndex++, this leaves the slot index
                        // unchanged, so the next attempt reuses the same row. Example: a.jpg,
                        // b.jpg, c.cr2 with shotsPerSet 3 stops at c.cr2 with one extra shot. No
                        // set completes and no output name is set.
                        setIndex--;
                    }

                }

            }
            #endregion
            // j held the index of the last completed set, so j + 1 is the number of sets. With no
            // completed set, j stays 0 and the count is still 1; the null check below covers that
            // case.
            j++;



            string[][] groupedFileName = new string[j][];
            string[] groupedOutFileName = new string[j];
            for (int i = 0; i < j; ++i)
            {
                groupedFileName[i] = new string[shotsPerSet];
                // The row from tempFileNames is assigned by reference, not copied, and it replaces
                // the array created on the line above.
                groupedFileName[i] = tempFileNames[i];
                groupedOutFileName[i] = _outFileName[i];
            }

            // A null first output name means no set of shotsPerSet files was completed.
            if (groupedOutFileName[0] == null)
            {
                HDRMessageBox.HDRShowError(CanNotGroupThesePictures, "ca");
                return;
            }


            // The controls stay locked until progress_change reports 100% or Stop is pressed.
            DisabledALL();
            btnStop.Enabled = true;
            btnRun.Enabled = false;
            // The bar starts at 3 while the label reads 0%; the first report overwrites both.
            progressBar1.Value = 3;
            lbProgress.Text = menu.BatchWayWindowTextProgress + " 0%";
            // progress_change compares the bar with 100 to detect the end, so Maximum has to stay
            // 100.
            this.progressBar1.Maximum = 100;
            // Only completed sets are handed over; files dropped during grouping are not in
            // groupedFileName.
            BatchParams.filenames = groupedFileName;
            BatchParams.outfilenames = groupedOutFileName;
            BatchParams.is32BitSave = chkJpgHdr.Checked;
            // GetAlignParam reads _OrgFileName[0] for the rotate option; an empty list has already
            // returned above.
            BatchParams.alignParam = GetAlignParam(alignMethod);

            //选择模式
            if (BatchParams.param.Method == TonemapParam.Methods.FastToneCompression)
            {
                // GetLum replaces Lum with the value the processor uses. savedLum keeps the slider
                // value so progress_change and btn_Stop_Click can put it back, and the saved
                // preset does not drift from run to run.
                savedLum = BatchParams.param.Lum;
                BatchParams.param.Lum=GetLumValue.GetLum(BatchParams.param.Lum);
                try
                {
                    // Cleared right before starting, so reports from this run update the bar even
                    // when a Stop in an earlier run left it true.
                    _isAbort = false;

                    //判断机器码的生成是否为正版软件
                    BatchParams.isTrial = MainWindow.IsFreeVersion;
                    // An exception from this call is shown in a message box. The controls locked
                    // above stay locked, and Stop, enabled at the end, unlocks them and restores
                    // Lum.
                    ImageHelper.getBatchManager().runBatchProcessor(BatchParams);
                }
                catch (Exception es)
                {
                    MessageBox.Show(es.Message);
                }
            }
            else
            {
                try
                {
                    _isAbort = false;

                    //判断机器码的生成是否为正版软件
                    BatchParams.isTrial = MainWindow.IsFreeVersion;
                    ImageHelper.getBatchManager().runBatchProcessor(BatchParams);
                    // Writes the offset to the console after the call returns; nothing on screen
                    // shows it.
                    Console.WriteLine("LumOffset is :" + BatchParams.param.TmoParam.LumOffset.ToString());
                }
                catch (Exception es)
                {
                    MessageBox.Show(es.Message);
                }
            }
            // Stop stays enabled once the call returns, whether it started the run or threw.
            btnStop.Enabled = true;
        }

        #endregion


        #region 获取两个字符串中的字符开始不同的下标
        /// <summary>
        /// 获取两个字符串中的字符开始不同的下标
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns></returns>
        private int GetFirstDifferenceIndex(string s1, string s2)
        {
            // Returns the first index where s1 and s2 differ, or s1.Length if s2 starts with all
            // of s1. Any s1 of length 0 or 1 gives 1. s2 must reach at least that far, or
            // s2[index] throws. Example: "C:\p\IMG_0009.jpg" and "C:\p\IMG_0010.jpg" differ first
            // at index 11. The caller then takes "10" up to the dot.
            if (s1.Length > 1)
            {
                int length = s1.Length;
                for (int index = 0; index < length; ++index)
                {
                    if (s1[index] != s2[index])
                    {
                        return index;
                    }
                }

                return length;
            }
            else
                return 1;
        }
        #endregion
        #region Disabled and Enabled ALL SetButton
        /// <summary>
        /// btnStop, btnRun and the read-only folder boxes are left to the caller, which sets Stop
        /// and Run right after this call.
        /// </summary>
        private void DisabledALL()
        {
            btnOpenOrg.Enabled = false;
            btnOpenSave.Enabled = false;
            btnOpen.Enabled = false;
            btnSetLTB.Enabled = false;
            btnSetLTE.Enabled = false;
            btnSetGB.Enabled = false;
            kcbbNum.Enabled = false;
            rbEXIF.Enabled = false;
            rbGuess.Enabled = false;
            rbNoAlign.Enabled = false;
            rbShiftOnly.Enabled = false;
            rbShiftRotate.Enabled = false;
            rbLTB.Enabled = false;
            rbLTE.Enabled = false;
            rbGV.Enabled = false;
            chkJpgHdr.Enabled = false;
            chkSaveJpg.Enabled = false;
        }
        /// <summary>
        /// btnStop and btnRun are not touched here; each caller sets them itself.
        /// </summary>
        private void EnabledAll()
        {
            btnOpenOrg.Enabled = true;
            btnOpenSave.Enabled = true;
            btnOpen.Enabled = true;
            kcbbNum.Enabled = true;
            rbEXIF.Enabled = true;
            rbGuess.Enabled = true;
            rbNoAlign.Enabled = true;
            rbShiftOnly.Enabled = true;
            rbShiftRotate.Enabled = true;
            rbLTB.Enabled = true;
            rbLTE.Enabled = true;
            rbGV.Enabled = true;
            chkJpgHdr.Enabled = true;
            chkSaveJpg.Enabled = true;
            // Each Setting button is usable only for the checked preset.
            if (rbLTB.Checked)
            {
                rbLTB.Enabled = true;
                btnSetLTB.Enabled = true;
            }
            if (rbLTE.Checked)
            {
                rbLTE.Enabled = true;
                btnSetLTE.Enabled = true;
            }
            if (rbGV.Checked)
            {
                rbGV.Enabled = true;
                btnSetGB.Enabled = true;
            }
        }
        #endregion

        private void BatchWay_Load(object sender, EventArgs e)
        {
            // Only no alignment and shift-only are offered.
            rbShiftRotate.Visible = false;
            if (m_langu.Equals("JP"))
            {
                // At x 189 with width 58, each Setting button ends at 247; the designer's 85-pixel
                // buttons at x 203 end at 288.
                Size size = new Size(58,25);
                this.btnSetLTE.Size = this.btnSetGB.Size = this.btnSetLTB.Size = size;
                this.btnSetLTB.Location = new Point(189, this.btnSetLTB.Location.Y);
                this.btnSetLTE.Location = new Point(189, this.btnSetLTE.Location.Y);
                this.btnSetGB.Location = new Point(189, this.btnSetGB.Location.Y);
            }
            
            //如果原来有配置文件
            if (ImageHelper.getConfigureManager().getHDRConfig().OpenBatchInputPath != null)
            {
                // A saved folder that no longer exists is cleared rather than shown.
                if (!System.IO.Directory.Exists(ImageHelper.getConfigureManager().getHDRConfig().OpenBatchInputPath))
                {
                    // Only a null value skips this step; an empty stored string fails
                    // Directory.Exists and also leaves the box empty.
                    this.txtOrgFilePath.Text = string.Empty;
                }
                else
                {
                    this.txtOrgFilePath.Text = ImageHelper.getConfigureManager().getHDRConfig().OpenBatchInputPath;
                }
            }

            // The output folder follows the same rule as the input folder.
            if (ImageHelper.getConfigureManager().getHDRConfig().OpenBatchOutputPath != null)
            {
                if (!System.IO.Directory.Exists(ImageHelper.getConfigureManager().getHDRConfig().OpenBatchOutputPath))
                {
                    this.txtSavJpg.Text = string.Empty;
                }
                else
                {
                    this.txtSavJpg.Text = ImageHelper.getConfigureManager().getHDRConfig().OpenBatchOutputPath;
                }
            }
            // Any stored value other than "NoAlignment" selects shift-only alignment. Closing
            // saves shift-only as "FastAlignment".
            if (ImageHelper.getConfigureManager().getHDRConfig().BatchAlignmentWay.Equals("NoAlignment"))
            {
                // Checking rbNoAlign raises rbNoAlign_CheckedChanged, which sets alignMethod to
                // NO_ALIGN.
                this.rbNoAlign.Checked = true;
            }
            else
            {
                // rbShiftOnly is already checked by the designer, so no event fires; alignMethod
                // already starts as XY_SHIFT_ONLY.
                this.rbShiftOnly.Checked = true;
            }
            if (ImageHelper.getConfigureManager().getHDRConfig().BatchWayExposureWay.Equals("EXIF"))
            {
                // rbEXIF is checked by the designer, so only the Guess case changes anything;
                // within this window the choice is read again only when it is saved on close.
                this.rbEXIF.Checked = true;
            }
            else
            {
                this.rbGuess.Checked = true;
            }
            // Tone mapping values come from the configuration as strings. Convert.ToInt32 gives 0
            // for null and throws on text that is not a number.
            if (ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingMethod.Equals("LTB"))
            {
                // rbLTB is already checked by the designer, so this assignment raises no event.
                // That is why the method is set explicitly below.
                this.rbLTB.Checked = true;

                //显示保存的参数

                //批处理
                #region 本地批处理数据
                String LCintensity = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingStrength;
                String LClum = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingBrightness;
                // The nine configuration keys are used by position. For this preset, the
                // Saturation and FillLight slots carry brightness and saturation; for the other
                // two presets they carry gamma and light. SaveBatchConfigParams writes them back
                // in the same order, so both lists must change together.
                String LCbrightness = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingSaturation;
                String LCsaturation = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingFillLight;
                String LCroffset = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingR;
                String LCgoffset = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingG;
                String LCboffset = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingB;
                String LCblackpoint = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingBlackPoint;
                String LCwhitepoint = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingWhitePoint;
                BatchParams1.param.Intensity = Convert.ToInt32(LCintensity);
                BatchParams1.param.Lum = Convert.ToInt32(LClum);
                // Brightness and saturation are stored as integers times 50. A stored 75 loads as
                // 1.5, and BatchWay_FormClosing writes (int)(1.5 * 50) = 75 back.
                BatchParams1.param.Brightness = Convert.ToInt32(LCbrightness) / 50f;
                BatchParams1.param.Saturation = Convert.ToInt32(LCsaturation) / 50f;
                BatchParams1.param.Roffset = Convert.ToInt32(LCroffset);
                BatchParams1.param.Goffset = Convert.ToInt32(LCgoffset);
                BatchParams1.param.Boffset = Convert.ToInt32(LCboffset);
                BatchParams1.param.BlackPoint = Convert.ToInt32(LCblackpoint);
                BatchParams1.param.WhitePoint = Convert.ToInt32(LCwhitepoint);
                BatchParams1.param.Method = TonemapParam.Methods.FastToneCompression;
                // From here BatchParams.param is the LTB preset's param, which btnRun_Click passes
                // to the processor.
                BatchParams.param = BatchParams1.param;
                #endregion

            }
            else if (ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingMethod.Equals("LTE"))
            {
                // Setting Checked raises rbLTE_CheckedChanged, which makes this preset current and
                // sets its method before its values are read here.
                this.rbLTE.Checked = true;

                #region 本地批处理数据
                String LCintensity = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingStrength;
                String LClum = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingBrightness;
                String LCgamma = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingSaturation;
                String LClight = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingFillLight;
                String LCroffset = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingR;
                String LCgoffset = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingG;
                String LCboffset = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingB;
                String LCblackpoint = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingBlackPoint;
                String LCwhitepoint = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingWhitePoint;
                BatchParams2.param.Intensity = Convert.ToInt32(LCintensity);
                BatchParams2.param.Lum = Convert.ToInt32(LClum);
                BatchParams2.param.Gamma = Convert.ToInt32(LCgamma);
                BatchParams2.param.Light = Convert.ToInt32(LClight);
                BatchParams2.param.Roffset = Convert.ToInt32(LCroffset);
                BatchParams2.param.Goffset = Convert.ToInt32(LCgoffset);
                BatchParams2.param.Boffset = Convert.ToInt32(LCboffset);
                BatchParams2.param.BlackPoint = Convert.ToInt32(LCblackpoint);
                BatchParams2.param.WhitePoint = Convert.ToInt32(LCwhitepoint);
                BatchParams1.param.Method = TonemapParam.Methods.Photographic;
                BatchParams.param = BatchParams2.param;
                #endregion
            }
            else
            {
                // Checking rbGV raises rbGV_CheckedChanged, which points BatchParams.param at
                // BatchParams3.param with GradientDomain. It also unchecks rbLTB, whose handler
                // disables btnSetLTB.
                this.rbGV.Checked = true;

                #region 本地批处理数据
                String LCintensity = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingStrength;
                String LClum = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingBrightness;
                String LCgamma = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingSaturation;
                String LClight = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingFillLight;
                String LCroffset = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingR;
                String LCgoffset = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingG;
                String LCboffset = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingB;
                String LCblackpoint = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingBlackPoint;
                String LCwhitepoint = ImageHelper.getConfigureManager().getHDRConfig().BatchToneMappingWhitePoint;
                BatchParams3.param.Intensity = Convert.ToInt32(LCintensity);
                BatchParams3.param.Lum = Convert.ToInt32(LClum);
                BatchParams3.param.Gamma = Convert.ToInt32(LCgamma);
                BatchParams3.param.Light = Convert.ToInt32(LClight);
                BatchParams3.param.Roffset = Convert.ToInt32(LCroffset);
                BatchParams3.param.Goffset = Convert.ToInt32(LCgoffset);
                BatchParams3.param.Boffset = Convert.ToInt32(LCboffset);
                BatchParams3.param.BlackPoint = Convert.ToInt32(LCblackpoint);
                BatchParams3.param.WhitePoint = Convert.ToInt32(LCwhitepoint);
                BatchParams1.param.Method = TonemapParam.Methods.GradientDomain;
                BatchParams.param = BatchParams3.param;
                #endregion
            }

            // The constructor does not disable btnSetLTB, and rbLTB raises no event when it is
            // already checked, so this line brings the button into step with the radio button.
            btnSetLTB.Enabled = rbLTB.Checked;
            // The message strings are filled only here and stay empty until Load runs.
            menu = new MenunLocalization();
            menu.InitMenumString();
            this.Text = menu.BatchWayWindowTittle;
            this.lab1.Text = menu.BatchWayWindowTextInput;
            this.lab2.Text = menu.BatchWayWindowTextOutput;
            this.lbProgress.Text = menu.BatchWayWindowTextProgress;
            this.chkJpgHdr.Text = menu.BatchWayWindowTextSaveAsHDR;
            this.chkSaveJpg.Text = menu.BatchWayWindowTextSaveAsJPG;
            this.lab4.Text = menu.BatchWayWindowTextSelect;
            this.lab5.Text = menu.BatchWayWindowTextImagesAtATime;
            this.btnStop.Text = menu.BatchWayWindowStopButton;
            this.btnRun.Text = menu.BatchWayWindowRunButton;
            this.btnOpen.Text = menu.BatchWayWindowCloseButton;
            this.btnSetLTB.Text = menu.BatchWayWindowSettingButton;
            this.btnSetLTE.Text = menu.BatchWayWindowSettingButton;
            this.btnSetGB.Text = menu.BatchWayWindowSettingButton;
            this.khgAlign.ValuesPrimary.Heading = menu.BatchWayWindowAlignmentTittle;
            this.rbNoAlign.Text = menu.BatchWayWindowAlignmentNoAlignment;
            this.rbShiftOnly.Text = menu.BatchWayWindowAlignmentAlignment;
            this.khgExposure.ValuesPrimary.Heading = menu.BatchWayWindowExposureTittle;
            this.rbEXIF.Text = menu.BatchWayWindowExposureEXIF;
            this.rbGuess.Text = menu.BatchWayWindowExposureGuess;
            this.khgToneMapping.ValuesPrimary.Heading = menu.BatchWayWindowToneMappingTittle;
            this.rbLTB.Text = menu.BatchWayWindowToneMappingLTB;
            this.rbLTE.Text = menu.BatchWayWindowToneMappingLTE;
            this.rbGV.Text = menu.BatchWayWindowToneMappingFTC;            
            // The copies below are the error texts that btnRun_Click and kryptonButton2_Click
            // show.
            CanNotFindInputFilePath = menu.CanNotFindInputFilePath;
            CanNotFindOutputFilePath = menu.CanNotFindOutputFilePath;
            CheckFileCount = menu.CheckFileCount;            
            NoInputFolderIsSelected = menu.NoInputFolderIsSelected;
            NoOutputFolderIsSelected = menu.NoOutputFolderIsSelected;
            InputAndOutputFolderShouldBeDifferent = menu.InputAndOutputFolderShouldBeDifferent;
            PleaseSelectThePictureFormat = menu.PleaseSelectThePictureFormat;
            CanNotFindAnyPictures = menu.CanNotFindAnyPictures;            
            CanNotGroupThesePictures = menu.CanNotGroupThesePictures;
        }
        private string CanNotFindInputFilePath = string.Empty;
        private string CanNotFindOutputFilePath = string.Empty;
        private string CheckFileCount = string.Empty;
        private string NoInputFolderIsSelected = string.Empty;
        private string NoOutputFolderIsSelected = string.Empty;
        private string InputAndOutputFolderShouldBeDifferent = string.Empty;
        private string PleaseSelectThePictureFormat = string.Empty;
        private string CanNotFindAnyPictures = string.Empty;        
        private string CanNotGroupThesePictures = string.Empty;

        private void btnSetLTB_Click(object sender, EventArgs e)
        {
            
            // Sets the method on whatever BatchParams.param holds. The button is enabled only
            // while rbLTB is checked, and then that is BatchParams1.param.
            BatchParams.param.Method = TonemapParam.Methods.FastToneCompression;
            Setting setting = new Setting(TonemapParam.Methods.FastToneCompression);//执行LocalTonemap窗体
            // ToneType follows ToneNum: 1 is LTB, 2 is LTE, 3 is FTC.
            setting.ToneType = (int)ToneNum.LTB;//执行Method方法
            
            // ShowDialog blocks this handler until the settings window closes.
            setting.ShowDialog();
        }

        /// <summary>
        /// Only the button that became checked switches BatchParams.param. The one that lost its
        /// check just disables its Setting button.
        /// </summary>
        private void rbLTB_CheckedChanged(object sender, EventArgs e)
        {
            if (rbLTB.Checked)
            {
                btnSetLTB.Enabled = true;
                // LTB pairs with FastToneCompression, the only method for which btnRun_Click runs
                // GetLum and keeps the slider value in savedLum.
                BatchParams.param = BatchParams1.param;
                BatchParams.param.Method = TonemapParam.Methods.FastToneCompression;
            }
            else
            {
                btnSetLTB.Enabled = false;
            }
            
        }

        private void rbLTE_CheckedChanged(object sender, EventArgs e)
        {
            if (rbLTE.Checked)
            {
                btnSetLTE.Enabled = true;
                BatchParams.param = BatchParams2.param;
                BatchParams.param.Method = TonemapParam.Methods.Photographic;
            }
            else
            {
                btnSetLTE.Enabled = false;
            }
        }

        private void rbGV_CheckedChanged(object sender, EventArgs e)
        {
            if (rbGV.Checked)
            {
                btnSetGB.Enabled = true;
                // The third button, shown as FTC, pairs with GradientDomain; FastToneCompression
                // belongs to LTB.
                BatchParams.param = BatchParams3.param;
                BatchParams.param.Method = TonemapParam.Methods.GradientDomain;
            }
            else
            {
                btnSetGB.Enabled = false;
            }
        }
        /// <summary>
        /// Same pattern as btnSetLTB_Click, for the LTE preset with Photographic and ToneType 2.
        /// </summary>
        private void btnSetLTE_Click(object sender, EventArgs e)
        {
            BatchParams.param.Method = TonemapParam.Methods.Photographic;
            Setting setting = new Setting(TonemapParam.Methods.Photographic);
            setting.ToneType = (int)ToneNum.LTE;//执行Method方法
            setting.ShowDialog();
        }
        /// <summary>
        /// Same pattern for the third preset, with GradientDomain and ToneType 3.
        /// </summary>
        private void btnSetGB_Click(object sender, EventArgs e)
        {
             BatchParams.param.Method = TonemapParam.Methods.GradientDomain;
            Setting setting = new Setting(TonemapParam.Methods.GradientDomain);//执行LocalTonemap窗体
            setting.ToneType = (int)ToneNum.FTC;//执行Method方法
            setting.ShowDialog();
        }

        /// <summary>
        /// -1 until the HDR box first changes, then 1 for checked and 0 for unchecked.
        /// </summary>
        private int HDRvisible = -1;

        /// <summary>
        /// is32BitSave follows the HDR check box right away; btnRun_Click sets it again from the
        /// box.
        /// </summary>
        private void chkJpgHdr_CheckedChanged(object sender, EventArgs e)
        {
            if (chkJpgHdr.Checked)
            {
                HDRvisible = 1;
                BatchParams.is32BitSave = chkJpgHdr.Checked;
            }
            else
            {
                HDRvisible = 0;
                BatchParams.is32BitSave = false;
            }
        }
        /// <summary>
        /// Filters again the file list stored by the last Run; btnRun_Click rebuilds both lists
        /// itself before grouping.
        /// </summary>
        private void cbNum_SelectedIndexChanged(object sender, EventArgs e)
        {
                _OrgFileName = InitOrgFile(_OrgFileNameAll);
        }


        private void btn_Stop_Click(object sender, EventArgs e)
        {
            if (ImageHelper.getBatchManager().getBatchProcessor() != null && BatchParams.param.Method == TonemapParam.Methods.FastToneCompression)
            {
                // Lum is put back before the abort, so the preset keeps the slider value even if
                // no further report arrives.
                BatchParams.param.Lum = savedLum;
            }

            // _isAbort is set before abort() so that reports raised while stopping are ignored.
            _isAbort = true;
            ImageHelper.getBatchManager().getBatchProcessor().abort();
            EnabledAll();
            btnStop.Enabled = false;
            btnRun.Enabled = true;
            btnOpen.Enabled = true;
            // The bar goes back to 0, while lbProgress keeps the last percentage it showed.
            progressBar1.Value = 0;
        }

        /// <summary>
        /// Wired to lbProgress.Paint in the designer; it adds no drawing.
        /// </summary>
        private void lbProgress_Paint(object sender, PaintEventArgs e)
        {

        }

        private void rbGuess_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to both folder boxes, so any path change makes Run available again.
        /// </summary>
        private void cbNum_TextChanged(object sender, EventArgs e)
        {
            if (txtOrgFilePath.Text != null)
            {
                btnRun.Enabled = true;
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {

        }

        #region 退出窗口
        private void btnOpen_Click_1(object sender, EventArgs e)
        {
            // Close raises FormClosing, which stops any run and saves the settings, and then
            // FormClosed.
            Close();
        }
        #endregion

        private void BatchWay_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after BatchWay_FormClosing, so the processor has already been aborted when the
            // handler is removed.
            ImageHelper.getBatchManager().getBatchProcessor().removeProgressChangedEventHandle(new EventHandler(progress_change));
        }

        #region 窗口关闭时触发
        //图片处理完成后一次性保存。
        private void BatchWay_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing stops any run first, then saves the current choices and the checked preset's
            // values on every close.
            MainWindow.mBatchForm = null;
            _isAbort = true;
            // abort is called on every close, including when no run was started.
            ImageHelper.getBatchManager().getBatchProcessor().abort();
            mainWindow.Visible = true;
            String AlignmentWay = String.Empty;
            String Exposure = String.Empty;
            String Toning = String.Empty;
            if (this.rbNoAlign.Checked == true)
            {
                AlignmentWay = "NoAlignment";
            }
            else
            {
                AlignmentWay = "FastAlignment";
            }
            if (this.rbEXIF.Checked == true)
            {
                Exposure = "EXIF";
            }
            else
            {
                Exposure = "Guess";
            }
            if (this.rbLTB.Checked == true)
            {
                Toning = "LTB";
            }
            else if (this.rbLTE.Checked == true)
            {
                Toning = "LTE";
            }
            else
            {
                // The third preset is saved as "FTC". BatchWay_Load treats any value other than
                // "LTB" or "LTE" as that preset.
                Toning = "FTC";
            }
            // The three choices are saved as text: NoAlignment or FastAlignment, EXIF or Guess,
            // and LTB, LTE or FTC.
            ImageHelper.GetSaveBatchDefaultParams().SaveBatchWay(AlignmentWay, Exposure, Toning);
            if (this.rbLTB.Checked == true)
            {
                // Only the checked preset is written, into the nine shared keys, so the other two
                // presets are not saved; BatchWay_Load reads these keys back into whichever preset
                // they name.
                ImageHelper.GetSaveBatchDefaultParams().SaveBatchConfigParams(
                        BatchParams1.param.Intensity.ToString()
                    , BatchParams1.param.Lum.ToString()
                    , ((int)(BatchParams1.param.Brightness * 50)).ToString()
                    , ((int)(BatchParams1.param.Saturation * 50)).ToString()
                    , BatchParams1.param.Roffset.ToString()
                    , BatchParams1.param.Goffset.ToString()
                    , BatchParams1.param.Boffset.ToString()
                    , BatchParams1.param.BlackPoint.ToString()
                    , BatchParams1.param.WhitePoint.ToString());
            }
            else if(this.rbLTE.Checked==true)
            {
                // LTE writes Gamma and Light unscaled into the two keys that LTB fills with
                // brightness and saturation times 50.
                ImageHelper.GetSaveBatchDefaultParams().SaveBatchConfigParams(
                        BatchParams2.param.Intensity.ToString()
                    , BatchParams2.param.Lum.ToString()
                    , BatchParams2.param.Gamma.ToString()
                    , BatchParams2.param.Light.ToString()
                    , BatchParams2.param.Roffset.ToString()
                    , BatchParams2.param.Goffset.ToString()
                    , BatchParams2.param.Boffset.ToString()
                    , BatchParams2.param.BlackPoint.ToString()
                    , BatchParams2.param.WhitePoint.ToString());
            }
            else
            {
                ImageHelper.GetSaveBatchDefaultParams().SaveBatchConfigParams(
                        BatchParams3.param.Intensity.ToString()
                    , BatchParams3.param.Lum.ToString()
                    , BatchParams3.param.Gamma.ToString()
                    , BatchParams3.param.Light.ToString()
                    , BatchParams3.param.Roffset.ToString()
                    , BatchParams3.param.Goffset.ToString()
                    , BatchParams3.param.Boffset.ToString()
                    , BatchParams3.param.BlackPoint.ToString()
                    , BatchParams3.param.WhitePoint.ToString());
            }
        }
        #endregion

        private void chkSaveJpg_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same numbers as the ToneType values passed to Setting.
        /// </summary>
        private enum ToneNum
        {
            LTB = 1,
            LTE = 2,
            FTC = 3,  
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds kryptonManager, the only component created with this container; Dispose releases
        /// it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Disposes the container first; base.Dispose then releases the form and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the handlers used above. btnOpenOrg goes to
        /// Original_Click, btnOpenSave to kryptonButton2_Click and btnOpen to btnOpen_Click_1. Both
        /// folder boxes go to cbNum_TextChanged, and the alignment and tone radio buttons go to
        /// their CheckedChanged handlers. rbLTB, rbEXIF, rbShiftOnly and chkSaveJpg start checked.
        /// The form is fixed at 770 by 502, with no maximize or minimize box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BatchWay));
            this.kryptonManager = new KryptonManager(this.components);
            this.kryptonPanel = new KryptonPanel();
            this.lbProgress = new KryptonLabel();
            this.btnStop = new KryptonButton();
            this.lab2 = new KryptonLabel();
            this.lab1 = new KryptonLabel();
            this.khgToneMapping = new KryptonHeaderGroup();
            this.btnSetGB = new KryptonButton();
            this.rbLTB = new KryptonRadioButton();
            this.btnSetLTE = new KryptonButton();
            this.rbLTE = new KryptonRadioButton();
            this.btnSetLTB = new KryptonButton();
            this.rbGV = new KryptonRadioButton();
            this.progressBar1 = new ProgressBar();
            this.btnOpen = new KryptonButton();
            this.btnRun = new KryptonButton();
            this.lab5 = new KryptonLabel();
            this.lab4 = new KryptonLabel();
            this.kcbbNum = new KryptonComboBox();
            this.chkSaveJpg = new KryptonCheckBox();
            this.chkJpgHdr = new KryptonCheckBox();
            this.khgExposure = new KryptonHeaderGroup();
            this.rbGuess = new KryptonRadioButton();
            this.rbEXIF = new KryptonRadioButton();
            this.khgAlign = new KryptonHeaderGroup();
            this.rbShiftRotate = new KryptonRadioButton();
            this.rbShiftOnly = new KryptonRadioButton();
            this.rbNoAlign = new KryptonRadioButton();
            this.btnOpenSave = new KryptonButton();
            this.btnOpenOrg = new KryptonButton();
            this.txtSavJpg = new KryptonTextBox();
            this.txtOrgFilePath = new KryptonTextBox();
            this.kryptonRadioButton4 = new KryptonRadioButton();
            this.kryptonRadioButton5 = new KryptonRadioButton();
            this.kryptonRadioButton8 = new KryptonRadioButton();
            this.kryptonRadioButton9 = new KryptonRadioButton();
            this.kryptonRadioButton10 = new KryptonRadioButton();
            this.kryptonRadioButton11 = new KryptonRadioButton();
            this.kryptonRadioButton15 = new KryptonRadioButton();
            this.kryptonRadioButton16 = new KryptonRadioButton();
            this.kryptonRadioButton17 = new KryptonRadioButton();
            this.kryptonRadioButton18 = new KryptonRadioButton();
            ((ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((ISupportInitialize)(this.khgToneMapping)).BeginInit();
            ((ISupportInitialize)(this.khgToneMapping.Panel)).BeginInit();
            this.khgToneMapping.Panel.SuspendLayout();
            this.khgToneMapping.SuspendLayout();
            ((ISupportInitialize)(this.kcbbNum)).BeginInit();
            ((ISupportInitialize)(this.khgExposure)).BeginInit();
            ((ISupportInitialize)(this.khgExposure.Panel)).BeginInit();
            this.khgExposure.Panel.SuspendLayout();
            this.khgExposure.SuspendLayout();
            ((ISupportInitialize)(this.khgAlign)).BeginInit();
            ((ISupportInitialize)(this.khgAlign.Panel)).BeginInit();
            this.khgAlign.Panel.SuspendLayout();
            this.khgAlign.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = PaletteModeManager.Office2010Black;
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.lbProgress);
            this.kryptonPanel.Controls.Add(this.btnStop);
            this.kryptonPanel.Controls.Add(this.lab2);
            this.kryptonPanel.Controls.Add(this.lab1);
            this.kryptonPanel.Controls.Add(this.khgToneMapping);
            this.kryptonPanel.Controls.Add(this.progressBar1);
            this.kryptonPanel.Controls.Add(this.btnOpen);
            this.kryptonPanel.Controls.Add(this.btnRun);
            this.kryptonPanel.Controls.Add(this.lab5);
            this.kryptonPanel.Controls.Add(this.lab4);
            this.kryptonPanel.Controls.Add(this.kcbbNum);
            this.kryptonPanel.Controls.Add(this.chkSaveJpg);
            this.kryptonPanel.Controls.Add(this.chkJpgHdr);
            this.kryptonPanel.Controls.Add(this.khgExposure);
            this.kryptonPanel.Controls.Add(this.khgAlign);
            this.kryptonPanel.Controls.Add(this.btnOpenSave);
            this.kryptonPanel.Controls.Add(this.btnOpenOrg);
            this.kryptonPanel.Controls.Add(this.txtSavJpg);
            this.kryptonPanel.Controls.Add(this.txtOrgFilePath);
            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Location = new Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.PaletteMode = PaletteMode.Global;
            this.kryptonPanel.PanelBackStyle = PaletteBackStyle.PanelClient;
            this.kryptonPanel.Size = new Size(762, 468);
            this.kryptonPanel.TabIndex = 0;
            // 
            // lbProgress
            // 
            this.lbProgress.LabelStyle = LabelStyle.NormalControl;
            this.lbProgress.Location = new Point(52, 113);
            this.lbProgress.Name = "lbProgress";
            this.lbProgress.PaletteMode = PaletteMode.Global;
            this.lbProgress.Size = new Size(91, 18);
            this.lbProgress.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.lbProgress.StateCommon.ShortText.Color2 = Color.White;
            this.lbProgress.StateCommon.ShortText.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbProgress.TabIndex = 27;
            this.lbProgress.Text = "Progress:   0%";
            this.lbProgress.Values.ExtraText = "";
            this.lbProgress.Values.Image = null;
            this.lbProgress.Values.Text = "Progress:   0%";
            this.lbProgress.Paint += new PaintEventHandler(this.lbProgress_Paint);
            // 
            // btnStop
            // 
            this.btnStop.ButtonStyle = ButtonStyle.Standalone;
            this.btnStop.Location = new Point(337, 174);
            this.btnStop.Name = "btnStop";
            this.btnStop.PaletteMode = PaletteMode.Office2007Black;
            this.btnStop.Size = new Size(79, 22);
            this.btnStop.StateCommon.Back.Image = Properties.Resources.Button;
            this.btnStop.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnStop.StateCommon.Border.Draw = InheritBool.False;
            this.btnStop.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnStop.StateCommon.Content.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.btnStop.StateCommon.Content.ShortText.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnStop.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnStop.TabIndex = 26;
            this.btnStop.Text = "Stop";
            this.btnStop.Values.ExtraText = "";
            this.btnStop.Values.Image = null;
            this.btnStop.Values.ImageStates.ImageCheckedNormal = null;
            this.btnStop.Values.ImageStates.ImageCheckedPressed = null;
            this.btnStop.Values.ImageStates.ImageCheckedTracking = null;
            this.btnStop.Values.Text = "Stop";
            this.btnStop.Click += new EventHandler(this.btn_Stop_Click);
            // 
            // lab2
            // 
            this.lab2.LabelStyle = LabelStyle.NormalControl;
            this.lab2.Location = new Point(50, 70);
            this.lab2.Name = "lab2";
            this.lab2.PaletteMode = PaletteMode.Global;
            this.lab2.Size = new Size(48, 18);
            this.lab2.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.lab2.StateCommon.ShortText.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lab2.TabIndex = 25;
            this.lab2.Text = "Output";
            this.lab2.Values.ExtraText = "";
            this.lab2.Values.Image = null;
            this.lab2.Values.Text = "Output";
            // 
            // lab1
            // 
            this.lab1.LabelStyle = LabelStyle.NormalControl;
            this.lab1.Location = new Point(51, 27);
            this.lab1.Name = "lab1";
            this.lab1.PaletteMode = PaletteMode.Global;
            this.lab1.Size = new Size(38, 18);
            this.lab1.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.lab1.StateCommon.ShortText.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lab1.TabIndex = 24;
            this.lab1.Text = "Input";
            this.lab1.Values.ExtraText = "";
            this.lab1.Values.Image = null;
            this.lab1.Values.Text = "Input";
            // 
            // khgToneMapping
            // 
            this.khgToneMapping.CollapseTarget = HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.khgToneMapping.GroupBackStyle = PaletteBackStyle.ControlClient;
            this.khgToneMapping.GroupBorderStyle = PaletteBorderStyle.ControlClient;
            this.khgToneMapping.HeaderStylePrimary = HeaderStyle.Primary;
            this.khgToneMapping.HeaderStyleSecondary = HeaderStyle.Secondary;
            this.khgToneMapping.HeaderVisibleSecondary = false;
            this.khgToneMapping.Location = new Point(445, 226);
            this.khgToneMapping.Name = "khgToneMapping";
            this.khgToneMapping.PaletteMode = PaletteMode.Global;
            this.khgToneMapping.Panel.Controls.Add(this.btnSetGB);
            this.khgToneMapping.Panel.Controls.Add(this.rbLTB);
            this.khgToneMapping.Panel.Controls.Add(this.btnSetLTE);
            this.khgToneMapping.Panel.Controls.Add(this.rbLTE);
            this.khgToneMapping.Panel.Controls.Add(this.btnSetLTB);
            this.khgToneMapping.Panel.Controls.Add(this.rbGV);
            this.khgToneMapping.Size = new Size(301, 204);
            this.khgToneMapping.StateCommon.Back.Color1 = Color.FromArgb(46, 46, 46);
            this.khgToneMapping.StateCommon.HeaderPrimary.Back.Image = Properties.Resources.HeadBack;
            this.khgToneMapping.StateCommon.HeaderPrimary.Back.ImageAlign = PaletteRectangleAlign.Control;
            this.khgToneMapping.StateCommon.HeaderPrimary.Back.ImageStyle = PaletteImageStyle.BottomRight;
            this.khgToneMapping.StateCommon.HeaderPrimary.Content.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.khgToneMapping.StateCommon.HeaderPrimary.Content.ShortText.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.khgToneMapping.TabIndex = 21;
            this.khgToneMapping.Text = "Tone Mapping";
            this.khgToneMapping.ValuesPrimary.Description = "";
            this.khgToneMapping.ValuesPrimary.Heading = "Tone Mapping";
            this.khgToneMapping.ValuesPrimary.Image = null;
            this.khgToneMapping.ValuesSecondary.Description = "";
            this.khgToneMapping.ValuesSecondary.Heading = "Description";
            this.khgToneMapping.ValuesSecondary.Image = null;
            // 
            // btnSetGB
            // 
            this.btnSetGB.ButtonStyle = ButtonStyle.Standalone;
            this.btnSetGB.Location = new Point(203, 135);
            this.btnSetGB.Name = "btnSetGB";
            this.btnSetGB.PaletteMode = PaletteMode.Office2007Black;
            this.btnSetGB.Size = new Size(85, 22);
            this.btnSetGB.StateCommon.Back.Image = Properties.Resources.Button;
            this.btnSetGB.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnSetGB.StateCommon.Border.Draw = InheritBool.False;
            this.btnSetGB.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnSetGB.StateCommon.Content.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.btnSetGB.StateCommon.Content.ShortText.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSetGB.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnSetGB.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnSetGB.TabIndex = 5;
            this.btnSetGB.Text = "Setting";
            this.btnSetGB.Values.ExtraText = "";
            this.btnSetGB.Values.Image = null;
            this.btnSetGB.Values.ImageStates.ImageCheckedNormal = null;
            this.btnSetGB.Values.ImageStates.ImageCheckedPressed = null;
            this.btnSetGB.Values.ImageStates.ImageCheckedTracking = null;
            this.btnSetGB.Values.Text = "Setting";
            this.btnSetGB.Click += new EventHandler(this.btnSetGB_Click);
            // 
            // rbLTB
            // 
            this.rbLTB.Checked = true;
            this.rbLTB.LabelStyle = LabelStyle.NormalControl;
            this.rbLTB.Location = new Point(6, 32);
            this.rbLTB.Name = "rbLTB";
            this.rbLTB.PaletteMode = PaletteMode.Global;
            this.rbLTB.Size = new Size(45, 17);
            this.rbLTB.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.rbLTB.StateCommon.ShortText.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rbLTB.TabIndex = 0;
            this.rbLTB.Text = "LTB";
            this.rbLTB.Values.ExtraText = "";
            this.rbLTB.Values.Image = null;
            this.rbLTB.Values.Text = "LTB";
            this.rbLTB.CheckedChanged += new EventHandler(this.rbLTB_CheckedChanged);
            // 
            // btnSetLTE
            // 
            this.btnSetLTE.ButtonStyle = ButtonStyle.Standalone;
            this.btnSetLTE.Location = new Point(203, 85);
            this.btnSetLTE.Name = "btnSetLTE";
            this.btnSetLTE.PaletteMode = PaletteMode.Office2007Black;
            this.btnSetLTE.Size = new Size(85, 22);
            this.btnSetLTE.StateCommon.Back.Image = Properties.Resources.Button;
            this.btnSetLTE.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnSetLTE.StateCommon.Border.Draw = InheritBool.False;
            this.btnSetLTE.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnSetLTE.StateCommon.Content.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.btnSetLTE.StateCommon.Content.ShortText.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSetLTE.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnSetLTE.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnSetLTE.TabIndex = 4;
            this.btnSetLTE.Text = "Setting";
            this.btnSetLTE.Values.ExtraText = "";
            this.btnSetLTE.Values.Image = null;
            this.btnSetLTE.Values.ImageStates.ImageCheckedNormal = null;
            this.btnSetLTE.Values.ImageStates.ImageCheckedPressed = null;
            this.btnSetLTE.Values.ImageStates.ImageCheckedTracking = null;
            this.btnSetLTE.Values.Text = "Setting";
            this.btnSetLTE.Click += new EventHandler(this.btnSetLTE_Click);
            // 
            // rbLTE
            // 
            this.rbLTE.LabelStyle = LabelStyle.NormalControl;
            this.rbLTE.Location = new Point(6, 85);
            this.rbLTE.Name = "rbLTE";
            this.rbLTE.PaletteMode = PaletteMode.Global;
            this.rbLTE.Size = new Size(45, 18);
            this.rbLTE.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.rbLTE.StateCommon.ShortText.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rbLTE.TabIndex = 1;
            this.rbLTE.Text = "LTE";
            this.rbLTE.Values.ExtraText = "";
            this.rbLTE.Values.Image = null;
            this.rbLTE.Values.Text = "LTE";
            this.rbLTE.CheckedChanged += new EventHandler(this.rbLTE_CheckedChanged);
            // 
            // btnSetLTB
            // 
            this.btnSetLTB.ButtonStyle = ButtonStyle.Standalone;
            this.btnSetLTB.Location = new Point(203, 32);
            this.btnSetLTB.Name = "btnSetLTB";
            this.btnSetLTB.PaletteMode = PaletteMode.Office2007Black;
            this.btnSetLTB.Size = new Size(85, 22);
            this.btnSetLTB.StateCommon.Back.Image = Properties.Resources.Button;
            this.btnSetLTB.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnSetLTB.StateCommon.Border.Draw = InheritBool.False;
            this.btnSetLTB.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnSetLTB.StateCommon.Content.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.btnSetLTB.StateCommon.Content.ShortText.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSetLTB.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnSetLTB.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnSetLTB.TabIndex = 3;
            this.btnSetLTB.Text = "Setting";
            this.btnSetLTB.Values.ExtraText = "";
            this.btnSetLTB.Values.Image = null;
            this.btnSetLTB.Values.ImageStates.ImageCheckedNormal = null;
            this.btnSetLTB.Values.ImageStates.ImageCheckedPressed = null;
            this.btnSetLTB.Values.ImageStates.ImageCheckedTracking = null;
            this.btnSetLTB.Values.Text = "Setting";
            this.btnSetLTB.Click += new EventHandler(this.btnSetLTB_Click);
            // 
            // rbGV
            // 
            this.rbGV.LabelStyle = LabelStyle.NormalControl;
            this.rbGV.Location = new Point(6, 135);
            this.rbGV.Name = "rbGV";
            this.rbGV.PaletteMode = PaletteMode.Global;
            this.rbGV.Size = new Size(47, 18);
            this.rbGV.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.rbGV.StateCommon.ShortText.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rbGV.TabIndex = 2;
            this.rbGV.Text = "FTC";
            this.rbGV.Values.ExtraText = "";
            this.rbGV.Values.Image = null;
            this.rbGV.Values.Text = "FTC";
            this.rbGV.CheckedChanged += new EventHandler(this.rbGV_CheckedChanged);
            // 
            // progressBar1
            // 
            this.progressBar1.ForeColor = Color.DarkGray;
            this.progressBar1.Location = new Point(217, 120);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(280, 10);
            this.progressBar1.TabIndex = 19;
            // 
            // btnOpen
            // 
            this.btnOpen.ButtonStyle = ButtonStyle.Standalone;
            this.btnOpen.DialogResult = DialogResult.OK;
            this.btnOpen.Location = new Point(573, 173);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.PaletteMode = PaletteMode.Office2007Black;
            this.btnOpen.Size = new Size(80, 22);
            this.btnOpen.StateCommon.Back.Image = Properties.Resources.Button;
            this.btnOpen.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnOpen.StateCommon.Border.Draw = InheritBool.False;
            this.btnOpen.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnOpen.StateCommon.Content.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.btnOpen.StateCommon.Content.ShortText.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOpen.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnOpen.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnOpen.TabIndex = 17;
            this.btnOpen.Text = "Close";
            this.btnOpen.Values.ExtraText = "";
            this.btnOpen.Values.Image = null;
            this.btnOpen.Values.ImageStates.ImageCheckedNormal = null;
            this.btnOpen.Values.ImageStates.ImageCheckedPressed = null;
            this.btnOpen.Values.ImageStates.ImageCheckedTracking = null;
            this.btnOpen.Values.Text = "Close";
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click_1);
            // 
            // btnRun
            // 
            this.btnRun.ButtonStyle = ButtonStyle.Standalone;
            this.btnRun.Location = new Point(458, 174);
            this.btnRun.Name = "btnRun";
            this.btnRun.PaletteMode = PaletteMode.Office2007Black;
            this.btnRun.Size = new Size(80, 22);
            this.btnRun.StateCommon.Back.Image = Properties.Resources.Button;
            this.btnRun.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnRun.StateCommon.Border.Draw = InheritBool.False;
            this.btnRun.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnRun.StateCommon.Content.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.btnRun.StateCommon.Content.ShortText.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRun.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnRun.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnRun.TabIndex = 16;
            this.btnRun.Text = "Run";
            this.btnRun.Values.ExtraText = "";
            this.btnRun.Values.Image = null;
            this.btnRun.Values.ImageStates.ImageCheckedNormal = null;
            this.btnRun.Values.ImageStates.ImageCheckedPressed = null;
            this.btnRun.Values.ImageStates.ImageCheckedTracking = null;
            this.btnRun.Values.Text = "Run";
            this.btnRun.Click += new EventHandler(this.btnRun_Click);
            // 
            // lab5
            // 
            this.lab5.LabelStyle = LabelStyle.NormalControl;
            this.lab5.Location = new Point(147, 174);
            this.lab5.Name = "lab5";
            this.lab5.PaletteMode = PaletteMode.Global;
            this.lab5.Size = new Size(101, 18);
            this.lab5.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.lab5.StateCommon.ShortText.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lab5.TabIndex = 15;
            this.lab5.Text = "Images at a time";
            this.lab5.Values.ExtraText = "";
            this.lab5.Values.Image = null;
            this.lab5.Values.Text = "Images at a time";
            // 
            // lab4
            // 
            this.lab4.LabelStyle = LabelStyle.NormalControl;
            this.lab4.Location = new Point(30, 173);
            this.lab4.Name = "lab4";
            this.lab4.PaletteMode = PaletteMode.Global;
            this.lab4.RightToLeft = RightToLeft.No;
            this.lab4.Size = new Size(45, 18);
            this.lab4.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.lab4.StateCommon.ShortText.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lab4.TabIndex = 14;
            this.lab4.Text = "Select";
            this.lab4.Values.ExtraText = "";
            this.lab4.Values.Image = null;
            this.lab4.Values.Text = "Select";
            // 
            // kcbbNum
            // 
            this.kcbbNum.DropBackStyle = PaletteBackStyle.ControlClient;
            this.kcbbNum.DropButtonStyle = ButtonStyle.InputControl;
            this.kcbbNum.DropDownStyle = ComboBoxStyle.DropDownList;
            this.kcbbNum.DropDownWidth = 41;
            this.kcbbNum.InputControlStyle = InputControlStyle.Custom1;
            this.kcbbNum.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.kcbbNum.ItemStyle = ButtonStyle.ListItem;
            this.kcbbNum.Location = new Point(100, 172);
            this.kcbbNum.Name = "kcbbNum";
            this.kcbbNum.PaletteMode = PaletteMode.Office2007Silver;
            this.kcbbNum.Size = new Size(41, 21);
            this.kcbbNum.StateCommon.ComboBox.Back.Color1 = Color.FromArgb(64, 64, 64);
            this.kcbbNum.StateCommon.ComboBox.Border.Color1 = Color.Black;
            this.kcbbNum.StateCommon.ComboBox.Border.Color2 = Color.White;
            this.kcbbNum.StateCommon.ComboBox.Border.DrawBorders = PaletteDrawBorders.All;
            this.kcbbNum.StateCommon.ComboBox.Content.Color1 = Color.FromArgb(206, 206, 206);
            this.kcbbNum.StateCommon.ComboBox.Content.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.kcbbNum.StateCommon.DropBack.Color1 = Color.FromArgb(64, 64, 64);
            this.kcbbNum.StateCommon.Item.Content.ShortText.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.kcbbNum.StateDisabled.ComboBox.Back.Color1 = Color.Gray;
            this.kcbbNum.StateDisabled.ComboBox.Border.Color1 = Color.Silver;
            this.kcbbNum.StateDisabled.ComboBox.Border.DrawBorders = PaletteDrawBorders.All;
            this.kcbbNum.TabIndex = 13;
            this.kcbbNum.Text = "3";
            // 
            // chkSaveJpg
            // 
            this.chkSaveJpg.Checked = true;
            this.chkSaveJpg.CheckState = CheckState.Checked;
            this.chkSaveJpg.LabelStyle = LabelStyle.NormalControl;
            this.chkSaveJpg.Location = new Point(573, 134);
            this.chkSaveJpg.Name = "chkSaveJpg";
            this.chkSaveJpg.PaletteMode = PaletteMode.Global;
            this.chkSaveJpg.Size = new Size(97, 17);
            this.chkSaveJpg.StateCommon.ShortText.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.chkSaveJpg.TabIndex = 9;
            this.chkSaveJpg.Text = "Save As JPG";
            this.chkSaveJpg.Values.ExtraText = "";
            this.chkSaveJpg.Values.Image = null;
            this.chkSaveJpg.Values.Text = "Save As JPG";
            this.chkSaveJpg.CheckedChanged += new EventHandler(this.chkSaveJpg_CheckedChanged);
            // 
            // chkJpgHdr
            // 
            this.chkJpgHdr.LabelStyle = LabelStyle.NormalControl;
            this.chkJpgHdr.Location = new Point(573, 106);
            this.chkJpgHdr.Name = "chkJpgHdr";
            this.chkJpgHdr.PaletteMode = PaletteMode.Global;
            this.chkJpgHdr.Size = new Size(100, 17);
            this.chkJpgHdr.StateCommon.ShortText.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.chkJpgHdr.TabIndex = 9;
            this.chkJpgHdr.Text = "Save As HDR";
            this.chkJpgHdr.Values.ExtraText = "";
            this.chkJpgHdr.Values.Image = null;
            this.chkJpgHdr.Values.Text = "Save As HDR";
            this.chkJpgHdr.CheckedChanged += new EventHandler(this.chkJpgHdr_CheckedChanged);
            // 
            // khgExposure
            // 
            this.khgExposure.CollapseTarget = HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.khgExposure.GroupBackStyle = PaletteBackStyle.ControlClient;
            this.khgExposure.GroupBorderStyle = PaletteBorderStyle.ControlClient;
            this.khgExposure.HeaderStylePrimary = HeaderStyle.Primary;
            this.khgExposure.HeaderStyleSecondary = HeaderStyle.Secondary;
            this.khgExposure.HeaderVisibleSecondary = false;
            this.khgExposure.Location = new Point(249, 226);
            this.khgExposure.Name = "khgExposure";
            this.khgExposure.PaletteMode = PaletteMode.Global;
            this.khgExposure.Panel.Controls.Add(this.rbGuess);
            this.khgExposure.Panel.Controls.Add(this.rbEXIF);
            this.khgExposure.Size = new Size(190, 204);
            this.khgExposure.StateCommon.Back.Color1 = Color.FromArgb(46, 46, 46);
            this.khgExposure.StateCommon.HeaderPrimary.Back.Image = Properties.Resources.HeadBack;
            this.khgExposure.StateCommon.HeaderPrimary.Back.ImageAlign = PaletteRectangleAlign.Control;
            this.khgExposure.StateCommon.HeaderPrimary.Back.ImageStyle = PaletteImageStyle.BottomRight;
            this.khgExposure.StateCommon.HeaderPrimary.Content.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.khgExposure.StateCommon.HeaderPrimary.Content.ShortText.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.khgExposure.TabIndex = 7;
            this.khgExposure.Text = "Exposure";
            this.khgExposure.ValuesPrimary.Description = "";
            this.khgExposure.ValuesPrimary.Heading = "Exposure";
            this.khgExposure.ValuesPrimary.Image = null;
            this.khgExposure.ValuesSecondary.Description = "";
            this.khgExposure.ValuesSecondary.Heading = "Description";
            this.khgExposure.ValuesSecondary.Image = null;
            // 
            // rbGuess
            // 
            this.rbGuess.LabelStyle = LabelStyle.NormalControl;
            this.rbGuess.Location = new Point(11, 95);
            this.rbGuess.Name = "rbGuess";
            this.rbGuess.PaletteMode = PaletteMode.Global;
            this.rbGuess.Size = new Size(58, 18);
            this.rbGuess.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.rbGuess.StateCommon.ShortText.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rbGuess.TabIndex = 4;
            this.rbGuess.Text = "Guess";
            this.rbGuess.Values.ExtraText = "";
            this.rbGuess.Values.Image = null;
            this.rbGuess.Values.Text = "Guess";
            // 
            // rbEXIF
            // 
            this.rbEXIF.Checked = true;
            this.rbEXIF.LabelStyle = LabelStyle.NormalControl;
            this.rbEXIF.Location = new Point(12, 36);
            this.rbEXIF.Name = "rbEXIF";
            this.rbEXIF.PaletteMode = PaletteMode.Global;
            this.rbEXIF.Size = new Size(50, 18);
            this.rbEXIF.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.rbEXIF.StateCommon.ShortText.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rbEXIF.TabIndex = 3;
            this.rbEXIF.Text = "EXIF";
            this.rbEXIF.Values.ExtraText = "";
            this.rbEXIF.Values.Image = null;
            this.rbEXIF.Values.Text = "EXIF";
            // 
            // khgAlign
            // 
            this.khgAlign.CollapseTarget = HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.khgAlign.GroupBackStyle = PaletteBackStyle.ControlClient;
            this.khgAlign.GroupBorderStyle = PaletteBorderStyle.ControlClient;
            this.khgAlign.HeaderStylePrimary = HeaderStyle.Primary;
            this.khgAlign.HeaderStyleSecondary = HeaderStyle.Secondary;
            this.khgAlign.HeaderVisibleSecondary = false;
            this.khgAlign.Location = new Point(14, 226);
            this.khgAlign.Name = "khgAlign";
            this.khgAlign.PaletteMode = PaletteMode.Global;
            this.khgAlign.Panel.Controls.Add(this.rbShiftRotate);
            this.khgAlign.Panel.Controls.Add(this.rbShiftOnly);
            this.khgAlign.Panel.Controls.Add(this.rbNoAlign);
            this.khgAlign.Size = new Size(229, 204);
            this.khgAlign.StateCommon.Back.Color1 = Color.FromArgb(46, 46, 46);
            this.khgAlign.StateCommon.HeaderPrimary.Back.Image = Properties.Resources.HeadBack;
            this.khgAlign.StateCommon.HeaderPrimary.Back.ImageStyle = PaletteImageStyle.BottomRight;
            this.khgAlign.StateCommon.HeaderPrimary.Content.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.khgAlign.StateCommon.HeaderPrimary.Content.ShortText.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.khgAlign.TabIndex = 6;
            this.khgAlign.Text = "Alignment";
            this.khgAlign.ValuesPrimary.Description = "";
            this.khgAlign.ValuesPrimary.Heading = "Alignment";
            this.khgAlign.ValuesPrimary.Image = null;
            this.khgAlign.ValuesSecondary.Description = "";
            this.khgAlign.ValuesSecondary.Heading = "Description";
            this.khgAlign.ValuesSecondary.Image = null;
            // 
            // rbShiftRotate
            // 
            this.rbShiftRotate.LabelStyle = LabelStyle.NormalControl;
            this.rbShiftRotate.Location = new Point(17, 128);
            this.rbShiftRotate.Name = "rbShiftRotate";
            this.rbShiftRotate.PaletteMode = PaletteMode.Global;
            this.rbShiftRotate.Size = new Size(199, 20);
            this.rbShiftRotate.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.rbShiftRotate.TabIndex = 2;
            this.rbShiftRotate.Text = "Slow Alignment (More Accurate)";
            this.rbShiftRotate.Values.ExtraText = "";
            this.rbShiftRotate.Values.Image = null;
            this.rbShiftRotate.Values.Text = "Slow Alignment (More Accurate)";
            this.rbShiftRotate.CheckedChanged += new EventHandler(this.rbShiftRotate_CheckedChanged);
            // 
            // rbShiftOnly
            // 
            this.rbShiftOnly.Checked = true;
            this.rbShiftOnly.LabelStyle = LabelStyle.NormalControl;
            this.rbShiftOnly.Location = new Point(17, 90);
            this.rbShiftOnly.Name = "rbShiftOnly";
            this.rbShiftOnly.PaletteMode = PaletteMode.Global;
            this.rbShiftOnly.Size = new Size(78, 18);
            this.rbShiftOnly.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.rbShiftOnly.StateCommon.ShortText.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rbShiftOnly.TabIndex = 1;
            this.rbShiftOnly.Text = "Alignment ";
            this.rbShiftOnly.Values.ExtraText = "";
            this.rbShiftOnly.Values.Image = null;
            this.rbShiftOnly.Values.Text = "Alignment ";
            this.rbShiftOnly.CheckedChanged += new EventHandler(this.rbShiftOnly_CheckedChanged);
            // 
            // rbNoAlign
            // 
            this.rbNoAlign.LabelStyle = LabelStyle.NormalControl;
            this.rbNoAlign.Location = new Point(17, 36);
            this.rbNoAlign.Name = "rbNoAlign";
            this.rbNoAlign.PaletteMode = PaletteMode.Global;
            this.rbNoAlign.Size = new Size(97, 18);
            this.rbNoAlign.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.rbNoAlign.StateCommon.ShortText.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rbNoAlign.TabIndex = 0;
            this.rbNoAlign.Text = "No Alignment";
            this.rbNoAlign.Values.ExtraText = "";
            this.rbNoAlign.Values.Image = null;
            this.rbNoAlign.Values.Text = "No Alignment";
            this.rbNoAlign.CheckedChanged += new EventHandler(this.rbNoAlign_CheckedChanged);
            // 
            // btnOpenSave
            // 
            this.btnOpenSave.ButtonStyle = ButtonStyle.ButtonSpec;
            this.btnOpenSave.Location = new Point(594, 69);
            this.btnOpenSave.Name = "btnOpenSave";
            this.btnOpenSave.PaletteMode = PaletteMode.Office2007Black;
            this.btnOpenSave.Size = new Size(32, 27);
            this.btnOpenSave.StateCommon.Back.Image = Properties.Resources.Button;
            this.btnOpenSave.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnOpenSave.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnOpenSave.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnOpenSave.TabIndex = 3;
            this.btnOpenSave.Values.ExtraText = "";
            this.btnOpenSave.Values.Image = Properties.Resources.批处理4;
            this.btnOpenSave.Values.ImageStates.ImageCheckedNormal = null;
            this.btnOpenSave.Values.ImageStates.ImageCheckedPressed = null;
            this.btnOpenSave.Values.ImageStates.ImageCheckedTracking = null;
            this.btnOpenSave.Values.Text = "";
            this.btnOpenSave.Click += new EventHandler(this.kryptonButton2_Click);
            // 
            // btnOpenOrg
            // 
            this.btnOpenOrg.ButtonStyle = ButtonStyle.ButtonSpec;
            this.btnOpenOrg.Location = new Point(594, 26);
            this.btnOpenOrg.Name = "btnOpenOrg";
            this.btnOpenOrg.PaletteMode = PaletteMode.Office2007Black;
            this.btnOpenOrg.Size = new Size(32, 27);
            this.btnOpenOrg.StateCommon.Back.Image = Properties.Resources.Button;
            this.btnOpenOrg.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnOpenOrg.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnOpenOrg.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnOpenOrg.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnOpenOrg.TabIndex = 2;
            this.btnOpenOrg.Values.ExtraText = "";
            this.btnOpenOrg.Values.Image = Properties.Resources.批处理3;
            this.btnOpenOrg.Values.ImageStates.ImageCheckedNormal = null;
            this.btnOpenOrg.Values.ImageStates.ImageCheckedPressed = null;
            this.btnOpenOrg.Values.ImageStates.ImageCheckedTracking = null;
            this.btnOpenOrg.Values.Text = "";
            this.btnOpenOrg.Click += new EventHandler(this.Original_Click);
            // 
            // txtSavJpg
            // 
            this.txtSavJpg.InputControlStyle = InputControlStyle.Standalone;
            this.txtSavJpg.Location = new Point(147, 69);
            this.txtSavJpg.Name = "txtSavJpg";
            this.txtSavJpg.PaletteMode = PaletteMode.Global;
            this.txtSavJpg.Size = new Size(427, 23);
            this.txtSavJpg.StateCommon.Back.Color1 = Color.FromArgb(63, 63, 63);
            this.txtSavJpg.StateCommon.Border.Color1 = Color.Black;
            this.txtSavJpg.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.txtSavJpg.StateCommon.Content.Color1 = Color.FromArgb(206, 206, 206);
            this.txtSavJpg.TabIndex = 1;
            this.txtSavJpg.TextChanged += new EventHandler(this.cbNum_TextChanged);
            // 
            // txtOrgFilePath
            // 
            this.txtOrgFilePath.InputControlStyle = InputControlStyle.Standalone;
            this.txtOrgFilePath.Location = new Point(147, 27);
            this.txtOrgFilePath.Name = "txtOrgFilePath";
            this.txtOrgFilePath.PaletteMode = PaletteMode.Global;
            this.txtOrgFilePath.Size = new Size(428, 23);
            this.txtOrgFilePath.StateCommon.Back.Color1 = Color.FromArgb(63, 63, 63);
            this.txtOrgFilePath.StateCommon.Border.Color1 = Color.Black;
            this.txtOrgFilePath.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.txtOrgFilePath.StateCommon.Content.Color1 = Color.FromArgb(206, 206, 206);
            this.txtOrgFilePath.TabIndex = 1;
            this.txtOrgFilePath.TextChanged += new EventHandler(this.cbNum_TextChanged);
            // 
            // kryptonRadioButton4
            // 
            this.kryptonRadioButton4.LabelStyle = LabelStyle.NormalControl;
            this.kryptonRadioButton4.Location = new Point(23, 67);
            this.kryptonRadioButton4.Name = "kryptonRadioButton4";
            this.kryptonRadioButton4.PaletteMode = PaletteMode.Global;
            this.kryptonRadioButton4.Size = new Size(58, 18);
            this.kryptonRadioButton4.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.kryptonRadioButton4.TabIndex = 4;
            this.kryptonRadioButton4.Text = "Guess";
            this.kryptonRadioButton4.Values.ExtraText = "";
            this.kryptonRadioButton4.Values.Image = null;
            this.kryptonRadioButton4.Values.Text = "Guess";
            // 
            // kryptonRadioButton5
            // 
            this.kryptonRadioButton5.Checked = true;
            this.kryptonRadioButton5.LabelStyle = LabelStyle.NormalControl;
            this.kryptonRadioButton5.Location = new Point(23, 15);
            this.kryptonRadioButton5.Name = "kryptonRadioButton5";
            this.kryptonRadioButton5.PaletteMode = PaletteMode.Global;
            this.kryptonRadioButton5.Size = new Size(50, 18);
            this.kryptonRadioButton5.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.kryptonRadioButton5.TabIndex = 3;
            this.kryptonRadioButton5.Text = "EXIF";
            this.kryptonRadioButton5.Values.ExtraText = "";
            this.kryptonRadioButton5.Values.Image = null;
            this.kryptonRadioButton5.Values.Text = "EXIF";
            // 
            // kryptonRadioButton8
            // 
            this.kryptonRadioButton8.LabelStyle = LabelStyle.NormalControl;
            this.kryptonRadioButton8.Location = new Point(23, 67);
            this.kryptonRadioButton8.Name = "kryptonRadioButton8";
            this.kryptonRadioButton8.PaletteMode = PaletteMode.Global;
            this.kryptonRadioButton8.Size = new Size(58, 18);
            this.kryptonRadioButton8.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.kryptonRadioButton8.TabIndex = 4;
            this.kryptonRadioButton8.Text = "Guess";
            this.kryptonRadioButton8.Values.ExtraText = "";
            this.kryptonRadioButton8.Values.Image = null;
            this.kryptonRadioButton8.Values.Text = "Guess";
            // 
            // kryptonRadioButton9
            // 
            this.kryptonRadioButton9.Checked = true;
            this.kryptonRadioButton9.LabelStyle = LabelStyle.NormalControl;
            this.kryptonRadioButton9.Location = new Point(23, 15);
            this.kryptonRadioButton9.Name = "kryptonRadioButton9";
            this.kryptonRadioButton9.PaletteMode = PaletteMode.Global;
            this.kryptonRadioButton9.Size = new Size(50, 18);
            this.kryptonRadioButton9.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.kryptonRadioButton9.TabIndex = 3;
            this.kryptonRadioButton9.Text = "EXIF";
            this.kryptonRadioButton9.Values.ExtraText = "";
            this.kryptonRadioButton9.Values.Image = null;
            this.kryptonRadioButton9.Values.Text = "EXIF";
            // 
            // kryptonRadioButton10
            // 
            this.kryptonRadioButton10.LabelStyle = LabelStyle.NormalControl;
            this.kryptonRadioButton10.Location = new Point(23, 67);
            this.kryptonRadioButton10.Name = "kryptonRadioButton10";
            this.kryptonRadioButton10.PaletteMode = PaletteMode.Global;
            this.kryptonRadioButton10.Size = new Size(58, 18);
            this.kryptonRadioButton10.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.kryptonRadioButton10.TabIndex = 4;
            this.kryptonRadioButton10.Text = "Guess";
            this.kryptonRadioButton10.Values.ExtraText = "";
            this.kryptonRadioButton10.Values.Image = null;
            this.kryptonRadioButton10.Values.Text = "Guess";
            // 
            // kryptonRadioButton11
            // 
            this.kryptonRadioButton11.Checked = true;
            this.kryptonRadioButton11.LabelStyle = LabelStyle.NormalControl;
            this.kryptonRadioButton11.Location = new Point(23, 15);
            this.kryptonRadioButton11.Name = "kryptonRadioButton11";
            this.kryptonRadioButton11.PaletteMode = PaletteMode.Global;
            this.kryptonRadioButton11.Size = new Size(50, 18);
            this.kryptonRadioButton11.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.kryptonRadioButton11.TabIndex = 3;
            this.kryptonRadioButton11.Text = "EXIF";
            this.kryptonRadioButton11.Values.ExtraText = "";
            this.kryptonRadioButton11.Values.Image = null;
            this.kryptonRadioButton11.Values.Text = "EXIF";
            // 
            // kryptonRadioButton15
            // 
            this.kryptonRadioButton15.LabelStyle = LabelStyle.NormalControl;
            this.kryptonRadioButton15.Location = new Point(23, 67);
            this.kryptonRadioButton15.Name = "kryptonRadioButton15";
            this.kryptonRadioButton15.PaletteMode = PaletteMode.Global;
            this.kryptonRadioButton15.Size = new Size(58, 18);
            this.kryptonRadioButton15.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.kryptonRadioButton15.TabIndex = 4;
            this.kryptonRadioButton15.Text = "Guess";
            this.kryptonRadioButton15.Values.ExtraText = "";
            this.kryptonRadioButton15.Values.Image = null;
            this.kryptonRadioButton15.Values.Text = "Guess";
            // 
            // kryptonRadioButton16
            // 
            this.kryptonRadioButton16.Checked = true;
            this.kryptonRadioButton16.LabelStyle = LabelStyle.NormalControl;
            this.kryptonRadioButton16.Location = new Point(23, 15);
            this.kryptonRadioButton16.Name = "kryptonRadioButton16";
            this.kryptonRadioButton16.PaletteMode = PaletteMode.Global;
            this.kryptonRadioButton16.Size = new Size(50, 18);
            this.kryptonRadioButton16.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.kryptonRadioButton16.TabIndex = 3;
            this.kryptonRadioButton16.Text = "EXIF";
            this.kryptonRadioButton16.Values.ExtraText = "";
            this.kryptonRadioButton16.Values.Image = null;
            this.kryptonRadioButton16.Values.Text = "EXIF";
            // 
            // kryptonRadioButton17
            // 
            this.kryptonRadioButton17.LabelStyle = LabelStyle.NormalControl;
            this.kryptonRadioButton17.Location = new Point(23, 67);
            this.kryptonRadioButton17.Name = "kryptonRadioButton17";
            this.kryptonRadioButton17.PaletteMode = PaletteMode.Global;
            this.kryptonRadioButton17.Size = new Size(58, 18);
            this.kryptonRadioButton17.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.kryptonRadioButton17.TabIndex = 4;
            this.kryptonRadioButton17.Text = "Guess";
            this.kryptonRadioButton17.Values.ExtraText = "";
            this.kryptonRadioButton17.Values.Image = null;
            this.kryptonRadioButton17.Values.Text = "Guess";
            // 
            // kryptonRadioButton18
            // 
            this.kryptonRadioButton18.Checked = true;
            this.kryptonRadioButton18.LabelStyle = LabelStyle.NormalControl;
            this.kryptonRadioButton18.Location = new Point(23, 15);
            this.kryptonRadioButton18.Name = "kryptonRadioButton18";
            this.kryptonRadioButton18.PaletteMode = PaletteMode.Global;
            this.kryptonRadioButton18.Size = new Size(50, 18);
            this.kryptonRadioButton18.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.kryptonRadioButton18.TabIndex = 3;
            this.kryptonRadioButton18.Text = "EXIF";
            this.kryptonRadioButton18.Values.ExtraText = "";
            this.kryptonRadioButton18.Values.Image = null;
            this.kryptonRadioButton18.Values.Text = "EXIF";
            // 
            // BatchWay
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(38, 38, 38);
            this.ClientSize = new Size(762, 468);
            this.Controls.Add(this.kryptonPanel);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(770, 502);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(770, 502);
            this.Name = "BatchWay";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "HDR Darkroom Batch Window";
            this.Load += new EventHandler(this.BatchWay_Load);
            this.FormClosed += new FormClosedEventHandler(this.BatchWay_FormClosed);
            this.FormClosing += new FormClosingEventHandler(this.BatchWay_FormClosing);
            ((ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            ((ISupportInitialize)(this.khgToneMapping.Panel)).EndInit();
            this.khgToneMapping.Panel.ResumeLayout(false);
            this.khgToneMapping.Panel.PerformLayout();
            ((ISupportInitialize)(this.khgToneMapping)).EndInit();
            this.khgToneMapping.ResumeLayout(false);
            ((ISupportInitialize)(this.kcbbNum)).EndInit();
            ((ISupportInitialize)(this.khgExposure.Panel)).EndInit();
            this.khgExposure.Panel.ResumeLayout(false);
            this.khgExposure.Panel.PerformLayout();
            ((ISupportInitialize)(this.khgExposure)).EndInit();
            this.khgExposure.ResumeLayout(false);
            ((ISupportInitialize)(this.khgAlign.Panel)).EndInit();
            this.khgAlign.Panel.ResumeLayout(false);
            this.khgAlign.Panel.PerformLayout();
            ((ISupportInitialize)(this.khgAlign)).EndInit();
            this.khgAlign.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets the global palette to Office2010Black for every control whose PaletteMode is
        /// Global.
        /// </summary>
        private KryptonManager kryptonManager;
        private KryptonPanel kryptonPanel;
        private KryptonButton btnOpenSave;
        private KryptonButton btnOpenOrg;
        /// <summary>
        /// Input folder box, read-only; Original_Click and BatchWay_Load fill it.
        /// </summary>
        private KryptonTextBox txtOrgFilePath;
        private KryptonHeaderGroup khgExposure;
        private KryptonRadioButton rbGuess;
        private KryptonRadioButton rbEXIF;
        private KryptonHeaderGroup khgAlign;
        private KryptonRadioButton rbShiftRotate;
        private KryptonRadioButton rbShiftOnly;
        private KryptonRadioButton rbNoAlign;
        /// <summary>
        /// Feeds is32BitSave in btnRun_Click and in chkJpgHdr_CheckedChanged.
        /// </summary>
        private KryptonCheckBox chkJpgHdr;
        private KryptonRadioButton kryptonRadioButton4;
        private KryptonRadioButton kryptonRadioButton5;
        private KryptonRadioButton kryptonRadioButton8;
        private KryptonRadioButton kryptonRadioButton9;
        /// <summary>
        /// Third tone-mapping preset, shown as FTC; it uses BatchParams3 and GradientDomain.
        /// </summary>
        private KryptonRadioButton rbGV;
        private KryptonRadioButton rbLTE;
        private KryptonRadioButton rbLTB;
        private KryptonRadioButton kryptonRadioButton10;
        private KryptonRadioButton kryptonRadioButton11;
        private KryptonButton btnSetGB;
        private KryptonButton btnSetLTE;
        private KryptonButton btnSetLTB;
        private KryptonLabel lab4;
        /// <summary>
        /// Shots per set; DisabledALL locks it during a run.
        /// </summary>
        private KryptonComboBox kcbbNum;
        private KryptonButton btnOpen;
        private KryptonButton btnRun;
        private KryptonLabel lab5;
        /// <summary>
        /// A WinForms ProgressBar; progress_change sets Value from each report, and
        /// DrawPathOnProgressBar draws text over it.
        /// </summary>
        private ProgressBar progressBar1;
        private KryptonHeaderGroup khgToneMapping;
        private KryptonRadioButton kryptonRadioButton15;
        private KryptonRadioButton kryptonRadioButton16;
        private KryptonRadioButton kryptonRadioButton17;
        private KryptonRadioButton kryptonRadioButton18;
        private KryptonLabel lab2;
        private KryptonLabel lab1;
        private KryptonButton btnStop;
        private KryptonLabel lbProgress;
        /// <summary>
        /// Output folder box, read-only; kryptonButton2_Click and BatchWay_Load fill it.
        /// </summary>
        private KryptonTextBox txtSavJpg;
        /// <summary>
        /// Checked by the designer; while it is checked, btnRun_Click sets the save type to
        /// SAVEJPEG.
        /// </summary>
        private KryptonCheckBox chkSaveJpg;

        #endregion
    }
}
