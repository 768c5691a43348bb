/*
 * Each static method returns one fixed string, with no state or lookup, so callers get a text by
 * calling its method. The registration dialog uses several of them both as a control's Name and as
 * its ApplyResources key. If a returned control name changes but the matching .resx entries keep
 * their old prefix, that control loses its localized properties. ApplyResources only applies
 * entries whose keys begin with the name it is given.
 */
namespace App.Strings
{
    /// <summary>
    /// The program's fixed strings: control names (also their keys in each form's .resx), formats and messages.
    /// </summary>
    public static class StringTable
    {
        public static string GetString0() => "AudioConverter";
        public static string GetString2() => "GTMediaInfo";
        public static string GetString3() => "GTAudioPlayer";
        public static string GetString4() => "";
        public static string GetString5() => "your@email.com";
        /// <summary>
        /// The \n breaks split the BEGIN and END lines from the base64 body and are part of the PEM
        /// format, so they have to stay when the text is edited.
        /// </summary>
        public static string GetString6() =>
            "-----BEGIN PUBLIC KEY-----\nMIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEA2cZKsNyEdotPQHSTzGWM\nn3pkXkO88s49AE7jVtSvEjBSNbcnJhkuK8OvvxoMCE1sIhBFWKf3rUuyYEy0WdJd\neosrjG+YAGM1nomDvOCcEZICAEgllG3ckcjgwcDNFgd81+mOtLMYIMVMoTo/rNeU\naZJh/0ZT08djJdEnVlLLIW9S/MO8RVLunKLiYTnuhnc+c2Vtg2rHBZQQsouIKCP+\nWFcDxeAgZulQgJbWQCgFBVdDbmC3fg5Ygb/6+vNGGysjlVta1tCu5gmxUWrYeA0y\nQq4+bLwpRbuOePGwWBCe5y58yYy/pTmPiOlLmjs38s544rD2QrwpYcuxmpSaaAag\nbQIDAQAB\n-----END PUBLIC KEY-----\n";
        public static string GetString10() => "labelTitle";
        public static string GetString11() => "progress";
        public static string GetString12() => "labelStatus";
        /// <summary>
        /// The registration dialog uses this as both the Name and the resource key of its cancel
        /// button.
        /// </summary>
        public static string GetString13() => "butCancel";
        /// <summary>
        /// Resource key of a form's own entries in its .resx; ApplyResources(this, ...) uses it to
        /// set the form's own properties.
        /// </summary>
        public static string GetString14() => "$this";
        public static string GetString15() => "FormDownloadDialog";
        public static string GetString16() => "text";
        /// <summary>
        /// The registration dialog uses this as both the Name and the resource key of its OK
        /// button.
        /// </summary>
        public static string GetString17() => "button_ok";
        public static string GetString18() => "FormOnlineRefreshLicenseDialog";
        /// <summary>
        /// A composite format that shows at most three decimals and drops trailing zeros:
        /// string.Format with 12.3456 gives 12.346, with 2.5 gives 2.5, and with 3.0 gives 3.
        /// </summary>
        public static string GetString37() => "{0:0.###}";
        /// <summary>
        /// These three texts match the CutTaskState member names, in the same order.
        /// </summary>
        public static string GetString70() => "Stopped";
        public static string GetString71() => "Playing";
        public static string GetString72() => "Paused";
        public static string GetString73() => "0";
        /// <summary>
        /// Messages for a cut range that runs past the file's length or whose start is not before
        /// its end.
        /// </summary>
        public static string GetString74() => "The start time is past the length of the file.";
        public static string GetString75() => "The end time is past the length of the file.";
        public static string GetString76() => "The start time must be before the end time.";
        /// <summary>
        /// This text is phrased as a question ending in "Register now?", and its 5 minutes and 300
        /// seconds must be kept equal if either one changes.
        /// </summary>
        public static string GetString77() => "The trial version cuts at most 5 minutes (300 seconds). Register now?";
        public static string GetString78() => "groupBoxFile";
        public static string GetString79() => "labelFile8";
        public static string GetString80() => "labelFile7";
        public static string GetString81() => "labelPlayState";
        public static string GetString82() => "labelFile6";
        public static string GetString83() => "buttonStop";
        public static string GetString84() => "buttonPause";
        public static string GetString85() => "buttonPlay";
        public static string GetString86() => "trackBarPosition";
        public static string GetString87() => "textBoxPosition";
        public static string GetString88() => "labelFile5";
        public static string GetString89() => "labelFile4";
        public static string GetString90() => "labelFile3";
        public static string GetString91() => "labelFile1";
        public static string GetString92() => "labelFile2";
        public static string GetString93() => "groupBoxSelection";
        public static string GetString94() => "buttonSetEnd";
        public static string GetString95() => "buttonSetStart";
        public static string GetString96() => "labelSelection8";
        public static string GetString97() => "labelSelection7";
        public static string GetString98() => "labelSelection5";
        public static string GetString99() => "labelSelection6";
        public static string GetString100() => "textBoxEnd";
        public static string GetString101() => "textBoxStart";
        public static string GetString102() => "labelSelection4";
        public static string GetString103() => "labelSelection3";
        public static string GetString104() => "labelSelection1";
        public static string GetString105() => "labelSelection2";
        public static string GetString106() => "buttonAdd";
        /// <summary>
        /// Designer key for an image list's serialized stream; the .png names after it are that
        /// list's image keys.
        /// </summary>
        public static string GetString107() => "imageListPlayerPosition.ImageStream";
        public static string GetString108() => "00000049.png";
        public static string GetString109() => "00000050.png";
        public static string GetString110() => "00019984.png";
        public static string GetString111() => "imageListPreviewProgress.ImageStream";
        public static string GetString112() => "00000002.png";
        public static string GetString113() => "00000016.png";
        public static string GetString114() => "00000045.png";
        public static string GetString115() => "imageListPreviewButton.ImageStream";
        public static string GetString116() => "00000051.png";
        public static string GetString117() => "00000052.png";
        public static string GetString118() => "00000053.png";
        public static string GetString119() => "FormAddNewCutTask";
        public static string GetString120() => "buttonOk";
        /// <summary>
        /// Zero time in hours:minutes:seconds form.
        /// </summary>
        public static string GetString123() => "00:00:00";
        /// <summary>
        /// Same name as GetString132: two forms reuse the designer names label1, label2 and label3,
        /// each with its own method here, so renaming one leaves the other unchanged.
        /// </summary>
        public static string GetString125() => "label2";
        public static string GetString127() => "label1";
        public static string GetString129() => "textBoxSampleRate";
        public static string GetString130() => "label3";
        public static string GetString132() => "label2";
        public static string GetString133() => "FormCustomAudioSampleRate";
        public static string GetString134() => "listView1";
        public static string GetString135() => "columnHeader1";
        public static string GetString136() => "columnHeader2";
        public static string GetString137() => "columnHeader3";
        public static string GetString138() => "contextMenuStrip1";
        public static string GetString139() => "toolStripMenuItemAddNewCutTask";
        public static string GetString140() => "toolStripMenuItemModifyNewCutTask";
        public static string GetString141() => "toolStripMenuItemDeleteCutTask";
        public static string GetString142() => "label1";
        public static string GetString143() => "buttonDelete";
        public static string GetString144() => "buttonModify";
        public static string GetString145() => "label3";
        public static string GetString146() => "FormCutTaskManager";
        public static string GetString406() => "FormModifyNewCutTask";
        /// <summary>
        /// Format strings whose {0} takes an error code: string.Format(GetString479(), 5) gives
        /// "Pause failed (error 5).".
        /// </summary>
        public static string GetString479() => "Pause failed (error {0}).";
        public static string GetString480() => "Play failed (error {0}).";
        public static string GetString481() => "Stop failed (error {0}).";
    }
}
