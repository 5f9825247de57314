/*
 * Gives each screen text as a static read-only property that looks up one fixed key in the
 * Language resources through a single shared ResourceManager. No text is stored in the class:
 * every get calls GetString again. The result therefore follows the calling thread's
 * CurrentUICulture at that moment, and the neutral resources are used when a culture lacks the
 * key. The class holds no other state, and its getters can be called in any order.
 */
using System.Resources;

namespace eLibrary.Strings
{
    /// <summary>
    /// The texts of the screens, read from Language.resx.
    /// </summary>
    public class Language
    {
        /// <summary>
        /// The base name must match the manifest name of the embedded resources: the default
        /// namespace, the folder and the file name without its extension. If it does not, the first
        /// lookup throws MissingManifestResourceException. The manager is created once, when the
        /// class is first used, and all getters share it. It caches each culture's resource set
        /// after the first load, so repeated gets do not read the resources again.
        /// </summary>
        public static ResourceManager m_ResourceManager = new ResourceManager("eLibrary.Strings.Language", typeof(Language).Assembly);

        /// <summary>
        /// Lookup is by the string literal, and it is case-sensitive, because IgnoreCase is left
        /// false. A key that is absent from every culture makes GetString return null rather than
        /// throw, so callers may receive null text.
        /// </summary>
        public static string Add_File { get { return m_ResourceManager.GetString("Add_File"); } }
        public static string Authors { get { return m_ResourceManager.GetString("Authors"); } }
        /// <summary>
        /// The key must be spelled exactly as in the resx, "Coloumn" included; changing the
        /// spelling on only one side makes this getter return null.
        /// </summary>
        public static string BookListControl_Coloumn_Author { get { return m_ResourceManager.GetString("BookListControl_Coloumn_Author"); } }
        public static string BookListControl_Coloumn_Publisher { get { return m_ResourceManager.GetString("BookListControl_Coloumn_Publisher"); } }
        public static string BookListControl_Coloumn_Title { get { return m_ResourceManager.GetString("BookListControl_Coloumn_Title"); } }
        /// <summary>
        /// In each getter, the property name and the key have the same text, but only the literal
        /// is used. Renaming a property alone leaves its lookup unchanged, and editing the literal
        /// alone changes which text it returns.
        /// </summary>
        public static string BookListControl_deleteToolStripMenuItem { get { return m_ResourceManager.GetString("BookListControl_deleteToolStripMenuItem"); } }
        public static string BookListControl_editToolStripMenuItem { get { return m_ResourceManager.GetString("BookListControl_editToolStripMenuItem"); } }
        public static string BookListControl_findSimilarBooksToolStripMenuItem { get { return m_ResourceManager.GetString("BookListControl_findSimilarBooksToolStripMenuItem"); } }
        public static string BookListControl_getTagsFromAmazonToolStripMenuItem { get { return m_ResourceManager.GetString("BookListControl_getTagsFromAmazonToolStripMenuItem"); } }
        public static string BookListControl_openToolStripMenuItem { get { return m_ResourceManager.GetString("BookListControl_openToolStripMenuItem"); } }
        public static string BookListControl_toolStripMenuItemDetails { get { return m_ResourceManager.GetString("BookListControl_toolStripMenuItemDetails"); } }
        /// <summary>
        /// Details, Details2 and Details3 are three separate keys with their own values; a missing
        /// numbered key does not fall back to the unnumbered one.
        /// </summary>
        public static string BookListControl_toolStripMenuItemDetails2 { get { return m_ResourceManager.GetString("BookListControl_toolStripMenuItemDetails2"); } }
        public static string BookListControl_toolStripMenuItemDetails3 { get { return m_ResourceManager.GetString("BookListControl_toolStripMenuItemDetails3"); } }
        public static string BookListControl_toolStripMenuItemLargeCovers { get { return m_ResourceManager.GetString("BookListControl_toolStripMenuItemLargeCovers"); } }
        public static string BookListControl_toolStripMenuItemLargeCovers2 { get { return m_ResourceManager.GetString("BookListControl_toolStripMenuItemLargeCovers2"); } }
        public static string BookListControl_toolStripMenuItemLargeCovers3 { get { return m_ResourceManager.GetString("BookListControl_toolStripMenuItemLargeCovers3"); } }
        public static string BookListControl_toolStripMenuItemOpenAmazon { get { return m_ResourceManager.GetString("BookListControl_toolStripMenuItemOpenAmazon"); } }
        public static string BookListControl_toolStripMenuItemRemoveTag { get { return m_ResourceManager.GetString("BookListControl_toolStripMenuItemRemoveTag"); } }
        /// <summary>
        /// The _Blank variant is its own key and is looked up independently of the RemoveTag key
        /// above it.
        /// </summary>
        public static string BookListControl_toolStripMenuItemRemoveTag_Blank { get { return m_ResourceManager.GetString("BookListControl_toolStripMenuItemRemoveTag_Blank"); } }
        public static string BookListControl_viewToolStripMenuItem { get { return m_ResourceManager.GetString("BookListControl_viewToolStripMenuItem"); } }
        public static string Browse { get { return m_ResourceManager.GetString("Browse"); } }
        public static string Clear { get { return m_ResourceManager.GetString("Clear"); } }
        public static string Confirm { get { return m_ResourceManager.GetString("Confirm"); } }
        public static string Cover_Image { get { return m_ResourceManager.GetString("Cover_Image"); } }
        public static string Description { get { return m_ResourceManager.GetString("Description"); } }
        /// <summary>
        /// ResourceManager is thread-safe, so these getters may be called from worker threads. Each
        /// such call uses that thread's own UI culture, which can differ from the UI thread's.
        /// </summary>
        public static string Dont_bug_me_now { get { return m_ResourceManager.GetString("Dont_bug_me_now"); } }
        public static string Error { get { return m_ResourceManager.GetString("Error"); } }
        public static string Ignore_File { get { return m_ResourceManager.GetString("Ignore_File"); } }
        public static string Publish_Date { get { return m_ResourceManager.GetString("Publish_Date"); } }
        public static string Publisher { get { return m_ResourceManager.GetString("Publisher"); } }
        public static string Remove_File { get { return m_ResourceManager.GetString("Remove_File"); } }
        public static string Tag_AllItems { get { return m_ResourceManager.GetString("Tag_AllItems"); } }
        public static string Tag_Untagged { get { return m_ResourceManager.GetString("Tag_Untagged"); } }
        public static string Title { get { return m_ResourceManager.GetString("Title"); } }
        public static string UpdateProperties_checkBoxAuto { get { return m_ResourceManager.GetString("UpdateProperties_checkBoxAuto"); } }
        /// <summary>
        /// The raw resource text is returned without formatting, so filling in any values it needs
        /// is left to the caller.
        /// </summary>
        public static string docBook_MsgBox_aFileMissing_Text { get { return m_ResourceManager.GetString("docBook_MsgBox_aFileMissing_Text"); } }
        public static string docLibrary_navigationPanePageAuthors { get { return m_ResourceManager.GetString("docLibrary_navigationPanePageAuthors"); } }
        public static string docLibrary_navigationPanePagePublisher { get { return m_ResourceManager.GetString("docLibrary_navigationPanePagePublisher"); } }
        public static string docLibrary_navigationPanePageTags { get { return m_ResourceManager.GetString("docLibrary_navigationPanePageTags"); } }
        /// <summary>
        /// A message that has both a _Text and a _Title key costs two separate lookups, and each of
        /// them can come back null on its own.
        /// </summary>
        public static string frmAddNewBook_MsgBox_FetchInfoFail_Text { get { return m_ResourceManager.GetString("frmAddNewBook_MsgBox_FetchInfoFail_Text"); } }
        public static string frmAddNewBook_MsgBox_FetchInfoFail_Title { get { return m_ResourceManager.GetString("frmAddNewBook_MsgBox_FetchInfoFail_Title"); } }
        public static string frmAddNewBook_MsgBox_GuessFailed_Text { get { return m_ResourceManager.GetString("frmAddNewBook_MsgBox_GuessFailed_Text"); } }
        public static string frmAddNewBook_MsgBox_GuessFailed_Title { get { return m_ResourceManager.GetString("frmAddNewBook_MsgBox_GuessFailed_Title"); } }
        public static string frmAddNewBook_MsgBox_NeedFileToGuess_Text { get { return m_ResourceManager.GetString("frmAddNewBook_MsgBox_NeedFileToGuess_Text"); } }
        public static string frmAddNewBook_checkBoxAutoTags { get { return m_ResourceManager.GetString("frmAddNewBook_checkBoxAutoTags"); } }
        public static string frmBulkAddBooks_DataSourceChooser { get { return m_ResourceManager.GetString("frmBulkAddBooks_DataSourceChooser"); } }
        public static string frmBulkAddBooks_MsgBox_IsbnExists_Text { get { return m_ResourceManager.GetString("frmBulkAddBooks_MsgBox_IsbnExists_Text"); } }
        public static string frmBulkAddBooks_Text { get { return m_ResourceManager.GetString("frmBulkAddBooks_Text"); } }
        public static string frmBulkAddBooks_includeAmazonTagsToolStripMenuItem { get { return m_ResourceManager.GetString("frmBulkAddBooks_includeAmazonTagsToolStripMenuItem"); } }
        public static string frmBulkAddBooks_linkLabelCloseImage { get { return m_ResourceManager.GetString("frmBulkAddBooks_linkLabelCloseImage"); } }
        public static string frmBulkAddBooks_toolStripButtonAddToLibrary { get { return m_ResourceManager.GetString("frmBulkAddBooks_toolStripButtonAddToLibrary"); } }
        public static string frmBulkAddBooks_toolStripButtonBrowseForFiles { get { return m_ResourceManager.GetString("frmBulkAddBooks_toolStripButtonBrowseForFiles"); } }
        public static string frmBulkAddBooks_toolStripButtonGo { get { return m_ResourceManager.GetString("frmBulkAddBooks_toolStripButtonGo"); } }
        /// <summary>
        /// The Start and Stop captions of one button are separate keys; showing one or the other is
        /// a matter of which getter the caller reads.
        /// </summary>
        public static string frmBulkAddBooks_toolStripButtonGo_Start { get { return m_ResourceManager.GetString("frmBulkAddBooks_toolStripButtonGo_Start"); } }
        public static string frmBulkAddBooks_toolStripButtonGo_Stop { get { return m_ResourceManager.GetString("frmBulkAddBooks_toolStripButtonGo_Stop"); } }
        public static string frmBulkAddBooks_toolStripButtonMerge { get { return m_ResourceManager.GetString("frmBulkAddBooks_toolStripButtonMerge"); } }
        public static string frmBulkAddBooks_toolStripButtonRemove { get { return m_ResourceManager.GetString("frmBulkAddBooks_toolStripButtonRemove"); } }
        public static string frmBulkAddBooks_toolStripButtonSplit { get { return m_ResourceManager.GetString("frmBulkAddBooks_toolStripButtonSplit"); } }
        public static string frmBulkAddBooks_toolStripContainer1 { get { return m_ResourceManager.GetString("frmBulkAddBooks_toolStripContainer1"); } }
        /// <summary>
        /// The keys are grouped by a prefix such as frmExportBooks_ followed by an element name.
        /// The grouping is only part of the key text and has no effect on lookup.
        /// </summary>
        public static string frmExportBooks_Coloumn_File { get { return m_ResourceManager.GetString("frmExportBooks_Coloumn_File"); } }
        public static string frmExportBooks_Coloumn_Reason { get { return m_ResourceManager.GetString("frmExportBooks_Coloumn_Reason"); } }
        public static string frmExportBooks_MsgBox_InvalidPath_Text { get { return m_ResourceManager.GetString("frmExportBooks_MsgBox_InvalidPath_Text"); } }
        public static string frmExportBooks_MsgBox_InvalidPath_Title { get { return m_ResourceManager.GetString("frmExportBooks_MsgBox_InvalidPath_Title"); } }
        public static string frmExportBooks_MsgBox_MissingPath_Text { get { return m_ResourceManager.GetString("frmExportBooks_MsgBox_MissingPath_Text"); } }
        public static string frmExportBooks_MsgBox_MissingPath_Title { get { return m_ResourceManager.GetString("frmExportBooks_MsgBox_MissingPath_Title"); } }
        public static string frmExportBooks_MsgBox_SelectBooks_Text { get { return m_ResourceManager.GetString("frmExportBooks_MsgBox_SelectBooks_Text"); } }
        public static string frmExportBooks_MsgBox_SelectBooks_Title { get { return m_ResourceManager.GetString("frmExportBooks_MsgBox_SelectBooks_Title"); } }
        public static string frmExportBooks_Text { get { return m_ResourceManager.GetString("frmExportBooks_Text"); } }
        public static string frmExportBooks_buttonChooseDestination { get { return m_ResourceManager.GetString("frmExportBooks_buttonChooseDestination"); } }
        public static string frmExportBooks_buttonRemoveSelectedBooks { get { return m_ResourceManager.GetString("frmExportBooks_buttonRemoveSelectedBooks"); } }
        public static string frmExportBooks_checkBoxRenameFiles { get { return m_ResourceManager.GetString("frmExportBooks_checkBoxRenameFiles"); } }
        public static string frmExportBooks_label1 { get { return m_ResourceManager.GetString("frmExportBooks_label1"); } }
        public static string frmExportBooks_label2 { get { return m_ResourceManager.GetString("frmExportBooks_label2"); } }
        public static string frmExportBooks_label3 { get { return m_ResourceManager.GetString("frmExportBooks_label3"); } }
        public static string frmExportBooks_label4 { get { return m_ResourceManager.GetString("frmExportBooks_label4"); } }
        public static string frmExportBooks_label5 { get { return m_ResourceManager.GetString("frmExportBooks_label5"); } }
        /// <summary>
        /// The unsuffixed key and its EditExisting, FirstTimeImportByMonitor and
        /// FirstTimeImportByUser variants are looked up independently; no variant falls back to the
        /// unsuffixed text.
        /// </summary>
        public static string frmImportBookInfo_Title { get { return m_ResourceManager.GetString("frmImportBookInfo_Title"); } }
        public static string frmImportBookInfo_Title_EditExisting { get { return m_ResourceManager.GetString("frmImportBookInfo_Title_EditExisting"); } }
        public static string frmImportBookInfo_Title_FirstTimeImportByMonitor { get { return m_ResourceManager.GetString("frmImportBookInfo_Title_FirstTimeImportByMonitor"); } }
        public static string frmImportBookInfo_Title_FirstTimeImportByUser { get { return m_ResourceManager.GetString("frmImportBookInfo_Title_FirstTimeImportByUser"); } }
        public static string frmImportBookInfo_labelChooseSource { get { return m_ResourceManager.GetString("frmImportBookInfo_labelChooseSource"); } }
        public static string frmImportBookInfo_labelSelectFileHeader { get { return m_ResourceManager.GetString("frmImportBookInfo_labelSelectFileHeader"); } }
        public static string frmImportBookInfo_labelSelectFileHeader_EditExisting { get { return m_ResourceManager.GetString("frmImportBookInfo_labelSelectFileHeader_EditExisting"); } }
        public static string frmImportBookInfo_labelSelectFileHeader_FirstTimeImportByMonitor { get { return m_ResourceManager.GetString("frmImportBookInfo_labelSelectFileHeader_FirstTimeImportByMonitor"); } }
        public static string frmImportBookInfo_labelSelectFileHeader_FirstTimeImportByUser { get { return m_ResourceManager.GetString("frmImportBookInfo_labelSelectFileHeader_FirstTimeImportByUser"); } }
        /// <summary>
        /// IsbnChanged exists only for labelSelectFileHeader; there is no matching
        /// frmImportBookInfo_Title variant for it.
        /// </summary>
        public static string frmImportBookInfo_labelSelectFileHeader_IsbnChanged { get { return m_ResourceManager.GetString("frmImportBookInfo_labelSelectFileHeader_IsbnChanged"); } }
        public static string frmTagsConfigure_MsgBox_CannotAddTag_Text { get { return m_ResourceManager.GetString("frmTagsConfigure_MsgBox_CannotAddTag_Text"); } }
        public static string frmTagsConfigure_MsgBox_CannotRemoveRoot_Text { get { return m_ResourceManager.GetString("frmTagsConfigure_MsgBox_CannotRemoveRoot_Text"); } }
        public static string frmTagsConfigure_MsgBox_CannotUpdateRoot_Text { get { return m_ResourceManager.GetString("frmTagsConfigure_MsgBox_CannotUpdateRoot_Text"); } }
        public static string frmTagsConfigure_MsgBox_CloseNoSave_Text { get { return m_ResourceManager.GetString("frmTagsConfigure_MsgBox_CloseNoSave_Text"); } }
        public static string frmTagsConfigure_MsgBox_MustFillTagName_Text { get { return m_ResourceManager.GetString("frmTagsConfigure_MsgBox_MustFillTagName_Text"); } }
        public static string frmTagsConfigure_Text { get { return m_ResourceManager.GetString("frmTagsConfigure_Text"); } }
        public static string frmTagsConfigure_btnMoveDown { get { return m_ResourceManager.GetString("frmTagsConfigure_btnMoveDown"); } }
        public static string frmTagsConfigure_btnMoveUp { get { return m_ResourceManager.GetString("frmTagsConfigure_btnMoveUp"); } }
        public static string frmTagsConfigure_cmdAddTag { get { return m_ResourceManager.GetString("frmTagsConfigure_cmdAddTag"); } }
        public static string frmTagsConfigure_cmdCancel { get { return m_ResourceManager.GetString("frmTagsConfigure_cmdCancel"); } }
        public static string frmTagsConfigure_cmdRemoveTag { get { return m_ResourceManager.GetString("frmTagsConfigure_cmdRemoveTag"); } }
        public static string frmTagsConfigure_cmdSave { get { return m_ResourceManager.GetString("frmTagsConfigure_cmdSave"); } }
        public static string frmTagsConfigure_cmdUpdateTag { get { return m_ResourceManager.GetString("frmTagsConfigure_cmdUpdateTag"); } }
        public static string frmTagsConfigure_label1 { get { return m_ResourceManager.GetString("frmTagsConfigure_label1"); } }
        public static string frmTagsConfigure_newTag { get { return m_ResourceManager.GetString("frmTagsConfigure_newTag"); } }
        public static string frmTagsConfigure_textBox2 { get { return m_ResourceManager.GetString("frmTagsConfigure_textBox2"); } }
        public static string frmTagsConfigure_txtConfirm { get { return m_ResourceManager.GetString("frmTagsConfigure_txtConfirm"); } }
        /// <summary>
        /// Resource values are read-only through this class: every getter has no setter, and
        /// changing the text means editing the resx, not this code.
        /// </summary>
        public static string wizardPageConfirm_labelConfirm_Download { get { return m_ResourceManager.GetString("wizardPageConfirm_labelConfirm_Download"); } }
        public static string wizardPageDownloadInfo_MsgBox_IsbnExists_Text { get { return m_ResourceManager.GetString("wizardPageDownloadInfo_MsgBox_IsbnExists_Text"); } }
        /// <summary>
        /// The list of getters is fixed at compile time. A key added to the resx without a getter
        /// here can only be read through m_ResourceManager.GetString with its name.
        /// </summary>
        public static string wizardPageDownloadInfo_MsgBox_IsbnExists_Title { get { return m_ResourceManager.GetString("wizardPageDownloadInfo_MsgBox_IsbnExists_Title"); } }
    }
}
