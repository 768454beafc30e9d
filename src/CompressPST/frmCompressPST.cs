/*
 * Copies each listed Outlook PST file into a new Unicode PST, optionally dropping or extracting
 * message attachments on the way. Files enter a grid through the add buttons, each row holding a
 * serial number, a path and an item count found by walking the folder tree. Start shows a Confirm
 * dialog and arms a timer; once MyStaticClass.TypeOfDelete is non-empty, the tick copies the grid
 * paths and starts a worker thread running StartProcessing, which calls CreatePST once per file.
 * Frompst, Topst, TotalMess and total carry state between methods, and ShowMessage moves every UI
 * update back onto the UI thread.
 */
using System;
using System.IO.Compression;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Aspose.Email;
using System.Collections;
using Aspose.Email.Outlook.Pst;

using Aspose.Email.Outlook;
using LorsaRix.Common.Gui;
using LorsaRix.Licensing;
using System.Diagnostics;
using System.IO;
namespace CompressPST
{
    public partial class CompressPST : Form
    {
        /// <summary>
        /// Major version number as text, used in the product code and in the caption.
        /// </summary>
        string _version;
        /// <summary>
        /// Built from the major version, e.g. major 2 gives "CompressPST-V2"; every
        /// LicensingLibrary instance gets it, so all of them check the same product.
        /// </summary>
        string _productCode;
        string _productName;
        string _webSite;
        string _formCaption;
        string _companyName;
        /// <summary>
        /// Trial length given to each LicensingLibrary instance; the constructor sets it to 15.
        /// </summary>
        private int _trialDays;
        /// <summary>
        /// Starts true, and only ConvertToUnicode_Shown clears it, once the license check reports a
        /// licensed user.
        /// </summary>
        bool _trialMode = true;
        /// <summary>
        /// Source store of the file being converted. CreatePST opens it, and ProcessSubFolders
        /// reads messages through this field, so subfolder copying works only while CreatePST has
        /// it open.
        /// </summary>
        PersonalStorage Frompst;
        /// <summary>
        /// Target store for the current file; CreatePST creates it and ProcessSubFolders writes
        /// into its folders.
        /// </summary>
        PersonalStorage Topst;
        /// <summary>
        /// Paths already in the grid. AddRow uses it to skip duplicates, and btnRemove_Click clears
        /// it before rebuilding the grid.
        /// </summary>
        ArrayList listedFiles = new ArrayList();
        /// <summary>
        /// Running item count that returnTotalCount and CountSubFolders add into. Callers zero it
        /// before each AddRow; otherwise the previous file's count would be added to the next one.
        /// </summary>
        int total = 0;
        /// <summary>
        /// Folder picked in btnOutput_Click. Output PST paths are built by string concatenation
        /// with it, and attachment folders are created beneath it.
        /// </summary>
        string OutputLocation = string.Empty;
        public CompressPST()
        {
            // Must run first: it creates the controls and subscribes the Load handlers that later
            // read the fields set below.
            InitializeComponent();
            // get version number for license code
            _version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();

            // setup our license variables
            _productCode = "CompressPST-V" + _version;
            _productName = "lorsaRix CompressPST";
            _webSite = "http://www.vendor.example/";
            // Joins the product name with major and minor version, so version 2.5 gives the name
            // followed by " 2.5".
            _formCaption = _productName + " " + _version + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
            _companyName = "LorsaRix";
            _trialDays = 15;
            // setup our exception handler
            GuiException.ProgramName = "lorsaRix CompressPST";
        }
         /// <summary>
         /// Subscribed to Load after CompressPST_Load, so it runs second, before the form is shown.
         /// It checks the license and ends the process if the user leaves the nag dialog still
         /// unlicensed.
         /// </summary>
         private void ConvertToUnicode_Shown(object sender, EventArgs e)
        {
            try
            {
                LicensingLibrary lib = new LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);

                lib.TrialDays = _trialDays;

                // check our license
                lib.CheckLicense();
                // If the first check reports no licensed user, the modal nag form is shown and the
                // license is checked again once it closes.
                if (!lib.LicensedUser)
                {
                    frmNag n = new frmNag(lib, "http://www.vendor.example");
                    n.ShowDialog(this);
                    // make sure they don't click cancel
                    if (!lib.CheckLicense())
                    {
                        // Environment.Exit ends the whole process at once, so loading never
                        // finishes and the form never appears.
                        Environment.Exit(0);
                    }

                    // A passing check that still leaves LicensedUser false keeps _trialMode true.
                    if (lib.LicensedUser)
                    {
                        _trialMode = false;
                    }
                }
                else
                {
                    _trialMode = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the licensing code is reported through GuiException, and
                // loading continues.
                GuiException.HandleException(ex);
            }
        }
        /// <summary>
        /// Reads an XOR-encoded license file, decodes it and applies it to the Aspose.Email
        /// library. Every failure, such as a missing file, is swallowed and leaves the license
        /// unapplied.
        /// </summary>
        private void ReadEncodedLicenceRead()
        {
            try
            {
                byte[] LicBytes = File.ReadAllBytes("Config.txt");
                int key = 94;
                // The relative file name is resolved against the process's current directory,
                // which need not be the executable's folder.
                byte[] decodedBytes = EncryptDecryptLicense(File.ReadAllBytes("Config.txt"), key);
                // The decoded bytes are wrapped in a MemoryStream because SetLicense is called
                // with a stream here.
                MemoryStream License_Stream = new MemoryStream(decodedBytes);
                Aspose.Email.License License_ = new Aspose.Email.License();
                License_.SetLicense(License_Stream);
            }
            catch { }
        }
        /// <summary>
        /// XORs every byte with key. Applying it twice with the same key gives back the input, so
        /// the one method both encodes and decodes. Returns null if a conversion fails.
        /// </summary>
        public byte[] EncryptDecryptLicense(byte[] licBytes, int key)
        {
            try
            {
                byte[] newBytes = new byte[licBytes.Length];
                for (int i = 0; i < licBytes.Length; i++)
                {
                    // licBytes[i] ^ key is an int: e.g. 65 ^ 3 = 66. For keys 0 to 255 the result
                    // fits in a byte. A larger key can give a value above 255, so Convert.ToByte
                    // throws OverflowException and the catch makes the method return null.
                    newBytes[i] = System.Convert.ToByte(licBytes[i] ^ key);
                }
                return newBytes;
            }
            catch
            {
            }
            return null;
        }
        /// <summary>
        /// Packs every file under FolderPath, at any depth, into FolderPath + ".zip" beside the
        /// folder, using java.io and java.util.zip stream classes. Any error is swallowed.
        /// </summary>
        protected void ZipFolder(string FolderPath)
        {
            string zipfilename=FolderPath+".zip"; 
            try
            {
                // Listing comes before the delete, so a missing folder, as when no attachment was
                // saved, throws here and no zip is removed or created.
                string[] filenames = System.IO.Directory.GetFiles(FolderPath, "*.*", System.IO.SearchOption.AllDirectories);

                if (File.Exists(zipfilename))
                {
                    // An existing archive is removed so the new one starts empty.
                    File.Delete(zipfilename);
                }

                java.io.OutputStream destFile = new java.io.FileOutputStream(zipfilename);
                java.util.zip.ZipOutputStream zipOut = new java.util.zip.ZipOutputStream(destFile);
                // Level 9 is the strongest deflate setting the zip stream accepts; it gives
                // smaller output at the cost of speed.
                zipOut.setLevel(9);
                // Entry names are made relative by removing FolderPath and one separator:
                // D:\out\mail.pst\Attachments\Inbox\a.pdf under D:\out\mail.pst\Attachments
                // becomes Inbox\a.pdf.
                foreach (string file in filenames)
                {
                    // Open input file.
                    java.io.InputStream fileIn = new java.io.FileInputStream(file);
                    // Create ZipEntry object.
                    java.util.zip.ZipEntry zEntry = new java.util.zip.ZipEntry(file.Replace(FolderPath+Path.DirectorySeparatorChar, ""));
                    // Put ZipEntry to ZipOutputStream.
                    zipOut.putNextEntry(zEntry);
                    // The Java stream API works with signed bytes, so the copy buffer is sbyte[];
                    // up to 1024 bytes move per read.
                    sbyte[] buffer = new sbyte[1024];
                    int size;
                    // read returns -1 at end of stream, which ends the loop; a read of 0 bytes
                    // writes nothing and reads again.
                    while ((size = fileIn.read(buffer)) >= 0)
                    {
                        zipOut.write(buffer, 0, size);
                    }
                    fileIn.close();

                }
                // putNextEntry closes each earlier entry when the next one starts, so only the
                // last entry is still open here; close then finishes the archive.
                zipOut.closeEntry();
                zipOut.close();
                destFile.close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// First Load handler. It applies the email library license, adds three columns and adds a
        /// placeholder row whose empty serial cell marks the grid as holding no files.
        /// </summary>
        private void CompressPST_Load(object sender, EventArgs e)
        {
            try
            {
                ReadEncodedLicenceRead();
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn());
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn());
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn());

                // The placeholder lets AddRow and btnStart_Click detect an empty list from a blank
                // first cell rather than from the row count.
                dataGridView1.Rows.Add();
                dataGridView1.Columns[0].HeaderText = "S.No.";
                dataGridView1.Columns[1].HeaderText = "File Path";
                dataGridView1.Columns[2].HeaderText = "No. of Messages";


                dataGridView1.Rows[0].Cells[0].Value = string.Empty;
                dataGridView1.Rows[0].Cells[1].Value = string.Empty;
                dataGridView1.Rows[0].Cells[2].Value = string.Empty;

                // Integer division happens first, so a 694-pixel grid gives 694/100 = 6 and
                // columns of 60, 390 and 180 pixels.
                dataGridView1.Columns[0].Width = (dataGridView1.Width / 100) * 10;
                dataGridView1.Columns[1].Width = (dataGridView1.Width / 100) * 65;
                dataGridView1.Columns[2].Width = (dataGridView1.Width / 100) * 30;
            }
            catch { }
        }
        /// <summary>
        /// Adds one file row unless its path is already listed. A count of 0 means the file is
        /// opened and counted now; any other value is shown as given.
        /// </summary>
        void AddRow(string FileName, int count)
        {
            try
            {
                if (listedFiles.Contains(FileName))
                {
                    return;
                }
                listedFiles.Add(FileName);
                try
                {
                    if (dataGridView1.Rows.Count > 0)
                    {
                        // A blank serial cell marks the placeholder from CompressPST_Load, which
                        // is removed before the first real row. A null cell value throws inside
                        // this inner try and leaves the grid as it is.
                        if (dataGridView1.Rows[0].Cells[0].Value.ToString().Trim() == string.Empty)
                        {
                            dataGridView1.Rows.Clear();
                        }
                    }
                }
                catch { }
                dataGridView1.Rows.Add();
                int index = dataGridView1.Rows.Count - 1;
                // The serial number is the row count after adding, so rows are numbered 1, 2, 3 in
                // the order they were added.
                dataGridView1.Rows[index].Cells[0].Value = dataGridView1.Rows.Count.ToString();
                dataGridView1.Rows[index].Cells[1].Value = FileName;
                // Zero also means "unknown", so a file that truly holds 0 items is reopened and
                // counted again whenever it is re-added.
                if (count == 0)
                {
                    // returnTotalCount adds into the shared total, which the caller must have set
                    // to zero.
                    dataGridView1.Rows[index].Cells[2].Value = returnTotalCount(FileName);
                }
                else
                {
                    dataGridView1.Rows[index].Cells[2].Value = count.ToString();
                }
                // Deselects the first row so that no row shows as chosen after an add.
                dataGridView1.Rows[0].Selected = false;
            }
            catch { }
        }
        /// <summary>
        /// Opens the PST and adds ContentCount for every folder below the root, at any depth, into
        /// the shared total. It returns total as text, so an unreadable file gives whatever total
        /// already held, "0" after the usual reset.
        /// </summary>
        string returnTotalCount(string FileName)
        {
            try
            {
                PersonalStorage pst = PersonalStorage.FromFile(FileName);

                // Only folders below the root are counted; e.g. Inbox with 10 items and a
                // subfolder Work with 5 adds 15.
                foreach (FolderInfo finf in pst.RootFolder.GetSubFolders())
                {
                    if (finf.GetSubFolders().Count > 0)
                    {
                        // Nested folders are added before the parent's own count; the order does
                        // not change the sum.
                        CountSubFolders(finf);
                    }
                    total = total + finf.ContentCount;
                }
                pst.Dispose();
            }
            catch { }
            return total.ToString();
        }
        /// <summary>
        /// Depth-first recursion that adds each descendant folder's ContentCount into total.
        /// </summary>
        void CountSubFolders(FolderInfo fld)
        {
            foreach (FolderInfo finf in fld.GetSubFolders())
            {
                total = total + finf.ContentCount;
                if (finf.GetSubFolders().Count > 0)
                {
                    CountSubFolders(finf);
                }
            }
        }
        /// <summary>
        /// Lets the user pick several PST files. Cancel leaves the grid unchanged, and each chosen
        /// file is counted on its own.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dr = openFileDialog1.ShowDialog();
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
                string[] files = openFileDialog1.FileNames;
                foreach (string file in files)
                {
                    // The reset must come before AddRow because returnTotalCount adds into total.
                    total = 0;
                    AddRow(file, 0);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Splits searchPattern on '|', runs Directory.GetFiles once per piece, and merges and
        /// sorts the results; e.g. "*.pst|*.ost" runs two searches.
        /// </summary>
        public static string[] GetFiles(string path, string searchPattern, SearchOption searchOption)
        {
            string[] searchPatterns = searchPattern.Split('|');
            List<string> files = new List<string>();
            foreach (string sp in searchPatterns)
                files.AddRange(System.IO.Directory.GetFiles(path, sp, searchOption));
            files.Sort();
            return files.ToArray();
        }
        /// <summary>
        /// Adds every PST found anywhere under the chosen folder, in sorted path order; AddRow
        /// skips paths that are already listed.
        /// </summary>
        private void btnAddFolder_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dr = folderBrowserDialog1.ShowDialog();
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
                string[] files = GetFiles(folderBrowserDialog1.SelectedPath, "*.pst", SearchOption.AllDirectories);
                foreach (string file in files)
                {
                    total = 0;
                    AddRow(file, 0);
                }
            }
            catch { }
        }
        /// <summary>
        /// Removes the selected row by copying all rows aside, clearing the grid and listedFiles,
        /// then re-adding every other row with its stored count, so no file is reopened. Serial
        /// numbers are reassigned: removing row 2 of three renumbers the old third row as 2.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                List<GridViewContent> newlist = new List<GridViewContent>();
                foreach (DataGridViewRow dr in dataGridView1.Rows)
                {
                    GridViewContent gvc = new GridViewContent();
                    // On a grid holding only the placeholder, Convert.ToInt32 of its empty count
                    // cell throws FormatException two lines down, so nothing is removed.
                    gvc.sno = dr.Cells[0].Value.ToString();
                    gvc.filename = dr.Cells[1].Value.ToString();
                    // The count comes back from the cell text, e.g. "128" gives 128; a stored 0
                    // makes AddRow count the file again.
                    gvc.totalcount = Convert.ToInt32(dr.Cells[2].Value);
                    newlist.Add(gvc);
                }

                // The selection is read before Rows.Clear. With no selected row SelectedRows[0]
                // throws, and the method ends before the grid is touched.
                string sno = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
                listedFiles.Clear();
                dataGridView1.Rows.Clear();
                foreach (GridViewContent gvc in newlist)
                {
                    if (gvc.sno == sno)
                    {
                        continue;
                    }
                    // The reset keeps a recount, from a stored count of 0, from including earlier
                    // totals.
                    total = 0;
                    AddRow(gvc.filename,gvc.totalcount);
                }

            }
            catch { }
        }
        /// <summary>
        /// Stores the chosen output folder and shows it in the read-only box, which btnStart_Click
        /// checks before starting.
        /// </summary>
        private void btnOutput_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dr = folderBrowserDialog2.ShowDialog();
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
                else
                {
                    this.OutputLocation = folderBrowserDialog2.SelectedPath;
                    txtOutput.Text = OutputLocation;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Items copied for the current file. StartProcessing zeroes it for each file, and
        /// ShowMessage shows it in the progress label.
        /// </summary>
        int TotalMess = 0;
        /// <summary>
        /// Copies one source PST into a new Unicode PST at ToPSTFileName. CreateFoldersPST builds
        /// the whole target tree first, so each later lookup by display name can find its target.
        /// Task, note, journal, contact and appointment folders are copied as typed MAPI items.
        /// Every other folder copies messages with attachments handled per
        /// MyStaticClass.TypeOfDelete, then recurses into its subfolders; onlyFileName names the
        /// attachment directory.
        /// </summary>
        void CreatePST(string FromPSTFileName, string ToPSTFileName, string onlyFileName)
        {
            try
            {
                // Counter 0 puts the UI into progress mode.
                ShowMessage(0, "Processing...please wait...");

                Frompst = PersonalStorage.FromFile(FromPSTFileName);
                Topst = PersonalStorage.Create(ToPSTFileName,FileFormatVersion.Unicode);
                
                CreateFoldersPST(Frompst, Topst);

                foreach(FolderInfo fld in Frompst.RootFolder.GetSubFolders())
                {
                // Matches on the folder's exact ContainerClass string; any other value, mail
                // folders included, falls to the final branch.
                if (fld.ContainerClass == "IPF.Task")
                {
                    // Each typed folder is read with one GetContents call. Each item is extracted,
                    // converted to its MAPI item type and added to the target folder with the same
                    // name.
                    MessageInfoCollection taskMessages = fld.GetContents();

                    FolderInfo fTargetFolder = Topst.RootFolder.GetSubFolder(fld.DisplayName);

                    int counter1 = 0;
                    foreach (MessageInfo taskMessage in taskMessages)
                    {
                        try
                        {
                            // The cast throws if the item is not a task; the catch skips that
                            // item, so the counters count only added items.
                            MapiTask mapiTask = (MapiTask)Frompst.ExtractMessage(taskMessage).ToMapiMessageItem();

                            fTargetFolder.AddMapiMessageItem(mapiTask);
                            counter1++;
                            TotalMess++;
                            ShowMessage(0, "Processing folder [" + fld.DisplayName + "](" + counter1.ToString() + ")");
                        }
                        catch
                        {
                        }
                    }
                }
                else if (fld.ContainerClass == "IPF.Notes")
                    {
                        // Same extract, cast and add steps as the task branch, for notes.
                        MessageInfoCollection noteMessages = fld.GetContents();
                        FolderInfo fTargetFolder = Topst.RootFolder.GetSubFolder(fld.DisplayName);
                        int counter1 = 0;
                        foreach (MessageInfo noteMessage in noteMessages)
                        {
                            try
                            {
                                MapiNote mapiNote = (MapiNote)Frompst.ExtractMessage(noteMessage).ToMapiMessageItem();

                                fTargetFolder.AddMapiMessageItem(mapiNote);
                                counter1++;
                                TotalMess++;
                                ShowMessage(0, "Processing folder [" + fld.DisplayName + "](" + counter1.ToString() + ")");
                            }
                            catch
                            {
                            }
                       }
                    }
                else if (fld.ContainerClass == "IPF.Journal")
                    {
                        MessageInfoCollection journalMessages = fld.GetContents();
                        FolderInfo fTargetFolder = Topst.RootFolder.GetSubFolder(fld.DisplayName);
                        int counter1 = 0;
                        foreach (MessageInfo journalMessage in journalMessages)
                        {
                            try
                            {
                                MapiJournal mapiJournal = (MapiJournal)Frompst.ExtractMessage(journalMessage).ToMapiMessageItem();

                                fTargetFolder.AddMapiMessageItem(mapiJournal);
                                counter1++;
                                TotalMess++;
                                ShowMessage(0, "Processing folder [" + fld.DisplayName + "](" + counter1.ToString() + ")");
                            }
                            catch
                            {
                            }
                        }
                    }
                else if (fld.ContainerClass == "IPF.Contact")
                    {
                        MessageInfoCollection contactInfos = fld.GetContents();
                        FolderInfo fTargetFolder = Topst.RootFolder.GetSubFolder(fld.DisplayName);

                        int counter1 = 0;
                        foreach (MessageInfo contactInfo in contactInfos)
                        {
                            try
                            {
                                MapiContact mapiContact = (MapiContact)Frompst.ExtractMessage(contactInfo).ToMapiMessageItem();

                                fTargetFolder.AddMapiMessageItem(mapiContact);
                                counter1++;
                                TotalMess++;
                                ShowMessage(0, "Processing folder [" + fld.DisplayName + "](" + counter1.ToString() + ")");
                            }
                            catch
                            {
                            }
                        }
                    }
                else if (fld.ContainerClass == "IPF.Appointment")
                    {
                        // Same steps for calendar items; an item that is not a MapiCalendar is
                        // skipped.
                        MessageInfoCollection calendarInfos = fld.GetContents();

                        FolderInfo fTargetFolder = Topst.RootFolder.GetSubFolder(fld.DisplayName);

                        int counter1 = 0;
                        foreach (MessageInfo calendarInfo in calendarInfos)
                        {
                            try
                            {
                                MapiCalendar mapiCalendar = (MapiCalendar)Frompst.ExtractMessage(calendarInfo).ToMapiMessageItem();

                                fTargetFolder.AddMapiMessageItem(mapiCalendar);
                                counter1++;
                                TotalMess++;
                                ShowMessage(0, "Processing folder [" + fld.DisplayName + "](" + counter1.ToString() + ")");
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {

                        // i1 is the start index of the page read below; FolderCount only decides
                        // whether the folder is read at all.
                        int counter1 = 0;
                        int i1 = 0;
                        int FolderCount = fld.ContentCount;



                        if (FolderCount > 0)
                        {
                            MessageInfoCollection messageInfos = fld.GetContents(i1, 10);
                            ShowMessage(0, "Processing folder  [" + fld.DisplayName + "]");
                            foreach (MessageInfo messageInfo in messageInfos)
                            {
                                // The target is looked up by display name for each message. With
                                // no match the message is not added, but the counters below still
                                // grow.
                                FolderInfo fTargetFolder = Topst.RootFolder.GetSubFolder(fld.DisplayName);
                                if (fTargetFolder != null)
                                {
                                    MapiMessage mapiMessage = Frompst.ExtractMessage(messageInfo);
                                    // With OutputLocation D:\out, onlyFileName mail.pst and folder
                                    // Inbox, the root is D:\out\mail.pst\Attachments and the path
                                    // is D:\out\mail.pst\Attachments\Inbox.
                                    string AttachmentRoot = this.OutputLocation + Path.DirectorySeparatorChar + onlyFileName + Path.DirectorySeparatorChar + "Attachments";
                                    string AttachmentPath = this.OutputLocation + Path.DirectorySeparatorChar + onlyFileName + Path.DirectorySeparatorChar + "Attachments" + Path.DirectorySeparatorChar + fld.DisplayName ;
                                    // "1" drops every attachment; "2" and "3" save each one under
                                    // AttachmentPath and then drop it; any other value leaves
                                    // attachments in the copied message.
                                    if (MyStaticClass.TypeOfDelete == "1")
                                    {
                                        //delete all 
                                        try
                                        {
                                            int totAttachment = mapiMessage.Attachments.Count;
                                            for (int i3 = 0; i3 < totAttachment; i3++)
                                            {
                                                // Removing index 0 as many times as the starting
                                                // count empties the list, because each removal
                                                // shifts the rest down.
                                                mapiMessage.Attachments.RemoveAt(0);
                                            }
                                        }
                                        catch { }
                                    }
                                    else if (MyStaticClass.TypeOfDelete == "2")
                                    {
                                        try
                                        {
                                            int totAttachment = mapiMessage.Attachments.Count;
                                            if (totAttachment > 0)
                                            {
                                                // EnsureInside throws if the folder's display name
                                                // resolves outside the attachment root, for example
                                                // through "..". The catch then skips both saving and
                                                // removal, so the message is added with its
                                                // attachments.
                                                EnsureInside(AttachmentRoot, AttachmentPath);
                                                if (Directory.Exists(AttachmentPath) == false)
                                                {
                                                    Directory.CreateDirectory(AttachmentPath);
                                                }
                                            }
                                            for (int i3 = 0; i3 < totAttachment; i3++)
                                            {
                                                // Each attachment is written under a name no
                                                // existing file uses, then removed so the copy
                                                // stores the message without it; a failed save
                                                // leaves that attachment and the rest in place.
                                                mapiMessage.Attachments[0].Save(FreeFileName(AttachmentPath, mapiMessage.Attachments[0].FileName));
                                                mapiMessage.Attachments.RemoveAt(0);
                                            }
                                        }
                                        catch { }
                                    }
                                    else if (MyStaticClass.TypeOfDelete == "3")
                                    {
                                        //save as all
                                        try
                                        {
                                            int totAttachment = mapiMessage.Attachments.Count;
                                            if (totAttachment > 0)
                                            {
                                                EnsureInside(AttachmentRoot, AttachmentPath);
                                                if (Directory.Exists(AttachmentPath) == false)
                                                {
                                                    Directory.CreateDirectory(AttachmentPath);
                                                }
                                            }
                                            for (int i3 = 0; i3 < totAttachment; i3++)
                                            {
                                                mapiMessage.Attachments[0].Save(FreeFileName(AttachmentPath, mapiMessage.Attachments[0].FileName));
                                                mapiMessage.Attachments.RemoveAt(0);
                                            }
                                        }
                                        catch { }
                                    }
                                    
                                    // The message is added after attachment handling, so the copy
                                    // shows whatever removal took place.
                                    fTargetFolder.AddMessage(mapiMessage);
                                }

                                TotalMess++;
                                counter1++;
                                ShowMessage(0, "Processing folder [" + fld.DisplayName + "](" + counter1.ToString() + ")");
                            }
                        }

                        // Descends by pairing the source and target subfolder collections of the
                        // folder with the same name; ProcessSubFolders matches them by position.
                        if (fld.GetSubFolders().Count > 0)
                        {
                            ProcessSubFolders(onlyFileName, fld.DisplayName, Frompst.RootFolder.GetSubFolder(fld.DisplayName).GetSubFolders(), Topst.RootFolder.GetSubFolder(fld.DisplayName).GetSubFolders());
                        }
                    }   
                }
                // Zips D:\out\mail.pst\Attachments into D:\out\mail.pst\Attachments.zip; if no
                // attachment was saved the folder is absent and ZipFolder does nothing.
                ZipFolder(this.OutputLocation + Path.DirectorySeparatorChar + onlyFileName + Path.DirectorySeparatorChar + "Attachments");
                // Both stores are released before the next file reuses the Frompst and Topst
                // fields.
                Frompst.Dispose();
                Topst.Dispose();
                // Counter 1 puts the UI into its completion state for this file.
                ShowMessage(1, string.Empty);
            }
            catch(Exception ex)
            {
                // A file-in-use error is shown and the next file goes ahead. Any other exception
                // reaches StartProcessing, whose catch shows it and stops the remaining files.
                if (ex.Message.ToLower().Contains("being used"))
                {
                    MessageBox.Show(ex.Message);
                }
                else
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Copies the items of each source subfolder into the target subfolder at the same index,
        /// then recurses. This relies on target subfolders being in the same order as the source
        /// ones, the order AddSubFolderPST creates them in. MainFolder is the parent's display name
        /// and is used only in attachment paths. A failure ends the rest of this level silently.
        /// </summary>
        void ProcessSubFolders(string onlyFileName, string MainFolder, FolderInfoCollection FromFolder, FolderInfoCollection ToFolder)
        {
            try
            {
                for (int j = 0; j < FromFolder.Count; j++)
                {
                    FolderInfo SubFolder = FromFolder[j];
                    // ToFolder[j] throws if the target has fewer subfolders; the outer catch then
                    // skips every remaining subfolder at this level.
                    FolderInfo ToSubFolder = ToFolder[j];
                    if (SubFolder.ContainerClass == "IPF.Contact")
                    {
                        // The typed branches match CreatePST: one GetContents call, a cast to the
                        // MAPI type, then an add; items that fail the cast or the add are skipped.
                        ShowMessage(0, "Processing folder  [" + SubFolder.DisplayName + "]");
                        MessageInfoCollection contactInfos = SubFolder.GetContents();

                        int counter1 = 0;
                        foreach (MessageInfo contactInfo in contactInfos)
                        {
                            try
                            {
                                MapiContact mapiContact = (MapiContact)Frompst.ExtractMessage(contactInfo).ToMapiMessageItem();

                                ToSubFolder.AddMapiMessageItem(mapiContact);
                                counter1++;
                                TotalMess++;
                                ShowMessage(0, "Processing folder [" + SubFolder.DisplayName + "](" + counter1.ToString() + ")");
                            }
                            catch
                            {
                            }
                        }
                    }
                    else if (SubFolder.ContainerClass == "IPF.Appointment")
                    {
                        ShowMessage(0, "Processing folder  [" + SubFolder.DisplayName + "]");
                        MessageInfoCollection calendarInfos = SubFolder.GetContents();

                        int counter1 = 0;
                        foreach (MessageInfo calendarInfo in calendarInfos)
                        {
                            try
                            {
                                MapiCalendar mapiCalendar = (MapiCalendar)Frompst.ExtractMessage(calendarInfo).ToMapiMessageItem();

                                ToSubFolder.AddMapiMessageItem(mapiCalendar);
                                counter1++;
                                TotalMess++;
                                ShowMessage(0, "Processing folder [" + SubFolder.DisplayName + "](" + counter1.ToString() + ")");
                            }
                            catch
                            {
                            }
                        }
                    }
                    else if (SubFolder.ContainerClass == "IPF.Task")
                    {
                        ShowMessage(0, "Processing folder  [" + SubFolder.DisplayName + "]");
                        MessageInfoCollection taskMessages = SubFolder.GetContents();

                        int counter1 = 0;
                        foreach (MessageInfo taskMessage in taskMessages)
                        {
                            try
                            {
                                MapiTask mapiTask = (MapiTask)Frompst.ExtractMessage(taskMessage).ToMapiMessageItem();

                                ToSubFolder.AddMapiMessageItem(mapiTask);
                                counter1++;
                                TotalMess++;
                                ShowMessage(0, "Processing folder [" + SubFolder.DisplayName + "](" + counter1.ToString() + ")");
                            }
                            catch
                            {
                            }
                        }
                    }
                    else if (SubFolder.ContainerClass == "IPF.Notes")
                    {
                        ShowMessage(0, "Processing folder  [" + SubFolder.DisplayName + "]");
                        MessageInfoCollection noteMessages = SubFolder.GetContents();

                        int counter1 = 0;
                        foreach (MessageInfo noteMessage in noteMessages)
                        {
                            try
                            {
                                MapiNote mapiNote = (MapiNote)Frompst.ExtractMessage(noteMessage).ToMapiMessageItem();

                                ToSubFolder.AddMapiMessageItem(mapiNote);
                                counter1++;
                                TotalMess++;
                                ShowMessage(0, "Processing folder [" + SubFolder.DisplayName + "](" + counter1.ToString() + ")");
                            }
                            catch
                            {
                            }
                        }
                    }
                    else if (SubFolder.ContainerClass == "IPF.Journal")
                    {
                        ShowMessage(0, "Processing folder  [" + SubFolder.DisplayName + "]");
                        MessageInfoCollection journalMessages = SubFolder.GetContents();

                        int counter1 = 0;
                        foreach (MessageInfo journalMessage in journalMessages)
                        {
                            try
                            {
                                MapiJournal mapiJournal = (MapiJournal)Frompst.ExtractMessage(journalMessage).ToMapiMessageItem();

                                ToSubFolder.AddMapiMessageItem(mapiJournal);
                                counter1++;
                                TotalMess++;
                                ShowMessage(0, "Processing folder [" + SubFolder.DisplayName + "](" + counter1.ToString() + ")");
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        int counter1 = 0;
                        int i1 = 0;
                        // As in CreatePST, the count only decides whether the folder is read.
                        int FolderCount = SubFolder.ContentCount;
                        if (FolderCount > 0)
                        {
                            MessageInfoCollection messageInfos = SubFolder.GetContents(i1,10);
                            ShowMessage(0, "Processing folder  [" + SubFolder.DisplayName + "]");
                            foreach (MessageInfo messageInfo in messageInfos)
                            {
                                MapiMessage mapiMessage = Frompst.ExtractMessage(messageInfo);
                                string AttachmentRoot = this.OutputLocation + Path.DirectorySeparatorChar + onlyFileName + Path.DirectorySeparatorChar + "Attachments";
                                // The attachment path has two levels, parent then subfolder, e.g.
                                // D:\out\mail.pst\Attachments\Inbox\Work. Deeper down MainFolder
                                // is only the immediate parent, so Inbox\Work\Old saves under
                                // ...\Attachments\Work\Old.
                                string AttachmentPath = this.OutputLocation + Path.DirectorySeparatorChar + onlyFileName + Path.DirectorySeparatorChar + "Attachments" + Path.DirectorySeparatorChar + MainFolder + Path.DirectorySeparatorChar + SubFolder.DisplayName;
                                if (MyStaticClass.TypeOfDelete == "1")
                                {
                                    //delete all 
                                    try
                                    {
                                        int totAttachment = mapiMessage.Attachments.Count;
                                        for (int i3 = 0; i3 < totAttachment; i3++)
                                        {
                                            mapiMessage.Attachments.RemoveAt(0);
                                        }
                                    }
                                    catch { }
                                }
                                else if (MyStaticClass.TypeOfDelete == "2")
                                {
                                    try
                                    {
                                        int totAttachment = mapiMessage.Attachments.Count;
                                        if (totAttachment > 0)
                                        {
                                            // An escaping path throws here; the catch then leaves
                                            // this message's attachments in place.
                                            EnsureInside(AttachmentRoot, AttachmentPath);
                                            if (Directory.Exists(AttachmentPath) == false)
                                            {
                                                Directory.CreateDirectory(AttachmentPath);
                                            }
                                        }
                                        for (int i3 = 0; i3 < totAttachment; i3++)
                                        {
                                            mapiMessage.Attachments[0].Save(FreeFileName(AttachmentPath, mapiMessage.Attachments[0].FileName));
                                            mapiMessage.Attachments.RemoveAt(0);
                                        }
                                    }
                                    catch { }
                                }
                                else if (MyStaticClass.TypeOfDelete == "3")
                                {
                                    //save as all
                                    try
                                    {
                                        int totAttachment = mapiMessage.Attachments.Count;
                                        if (totAttachment > 0)
                                        {
                                            EnsureInside(AttachmentRoot, AttachmentPath);
                                            if (Directory.Exists(AttachmentPath) == false)
                                            {
                                                Directory.CreateDirectory(AttachmentPath);
                                            }
                                        }
                                        for (int i3 = 0; i3 < totAttachment; i3++)
                                        {
                                            mapiMessage.Attachments[0].Save(FreeFileName(AttachmentPath, mapiMessage.Attachments[0].FileName));
                                            mapiMessage.Attachments.RemoveAt(0);
                                        }
                                    }
                                    catch { }
                                }
                                // No null check is needed here because ToSubFolder came from the
                                // paired collection rather than from a lookup by name.
                                ToSubFolder.AddMessage(mapiMessage);

                                TotalMess++;
                                counter1++;
                                ShowMessage(0, "Processing folder [" + SubFolder.DisplayName + "](" + counter1.ToString() + ")");
                                    
                            }
                        }

                        if (SubFolder.GetSubFolders().Count > 0)
                        {
                            // Recurses with this subfolder's name as MainFolder and both
                            // collections one level down.
                            ProcessSubFolders(onlyFileName, SubFolder.DisplayName, SubFolder.GetSubFolders(), ToSubFolder.GetSubFolders());
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Recreates the source's top-level folders in the target, and the full subfolder tree
        /// below them, before any item is copied. Well-known names, matched without regard to case,
        /// become predefined folders with standard names; other names are added with their source
        /// container class.
        /// </summary>
        void CreateFoldersPST(PersonalStorage FromPST, PersonalStorage TargetPST)
        {
            try
            {
                FolderInfo folderInfo = null;

                int subFolderCount = FromPST.RootFolder.GetSubFolders().Count;

                for (int i = 0; i < subFolderCount; i++)
                {
                    FolderInfo sourceFolderInfo = FromPST.RootFolder.GetSubFolders()[i];
                    // E.g. source "SENT ITEMS" lowers to "sent items" and gives the predefined
                    // folder "Sent Items".
                    if (sourceFolderInfo.DisplayName.ToLower() == "contacts")
                    {
                        folderInfo = TargetPST.CreatePredefinedFolder("Contacts", StandardIpmFolder.Contacts);
                    }
                    else if (sourceFolderInfo.DisplayName.ToLower() == "calendar")
                    {
                        folderInfo = TargetPST.CreatePredefinedFolder("Calendar", StandardIpmFolder.Calendar);
                    }
                    else if (sourceFolderInfo.DisplayName.ToLower() == "drafts")
                    {
                        folderInfo = TargetPST.CreatePredefinedFolder("Drafts" , StandardIpmFolder.Drafts);
                    }
                    else if (sourceFolderInfo.DisplayName.ToLower() == "inbox")
                    {
                        folderInfo = TargetPST.CreatePredefinedFolder("Inbox", StandardIpmFolder.Inbox);
                    }
                    else if (sourceFolderInfo.DisplayName.ToLower() == "journal")
                    {
                        folderInfo = TargetPST.CreatePredefinedFolder("Journal", StandardIpmFolder.Journal);
                    }
                    else if (sourceFolderInfo.DisplayName.ToLower() == "notes")
                    {
                        folderInfo = TargetPST.CreatePredefinedFolder("Notes", StandardIpmFolder.Notes);
                    }
                    else if (sourceFolderInfo.DisplayName.ToLower() == "outbox")
                    {
                        folderInfo = TargetPST.CreatePredefinedFolder("Outbox", StandardIpmFolder.Outbox);
                    }
                    else if (sourceFolderInfo.DisplayName.ToLower() == "sent items")
                    {
                        folderInfo = TargetPST.CreatePredefinedFolder("Sent Items", StandardIpmFolder.SentItems);
                    }
                    else if (sourceFolderInfo.DisplayName.ToLower() == "tasks")
                    {
                        folderInfo = TargetPST.CreatePredefinedFolder("Tasks", StandardIpmFolder.Tasks);
                    }

                    // A folder is added under the source's exact name only when no subfolder with
                    // that name exists, so a predefined folder made above is not added twice.
                    if (TargetPST.RootFolder.GetSubFolder(sourceFolderInfo.DisplayName) == null)
                    {
                        folderInfo = TargetPST.RootFolder.AddSubFolder(sourceFolderInfo.DisplayName, sourceFolderInfo.ContainerClass);
                    }
                    // Falls back to a lookup by title-cased name, e.g. "sent items" finds "Sent
                    // Items".
                    if (folderInfo == null)
                    {
                        folderInfo = TargetPST.RootFolder.GetSubFolder(TitleCase(sourceFolderInfo.DisplayName));
                    }
                    // folderInfo must point at this source folder's target when its subtree is
                    // copied beneath it.
                    if (sourceFolderInfo.HasSubFolders)
                    {
                        AddSubFolderPST(sourceFolderInfo, folderInfo);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Depth-first copy of folder names and container classes only; no items are copied here.
        /// Child folders are added in source order, which ProcessSubFolders relies on.
        /// </summary>
        void AddSubFolderPST(FolderInfo SourceFolder, FolderInfo TargetFolder)
        {
            try
            {
                foreach (FolderInfo subFolder in SourceFolder.GetSubFolders())
                {
                    FolderInfo targetSubFolder = TargetFolder.AddSubFolder(subFolder.DisplayName, subFolder.ContainerClass);
                    if (subFolder.HasSubFolders == true)
                    {
                        AddSubFolderPST(subFolder, targetSubFolder);
                    }
                }
            }
            catch
            {
            }
        }
        string TitleCase(string text)
        {
            try
            {
                // Lowercases first because ToTitleCase leaves all-uppercase words unchanged: "SENT
                // ITEMS" becomes "Sent Items". A null text throws, is caught, and is returned as
                // given.
                return System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
            }
            catch
            {
            }
            return text;
        }
        /// <summary>
        /// Delegate with ShowMessage's signature, so the call can be sent again through Invoke.
        /// </summary>
        delegate void _ShowMessage(int counter, string Mess);
        /// <summary>
        /// The one UI update point for both threads. "DG" selects rows 0 through counter to mark
        /// the file being worked on. Otherwise counter 0 shows progress, and any other value, 1
        /// after each file or -1 at the end, shows completion.
        /// </summary>
        void ShowMessage(int counter, string Mess)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    _ShowMessage d = new _ShowMessage(ShowMessage);
                    // Invoke runs this same method on the UI thread and blocks the worker until it
                    // returns.
                    this.Invoke(d, new object[] { counter, Mess });
                }
                else
                {
                    if (Mess == "DG")
                    {
                        // Counter 2 selects rows 0, 1 and 2; selecting more than one row needs
                        // MultiSelect, which timer1_Tick turns on before the worker starts.
                        for (int i = 0; i <= counter; i++)
                        {
                            dataGridView1.Rows[i].Selected = true;
                        }
                    }
                    else
                    {
                        if (counter == 0)
                        {
                            this.progressBar1.Visible = true;
                            this.progressBar2.Visible = false;
                            this.lblTotalMess.Visible = true;
                            this.lblMess.Visible = true;
                            lblMess.Text = Mess;
                            lblTotalMess.Text = "Total Messages Processed {" + TotalMess.ToString() + "}";
                            lblTotalMess.Visible = true;
                        }
                        else
                        {
                            this.progressBar1.Visible = false;
                            this.progressBar2.Visible = true;
                            this.lblMess.Visible = true;
                            this.lblMess.Text = "PST File successfully created.";
                            this.lblTotalMess.Visible = false;
                            dataGridView1.MultiSelect = false;
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Paths copied from the grid by timer1_Tick and read by the worker thread in
        /// StartProcessing.
        /// </summary>
        ArrayList filesToConvert = new ArrayList();
        /// <summary>
        /// Worker-thread loop that converts each queued file in order. Each output goes into
        /// OutputLocation, named after the source with "_compressed" before the extension.
        /// </summary>
        void StartProcessing()
        {
            try
            {
                int counter = 0;
                foreach (string fileName in filesToConvert)
                {
                    // "C:\data\mail.pst" gives "\mail.pst", keeping its leading separator.
                    string onlyFileName = GetOnlyFileName(fileName);
                    // Removing the separator gives "mail.pst", the name of this file's attachment
                    // directory.
                    string ReferOnlyFileName = onlyFileName.Replace(Path.DirectorySeparatorChar.ToString(), string.Empty);
                    // Replaces every ".pst" in any letter case: "\Mail.PST" becomes
                    // "\Mail_compressed.pst".
                    onlyFileName = System.Text.RegularExpressions.Regex.Replace(onlyFileName, @"\.pst", "_compressed.pst", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    // Relies on that leading separator: "D:\out" + "\mail_compressed.pst".
                    onlyFileName = this.OutputLocation + onlyFileName;
                    this.TotalMess = 0;
                    // Selects the rows up to this file's index, then increments the counter for
                    // the next file.
                    ShowMessage(counter++, "DG");
                    CreatePST(fileName, onlyFileName, ReferOnlyFileName);
                }
                MessageBox.Show("PST File Successfully Created at desired location." + System.Environment.NewLine + System.Environment.NewLine );

                // -1 leaves the UI in its completion state after the summary box.
                ShowMessage(-1, string.Empty);
            }
            catch (Exception ex)
            {
                // An exception passed on by CreatePST ends the loop, and the remaining files are
                // not converted.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Checks the inputs, then hands off to the Confirm dialog and the timer; timer1_Tick
        /// starts the conversion once TypeOfDelete is non-empty.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.Rows.Count == 0)
                {
                    MessageBox.Show("Please select PST  files to be converted");
                    return;
                }
                // A grid holding only the placeholder row, whose serial cell is empty, counts as
                // no files.
                if (dataGridView1.Rows[0].Cells[0].Value.ToString() == string.Empty)
                {
                    MessageBox.Show("Please select PST  files to be converted");
                    return;
                }
                if (txtOutput.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Please select output location");
                    return;
                }

                timer1.Start();
                // Clearing first keeps the timer from acting on a value left from an earlier run.
                MyStaticClass.TypeOfDelete = string.Empty;
                Confirm decide = new Confirm();
                // Modal; when it returns, the timer picks up whatever value is then in
                // TypeOfDelete.
                decide.ShowDialog();
            }
            catch { }
        }
                    
        /// <summary>
        /// Resolves both paths to absolute form and throws IOException unless path lies beneath
        /// baseFolder, comparing without regard to case; returns the full path.
        /// </summary>
        private static string EnsureInside(string baseFolder, string path)
        {
            // TrimEnd followed by one separator gives exactly one trailing separator, so
            // "D:\out\Attachments2" does not match the root "D:\out\Attachments".
            string root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("Path is outside the output folder: " + path);
            }
            return full;
        }

        // A path in folder for fileName that no saved file has yet: "name (2).ext" when "name.ext" is taken.
        private static string FreeFileName(string folder, string fileName)
        {
            // Each candidate name goes through EnsureInside, so an attachment file name that
            // climbs out of folder throws IOException and stops that message's save loop.
            string path = EnsureInside(folder, folder + Path.DirectorySeparatorChar + fileName);
            for (int n = 2; File.Exists(path); n++)
            {
                path = EnsureInside(folder, folder + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(fileName) + " (" + n + ")" + Path.GetExtension(fileName));
            }
            return path;
        }

        /// <summary>
        /// Returns the tail from the last separator, separator included: "C:\data\mail.pst" gives
        /// "\mail.pst". A path with no separator gives an empty string.
        /// </summary>
        string GetOnlyFileName(string fullPath)
        {
            try
            {
                int index = fullPath.LastIndexOf(Path.DirectorySeparatorChar);
                if (index > -1)
                {
                    return fullPath.Substring(index, fullPath.Length - index);
                }
            }
            catch { }
            return string.Empty;
        }

        private void buyNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Set up like the startup check, so the registration form works on the same product
            // code and trial length.
            LicensingLibrary lib = new LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);

            lib.TrialDays = _trialDays;

            // show our registration form
            frmRegistration regFrm = new frmRegistration(lib);
            regFrm.ShowDialog(this);
        }

        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the support web address through the shell's default handler.
            Process.Start("http://www.vendor.example/");
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Environment.Exit ends the process at once, including any running conversion thread.
            Environment.Exit(0);
        }

        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LicensingLibrary lib = new LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);

            lib.TrialDays = _trialDays;

            // The license is checked first so the About dialog gets the library's current
            // AdditionalInfo.
            lib.CheckLicense();

            // show our about dialog
            frmAbout about = new frmAbout(_productName, _formCaption, _companyName, _webSite, "info@vendor.example", "support@vendor.example", lib.AdditionalInfo);
            about.ShowDialog(this);
        }

        private void CompressPST_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Exiting the process also ends the worker thread, a foreground thread that would
            // otherwise keep the process running after the form closes.
            Environment.Exit(0);
        }

        private void btnAdd_MouseEnter(object sender, EventArgs e)
        {
            // Hover highlight shared by every button the designer subscribes to it; turning visual
            // styles off lets BackColor show.
            Button b = (Button)sender;
            b.UseVisualStyleBackColor = false;
            b.BackColor = Color.GhostWhite;
        }

        private void btnAdd_MouseLeave(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            // Turning visual styles back on hides the GhostWhite color without resetting
            // BackColor.
            b.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Fires every 1000 ms, the interval set in the designer, and does nothing until
        /// TypeOfDelete holds a value; it then disables itself, so one worker starts per
        /// confirmation.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (MyStaticClass.TypeOfDelete == string.Empty)
            {
                return;
            }
            timer1.Enabled = false;
            // Lets ShowMessage("DG") select several rows at once.
            dataGridView1.MultiSelect = true;
            filesToConvert = new ArrayList();
            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                // Column 1 holds the path; paths are queued in grid order, the order the worker
                // converts them.
                filesToConvert.Add(dr.Cells[1].Value.ToString());
            }
            // A separate thread keeps the form responsive; its UI updates go back through
            // ShowMessage.
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(StartProcessing));
            t.Start();
        }
    }
}
