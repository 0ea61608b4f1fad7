/*
 * Holds the interface texts as string properties that only this class can set, and fills them with
 * fixed English words in one method. InitMenumString is the only code shown that assigns them, so
 * a new instance reads null in every property until that method runs. The method sets each
 * property once, in the order they are declared. No assignment reads another property, so the
 * assignments can be reordered freely, and calling the method again writes the same words.
 */
namespace com.rensaro.helper.model.Localization
{
    /// <summary>
    /// The texts of the windows; InitMenumString fills them in English.
    /// </summary>
    public class MenunLocalization
    {
        /// <summary>
        /// The private setter stops callers from changing a text. Supporting another language would
        /// need a method inside this class that assigns these same properties.
        /// </summary>
        public string AboutWindowTitle { get; private set; }
        public string AboutWindowVisitOutWebSite { get; private set; }
        public string AboutWindowSupportLink { get; private set; }
        /// <summary>
        /// The BatchWayWindow texts run from here to BatchWayWindowProcessFinish, grouped under
        /// their Tittle entries for alignment, exposure and tone mapping.
        /// </summary>
        public string BatchWayWindowTittle { get; private set; }
        public string BatchWayWindowTextInput { get; private set; }
        public string BatchWayWindowTextOutput { get; private set; }
        public string BatchWayWindowTextProgress { get; private set; }
        public string BatchWayWindowTextSaveAsHDR { get; private set; }
        public string BatchWayWindowTextSaveAsJPG { get; private set; }
        public string BatchWayWindowTextSelect { get; private set; }
        /// <summary>
        /// This is the only batch text that starts in lower case, so it reads as the end of a
        /// phrase rather than as a label that stands alone.
        /// </summary>
        public string BatchWayWindowTextImagesAtATime { get; private set; }
        public string BatchWayWindowStopButton { get; private set; }
        public string BatchWayWindowRunButton { get; private set; }
        public string BatchWayWindowCloseButton { get; private set; }
        public string BatchWayWindowSettingButton { get; private set; }
        public string BatchWayWindowAlignmentTittle { get; private set; }
        public string BatchWayWindowAlignmentNoAlignment { get; private set; }
        public string BatchWayWindowAlignmentAlignment { get; private set; }
        public string BatchWayWindowExposureTittle { get; private set; }
        public string BatchWayWindowExposureEXIF { get; private set; }
        public string BatchWayWindowExposureGuess { get; private set; }
        public string BatchWayWindowToneMappingTittle { get; private set; }
        public string BatchWayWindowToneMappingLTB { get; private set; }
        public string BatchWayWindowToneMappingLTE { get; private set; }
        public string BatchWayWindowToneMappingFTC { get; private set; }
        public string BatchWayWindowProcessFinish { get; private set; }
        /// <summary>
        /// The messages from here to CanNotGroupThesePictures have no window prefix, and each one
        /// is a full sentence ending in a full stop.
        /// </summary>
        public string CanNotFindInputFilePath { get; private set; }
        public string CanNotFindOutputFilePath { get; private set; }
        public string CheckFileCount { get; private set; }
        public string NoInputFolderIsSelected { get; private set; }
        public string NoOutputFolderIsSelected { get; private set; }
        public string InputAndOutputFolderShouldBeDifferent { get; private set; }
        public string PleaseSelectThePictureFormat { get; private set; }
        public string CanNotFindAnyPictures { get; private set; }
        public string CanNotGroupThesePictures { get; private set; }
        /// <summary>
        /// These are general button words with no window prefix. Several windows also have their
        /// own OK, Cancel and Back properties, which are set to the same words separately.
        /// </summary>
        public string YesButton { get; private set; }
        public string NoButton { get; private set; }
        public string OKButton { get; private set; }
        public string CancelButton { get; private set; }
        /// <summary>
        /// Like most labels, this text has no full stop, while the three messages after it are
        /// sentences that do.
        /// </summary>
        public string EnterNameHere { get; private set; }
        public string TheParamIsRemoved { get; private set; }
        public string HasRemovedAllTheParams { get; private set; }
        /// <summary>
        /// The name LogIsEmpty does not match its text, which says that no saved setting has the
        /// given name. Choose where to show it by the text, not by the name.
        /// </summary>
        public string LogIsEmpty { get; private set; }
        /// <summary>
        /// The registration texts run to RegistorForOutLineWindowIncorrectLicense. Renaming any of
        /// these properties changes the public name that other code reads.
        /// </summary>
        public string RegistorForOutLineWindowTittle { get; private set; }
        public string RegistorForOutLineWindowWelcomeTo { get; private set; }
        public string RegistorForOutLineWindowActivate { get; private set; }
        public string RegistorForOutLineWindowUseAsTrailVersion { get; private set; }
        public string RegistorForOutLineWindowButtonNext { get; private set; }
        /// <summary>
        /// This Cancel is a separate property from CancelButton, though both hold the same word.
        /// </summary>
        public string RegistorForOutLineWindowButtonCancel { get; private set; }
        public string RegistorForOutLineWindowLicense { get; private set; }
        public string RegistorForOutLineWindowButtonBack { get; private set; }
        public string RegistorForOutLineWindowSuccessf { get; private set; }
        public string RegistorForOutLineWindowThankYou { get; private set; }
        public string RegistorForOutLineWindowButtonComplete { get; private set; }
        public string RegistorForOutLineWindowInputYourLicense { get; private set; }
        public string RegistorForOutLineWindowIncorrectLicense { get; private set; }
        /// <summary>
        /// The smoothing window has only a title and one label, and that label has the same word as
        /// SettingWindowStrength.
        /// </summary>
        public string SmoothWindowTittle { get; private set; }
        public string SmoothWindowStrength { get; private set; }
        /// <summary>
        /// The tone-mapping window texts run from here to
        /// ToneMappingWindowErrorMessageMemoryAllocFailed. This title has the same words as
        /// BatchWayWindowToneMappingTittle.
        /// </summary>
        public string ToneMappingWindowTittle { get; private set; }
        public string ToneMappingWindowLeftButtonBack { get; private set; }
        public string ToneMappingWindowLeftButtonForward { get; private set; }
        public string ToneMappingWindowLeftButtonRotateClockwise { get; private set; }
        public string ToneMappingWindowLeftButtonRotateAntiClockwise { get; private set; }
        /// <summary>
        /// There are four histogram tab texts: the combined tab keeps the letters RGB, while the
        /// three single-channel tabs use full colour names.
        /// </summary>
        public string ToneMappingWindowHistogramRGBTab { get; private set; }
        public string ToneMappingWindowHistogramRedTab { get; private set; }
        public string ToneMappingWindowHistogramGreenTab { get; private set; }
        public string ToneMappingWindowHistogramBlueTab { get; private set; }
        /// <summary>
        /// A title and three actions. Their wording matches the TheParamIsRemoved and
        /// HasRemovedAllTheParams messages, though nothing in this class ties them together.
        /// </summary>
        public string ToneMappingWindowParamSettingTittle { get; private set; }
        public string ToneMappingWindowParamSettingSave { get; private set; }
        public string ToneMappingWindowParamSettingRemove { get; private set; }
        public string ToneMappingWindowParamSettingRemoveAll { get; private set; }
        public string ToneMappingWindowTonemapOptionTittle { get; private set; }
        public string ToneMappingWindowTonemapOptionLTB { get; private set; }
        public string ToneMappingWindowTonemapOptionLTE { get; private set; }
        public string ToneMappingWindowTonemapOptionFTC { get; private set; }
        public string ToneMappingWindowTonemappParamTittle { get; private set; }
        /// <summary>
        /// The post-process group holds a title, three one-letter channel labels, the two point
        /// labels and two further captions.
        /// </summary>
        public string ToneMappingWindowPostProcessTittle { get; private set; }
        public string ToneMappingWindowPostProcessR { get; private set; }
        public string ToneMappingWindowPostProcessG { get; private set; }
        public string ToneMappingWindowPostProcessB { get; private set; }
        public string ToneMappingWindowPostProcessBlackPoint { get; private set; }
        public string ToneMappingWindowPostProcessWhitePoint { get; private set; }
        public string ToneMappingWindowPostProcessColorBalance { get; private set; }
        public string ToneMappingWindowPostProcessPointClipping { get; private set; }
        /// <summary>
        /// These are the OK, Reset and Cancel texts of the tone-mapping window. OK and Cancel share
        /// their words with OKButton and CancelButton but are set on their own.
        /// </summary>
        public string ToneMappingWindowTonemapButtonOK { get; private set; }
        public string ToneMappingWindowTonemapButtonReset { get; private set; }
        public string ToneMappingWindowTonemapButtonCancel { get; private set; }
        public string ToneMappingWindowBottomPanelLargeSize { get; private set; }
        public string ToneMappingWindowBottomPanelMediumSize { get; private set; }
        public string ToneMappingWindowBottomPanelSmallSize { get; private set; }
        public string ToneMappingWindowErrorMessageInvalidInputNumber { get; private set; }
        public string ToneMappingWindowErrorMessageTmoFailed { get; private set; }
        public string ToneMappingWindowErrorMessageMemoryAllocFailed { get; private set; }
        /// <summary>
        /// The main window's title and menu texts run to MainWindowMenuBatch, with each menu
        /// heading followed by its entries.
        /// </summary>
        public string MainWindowTittle { get; private set; }
        public string MainWindowMenuFile { get; private set; }
        public string MainWindowMenuOpen { get; private set; }
        public string MainWindowMenuSaveAs { get; private set; }
        public string MainWindowMenuExit { get; private set; }
        public string MainWindowMenuHelp { get; private set; }
        public string MainWindowMenuAbout { get; private set; }
        public string MainWindowMenuImage { get; private set; }
        public string MainWindowMenuToneMapping { get; private set; }
        public string MainWindowMenuSmooth { get; private set; }
        public string MainWindowMenuTools { get; private set; }
        public string MainWindowMenuBatch { get; private set; }
        /// <summary>
        /// The batch setting window has a title and five labels; its Strength label has the same
        /// word as SmoothWindowStrength.
        /// </summary>
        public string SettingWindowTittle { get; private set; }
        public string SettingWindowStrength { get; private set; }
        public string SettingWindowBrightness { get; private set; }
        public string SettingWindowSaturation { get; private set; }
        public string SettingWindowGamma { get; private set; }
        public string SettingWindowLight { get; private set; }
        /// <summary>
        /// These main window errors are declared after the SettingWindow texts, although they are
        /// named for the main window. The order of declaration has no effect on their values.
        /// </summary>
        public string MainWindowErrorDifferentSize { get; private set; }
        public string MainWindowErrorCanNotRead { get; private set; }
        public string MainWindowErrorMergeFailed { get; private set; }
        public string MainWindowErrorSaveFailed { get; private set; }

        /// <summary>
        /// Only assigns string literals and reads no file, resource or culture, so the English
        /// words are the same on every machine. A second call simply writes the same words again.
        /// </summary>
        public void InitMenumString()
        {
            // About is also the word held by MainWindowMenuAbout, but the two are set
            // independently.
            AboutWindowTitle = "About";
            AboutWindowVisitOutWebSite = "Visit our web site";
            AboutWindowSupportLink = "Tutorials and support";
            BatchWayWindowTittle = "Batch Processing";
            BatchWayWindowTextInput = "Input folder";
            BatchWayWindowTextOutput = "Output folder";
            // This is the only text in the method that ends in a colon followed by a space.
            BatchWayWindowTextProgress = "Progress: ";
            BatchWayWindowTextSaveAsHDR = "Save as HDR";
            BatchWayWindowTextSaveAsJPG = "Save as JPG";
            BatchWayWindowTextSelect = "Select";
            BatchWayWindowTextImagesAtATime = "images at a time";
            BatchWayWindowStopButton = "Stop";
            BatchWayWindowRunButton = "Run";
            BatchWayWindowCloseButton = "Close";
            BatchWayWindowSettingButton = "Setting";
            // The title and one option both get the word Alignment. The other option is No
            // alignment, with its second word in lower case.
            BatchWayWindowAlignmentTittle = "Alignment";
            BatchWayWindowAlignmentNoAlignment = "No alignment";
            BatchWayWindowAlignmentAlignment = "Alignment";
            BatchWayWindowExposureTittle = "Exposure";
            // EXIF is kept in capitals as an initialism, beside the plain word Guess.
            BatchWayWindowExposureEXIF = "EXIF";
            BatchWayWindowExposureGuess = "Guess";
            BatchWayWindowToneMappingTittle = "Tone Mapping";
            // These three words are the same as the ones given to
            // ToneMappingWindowTonemapOptionLTB through FTC below. Edit the two groups together to
            // keep them alike.
            BatchWayWindowToneMappingLTB = "Local Tone Balance";
            BatchWayWindowToneMappingLTE = "Local Tone Enhancement";
            BatchWayWindowToneMappingFTC = "Fast Tone Compression";
            BatchWayWindowProcessFinish = "The batch process has finished.";
            CanNotFindInputFilePath = "The input folder can't be found.";
            CanNotFindOutputFilePath = "The output folder can't be found.";
            // The message names the case where the input folder has too few files for one set,
            // without saying how many files a set needs.
            CheckFileCount = "The input folder holds fewer files than one set needs.";
            NoInputFolderIsSelected = "No input folder is selected.";
            NoOutputFolderIsSelected = "No output folder is selected.";
            InputAndOutputFolderShouldBeDifferent = "The input and output folders should be different.";
            PleaseSelectThePictureFormat = "Please select the picture format.";
            CanNotFindAnyPictures = "No pictures were found in the input folder.";
            CanNotGroupThesePictures = "These pictures can't be grouped into sets.";
            YesButton = "Yes";
            NoButton = "No";
            OKButton = "OK";
            CancelButton = "Cancel";
            EnterNameHere = "Enter a name here";
            // Both remove messages speak of settings, which matches the Saved Settings group title
            // in wording.
            TheParamIsRemoved = "The setting has been removed.";
            HasRemovedAllTheParams = "All settings have been removed.";
            LogIsEmpty = "There is no saved setting of that name.";
            // The registration title comes first, then the step and button words. The texts that
            // ask for the license and report it wrong are full sentences.
            RegistorForOutLineWindowTittle = "Registration";
            RegistorForOutLineWindowWelcomeTo = "Welcome";
            RegistorForOutLineWindowActivate = "Activate";
            RegistorForOutLineWindowUseAsTrailVersion = "Use as trial version";
            RegistorForOutLineWindowButtonNext = "Next";
            RegistorForOutLineWindowButtonCancel = "Cancel";
            RegistorForOutLineWindowLicense = "License";
            RegistorForOutLineWindowButtonBack = "Back";
            // A short phrase with no full stop, unlike the ThankYou sentence just after it.
            RegistorForOutLineWindowSuccessf = "Registration succeeded";
            RegistorForOutLineWindowThankYou = "Thank you for registering.";
            RegistorForOutLineWindowButtonComplete = "Complete";
            RegistorForOutLineWindowInputYourLicense = "Please input your license.";
            RegistorForOutLineWindowIncorrectLicense = "The license is not correct.";
            SmoothWindowTittle = "Smooth";
            SmoothWindowStrength = "Strength";
            ToneMappingWindowTittle = "Tone Mapping";
            // Back and Forward here are separate from RegistorForOutLineWindowButtonBack, which
            // holds the same word Back.
            ToneMappingWindowLeftButtonBack = "Back";
            ToneMappingWindowLeftButtonForward = "Forward";
            ToneMappingWindowLeftButtonRotateClockwise = "Rotate clockwise";
            ToneMappingWindowLeftButtonRotateAntiClockwise = "Rotate anticlockwise";
            ToneMappingWindowHistogramRGBTab = "RGB";
            ToneMappingWindowHistogramRedTab = "Red";
            ToneMappingWindowHistogramGreenTab = "Green";
            ToneMappingWindowHistogramBlueTab = "Blue";
            ToneMappingWindowParamSettingTittle = "Saved Settings";
            ToneMappingWindowParamSettingSave = "Save";
            ToneMappingWindowParamSettingRemove = "Remove";
            ToneMappingWindowParamSettingRemoveAll = "Remove all";
            ToneMappingWindowTonemapOptionTittle = "Tone Mapping Method";
            ToneMappingWindowTonemapOptionLTB = "Local Tone Balance";
            ToneMappingWindowTonemapOptionLTE = "Local Tone Enhancement";
            ToneMappingWindowTonemapOptionFTC = "Fast Tone Compression";
            ToneMappingWindowTonemappParamTittle = "Tone Mapping Parameters";
            ToneMappingWindowPostProcessTittle = "Post Process";
            // One letter each, for the three colour channels that the property names point to.
            ToneMappingWindowPostProcessR = "R";
            ToneMappingWindowPostProcessG = "G";
            ToneMappingWindowPostProcessB = "B";
            // The two point labels capitalise only their first word, while the captions next to
            // them capitalise every word.
            ToneMappingWindowPostProcessBlackPoint = "Black point";
            ToneMappingWindowPostProcessWhitePoint = "White point";
            // Color is spelt the American way here, matching the property name.
            ToneMappingWindowPostProcessColorBalance = "Color Balance";
            ToneMappingWindowPostProcessPointClipping = "Point Clipping";
            ToneMappingWindowTonemapButtonOK = "OK";
            ToneMappingWindowTonemapButtonReset = "Reset";
            ToneMappingWindowTonemapButtonCancel = "Cancel";
            // Single words: the property names end in Size, but the texts do not.
            ToneMappingWindowBottomPanelLargeSize = "Large";
            ToneMappingWindowBottomPanelMediumSize = "Medium";
            ToneMappingWindowBottomPanelSmallSize = "Small";
            // These are full sentences ending in a full stop, unlike the button and label texts
            // above them.
            ToneMappingWindowErrorMessageInvalidInputNumber = "Please input a valid number.";
            ToneMappingWindowErrorMessageTmoFailed = "Tone mapping failed.";
            ToneMappingWindowErrorMessageMemoryAllocFailed = "There is not enough memory.";
            MainWindowTittle = "HDR Photo";
            MainWindowMenuFile = "File";
            // Open, Save As, Tone Mapping, Smooth and Batch end in three full stops, while Exit,
            // About and the four headings do not.
            MainWindowMenuOpen = "Open...";
            MainWindowMenuSaveAs = "Save As...";
            MainWindowMenuExit = "Exit";
            MainWindowMenuHelp = "Help";
            MainWindowMenuAbout = "About";
            MainWindowMenuImage = "Image";
            MainWindowMenuToneMapping = "Tone Mapping...";
            MainWindowMenuSmooth = "Smooth...";
            MainWindowMenuTools = "Tools";
            MainWindowMenuBatch = "Batch...";
            // The title is the only text of the setting window that mentions the batch; its labels
            // are single words.
            SettingWindowTittle = "Batch Tone Mapping Setting";
            SettingWindowStrength = "Strength";
            SettingWindowBrightness = "Brightness";
            SettingWindowSaturation = "Saturation";
            SettingWindowGamma = "Gamma";
            SettingWindowLight = "Light";
            // One message covers two cases: images of different sizes, and RAW files mixed with
            // other kinds.
            MainWindowErrorDifferentSize = "The images differ in size, or RAW files are mixed with others.";
            // This and the next two errors are short sentences that name no file, so they read the
            // same whichever image failed.
            MainWindowErrorCanNotRead = "An image can't be read.";
            MainWindowErrorMergeFailed = "The images could not be merged.";
            MainWindowErrorSaveFailed = "The image could not be saved.";
        }
    }
}
