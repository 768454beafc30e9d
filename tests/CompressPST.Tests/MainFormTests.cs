/*
 * xUnit tests that drive the CompressPST main form through Harness, one per job of the window.
 * Each test gets its own temporary folder, writes into it .pst files whose content is the Mailbox
 * markup (or an empty or unreadable storage), adds them through the form's file or folder dialogs,
 * picks an output folder and starts a conversion. It then checks the grid, the message boxes and
 * the files the worker wrote, opening the compressed result with PersonalStorage. Jobs that end
 * the process run the test assembly again as ChildProgram through RunProgram, so that exiting does
 * not stop the test run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using Xunit;

namespace CompressPST.Tests
{
    // One test for each job of the main form (shared/JOBS.md), then the rules they rest on.
    public class MainFormTests : IDisposable
    {
        // Mail with attachments in Inbox and its subfolder (two of the same name in each), eleven
        // mails in a folder of the user's own, and an item of each kind in its folder (with a mail
        // among the tasks).
        static readonly string Mailbox =
            "<storage>" +
            "<folder name='Inbox' class='IPF.Note'>" +
            "<message subject='Report'><attachment name='report.txt'>aGVsbG8=</attachment><attachment name='data.bin'>AAEC</attachment></message>" +
            "<message subject='Plain' />" +
            "<message subject='Report again'><attachment name='report.txt'>d29ybGQ=</attachment></message>" +
            "<folder name='Projects' class='IPF.Note'><message subject='Plan'><attachment name='plan.txt'>cGxhbg==</attachment></message>" +
            "<message subject='Plan again'><attachment name='plan.txt'>YWdhaW4=</attachment></message></folder>" +
            "</folder>" +
            "<folder name='Archive' class='IPF.Note'>" + string.Concat(Enumerable.Repeat("<message subject='Old' />", 11)) + "</folder>" +
            "<folder name='Tasks' class='IPF.Task'><message class='IPM.Task' /><message class='IPM.Note' /></folder>" +
            "<folder name='Notes' class='IPF.Notes'><message class='IPM.StickyNote' /></folder>" +
            "<folder name='Journal' class='IPF.Journal'><message class='IPM.Activity' /></folder>" +
            "<folder name='Contacts' class='IPF.Contact'><message class='IPM.Contact' /></folder>" +
            "<folder name='Calendar' class='IPF.Appointment'><message class='IPM.Appointment' /></folder>" +
            "</storage>";

        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets a folder of
        /// its own under the temp path, named from a fresh GUID.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "CompressPST.Tests." + Guid.NewGuid().ToString("N"));

        public MainFormTests()
        {
            Directory.CreateDirectory(_dir);
        }

        /// <summary>
        /// Deletes the folder recursively, with every input, output, attachment folder and trial
        /// file the test wrote into it.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Creates the parent folders first, so a name such as "sub/c.pst" or "config/LorsaRix/…"
        /// works; gives back the full path for the assertions.
        /// </summary>
        string Write(string name, string content)
        {
            string path = Path.Combine(_dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        static DataGridView Grid(CompressPST form)
        {
            return Harness.Get<DataGridView>(form, "dataGridView1");
        }

        /// <summary>
        /// Each grid row as "number|path|message count"; an empty cell gives an empty part, so the
        /// grid of a new window reads as the single row "||".
        /// </summary>
        static string[] Rows(CompressPST form)
        {
            return Grid(form).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value + "|" + r.Cells[2].Value).ToArray();
        }

        // Runs the test assembly as the program (ChildProgram) and gives its exit code and output.
        static Tuple<int, string> RunProgram(string action, string configHome = null)
        {
            // Runs the test assembly under mono with the action as its one argument, which
            // ChildProgram.Main reads as args[0].
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + new Uri(typeof(MainFormTests).Assembly.CodeBase).LocalPath + "\" " + action);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            if (configHome != null)
            {
                // Under Mono the ApplicationData folder comes from XDG_CONFIG_HOME, so pointing it
                // at the test folder makes CheckLicense read and write its trial file there.
                start.EnvironmentVariables["XDG_CONFIG_HOME"] = configHome;
            }
            using (Process program = Process.Start(start))
            {
                // Waits at most 30 seconds and kills a process still running, then reads what it
                // printed so that a timeout's assertion shows it.
                bool exited = program.WaitForExit(30000);
                if (!exited)
                {
                    program.Kill();
                }
                string output = program.StandardOutput.ReadToEnd();
                Assert.True(exited, "still running: " + output);
                return Tuple.Create(program.ExitCode, output);
            }
        }

        /// <summary>
        /// Exactly one dialog opens on start, the trial nag. Its text comes from AdditionalInfo,
        /// which says how many days are left.
        /// </summary>
        [Fact]
        public void Start_OpensTheWindowWithItsGridBehindTheTrialNag()
        {
            List<string> seen = new List<string>();
            using (CompressPST form = Harness.Start(seen))
            {
                Assert.Contains("day(s) left", Assert.Single(seen));
                Assert.True(form.Visible);
                Assert.Equal("Lorsarix Compress PST Pro", form.Text);
                Assert.Equal(new[] { "S.No.", "File Path", "No. of Messages" }, Grid(form).Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(new[] { "||" }, Rows(form));
                // EncryptDecryptLicense is expected to XOR each byte with the key: 'A' (65) XOR 94
                // gives 31.
                Assert.Equal(new byte[] { (byte)'A' ^ 94 }, form.EncryptDecryptLicense(new byte[] { (byte)'A' }, 94));
            }
        }

        [Fact]
        public void Start_ExitsOnceTheTrialIsOver()
        {
            // Records a first run 15 days ago for the product code CompressPST-V1, so the trial
            // check fails.
            Write(Path.Combine("config", "LorsaRix", "CompressPST-V1.trial"), DateTime.UtcNow.AddDays(-15).Ticks.ToString());
            // Exit code 0 with no output: the process ends before the window shows, so
            // ChildProgram never prints "started".
            Assert.Equal(Tuple.Create(0, string.Empty), RunProgram("start", Path.Combine(_dir, "config")));
        }

        /// <summary>
        /// Adding a again leaves a single row for it. The 22 messages of a are every message in all
        /// its folders: Inbox 3, Projects 2, Archive 11, Tasks 2, and one each in Notes, Journal,
        /// Contacts and Calendar (3 + 2 + 11 + 2 + 4 = 22). The empty storage b counts 0.
        /// </summary>
        [Fact]
        public void AddFiles_ListsEachFileOnceWithTheMessagesOfAllItsFolders()
        {
            string a = Write("a.pst", Mailbox);
            string b = Write("b.pst", "<storage />");
            using (CompressPST form = Harness.Start())
            {
                Harness.AddFiles(form, a, b);
                Harness.AddFiles(form, a);
                Assert.Equal(new[] { "1|" + a + "|22", "2|" + b + "|0" }, Rows(form));
            }
        }

        /// <summary>
        /// Only the .pst files are listed, including the one in the subfolder; notes.txt is
        /// skipped.
        /// </summary>
        [Fact]
        public void AddFolder_ListsThePstFilesOfTheFolderAndItsSubfolders()
        {
            string a = Write("a.pst", Mailbox);
            string c = Write(Path.Combine("sub", "c.pst"), "<storage />");
            string notes = Write("notes.txt", string.Empty);
            using (CompressPST form = Harness.Start())
            {
                Harness.PickFolder(form, "folderBrowserDialog1", "btnAddFolder_Click", _dir);
                Assert.Equal(new[] { "1|" + a + "|22", "2|" + c + "|0" }, Rows(form));
            }
            // GetFiles splits the patterns on "|". The expected order is a, notes, c, so the
            // results are not grouped by pattern: the top folder's files come before the
            // subfolder's.
            Assert.Equal(new[] { a, notes, c }, CompressPST.GetFiles(_dir, "*.txt|*.pst", SearchOption.AllDirectories));
        }

        [Fact]
        public void Remove_ListsTheOtherFilesAgainRenumbered()
        {
            string a = Write("a.pst", Mailbox);
            string b = Write("b.pst", "<storage />");
            using (CompressPST form = Harness.Start())
            {
                Harness.AddFiles(form, b, a);
                // With b added first, row 1 holds a.
                Grid(form).Rows[1].Selected = true;
                Harness.Click(form, "btnRemove_Click");
                Assert.Equal(new[] { "1|" + b + "|0" }, Rows(form));
                // Adding the removed file again appends it as row 2, so the form no longer counts
                // it as listed.
                Harness.AddFiles(form, a);
                Assert.Equal(new[] { "1|" + b + "|0", "2|" + a + "|22" }, Rows(form));
            }
        }

        [Fact]
        public void SelectOutputLocation_ShowsAndKeepsThePickedFolder()
        {
            using (CompressPST form = Harness.Start())
            {
                Harness.PickFolder(form, "folderBrowserDialog2", "btnOutput_Click", _dir);
                Assert.Equal(_dir, Harness.Get<TextBox>(form, "txtOutput").Text);
                // The picked folder is kept in the private field OutputLocation as well as shown
                // in txtOutput.
                Assert.Equal(_dir, Harness.Get<string>(form, "OutputLocation"));
            }
        }

        /// <summary>
        /// The checks come in this order: no files listed, then no output folder, then the
        /// attachments question. Closing that question without a choice must start nothing.
        /// </summary>
        [Fact]
        public void StartConverting_StartsNothingWithoutFilesOutputOrChoice()
        {
            string a = Write("a.pst", Mailbox);
            using (CompressPST form = Harness.Start())
            {
                // The expected text has two spaces after "PST" and must match exactly.
                Assert.Equal(new[] { "Please select PST  files to be converted" }, Harness.Answering(() => Harness.Click(form, "btnStart_Click")));
                Harness.AddFiles(form, a);
                Assert.Equal(new[] { "Please select output location" }, Harness.Answering(() => Harness.Click(form, "btnStart_Click")));
                Harness.PickFolder(form, "folderBrowserDialog2", "btnOutput_Click", Path.Combine(_dir, "out"));
                Directory.CreateDirectory(Path.Combine(_dir, "out"));
                Assert.Contains("attachments", Assert.Single(Harness.Answering(() => Harness.Click(form, "btnStart_Click"))));
                DateTime end = DateTime.Now.AddSeconds(2);
                // For two seconds no message box from a worker thread appears, and the output
                // folder stays empty.
                Assert.Empty(Harness.WaitFor(shown => DateTime.Now > end));
                Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(_dir, "out")));
            }
        }

        /// <summary>
        /// One run for each button of the Confirm dialog. Only the two "save" choices write
        /// attachments to disk; all three remove them from the compressed file.
        /// </summary>
        [Theory]
        [InlineData("&Delete all attachments", false)]
        [InlineData("Save attachments to the &output folder and remove them", true)]
        [InlineData("Save &all attachments", true)]
        public void StartConverting_WritesTheCompressedFileAndHandlesAttachmentsAsChosen(string choice, bool saved)
        {
            string a = Write(Path.Combine("in", "a.pst"), Mailbox);
            string output = Path.Combine(_dir, "out");
            Directory.CreateDirectory(output);
            using (CompressPST form = Harness.Start())
            {
                Harness.AddFiles(form, a);
                Harness.PickFolder(form, "folderBrowserDialog2", "btnOutput_Click", output);
                Harness.Answering(() => Harness.Click(form, "btnStart_Click"), dialog => Harness.Press(dialog, choice));
                // The worker thread shows exactly one message box when it is done; WaitFor closes
                // it and lets the form take the worker's last update.
                List<string> told = Harness.WaitFor(shown => shown.Count == 1);
                Assert.StartsWith("PST File Successfully Created at desired location.", told[0]);
                Assert.Equal("PST File successfully created.", Harness.Get<TextBox>(form, "lblMess").Text);
                // 20 processed rather than 22: the compressed file keeps 10 of Archive's 11 mails
                // and only the task among Tasks' two items (see the counts checked below).
                Assert.Equal("Total Messages Processed {20}", Harness.Get<TextBox>(form, "lblTotalMess").Text);
            }

            // The output is named from the source file's name plus "_compressed", in the chosen
            // output folder.
            using (PersonalStorage pst = PersonalStorage.FromFile(Path.Combine(output, "a_compressed.pst")))
            {
                FolderInfo inbox = pst.RootFolder.GetSubFolder("Inbox");
                // The top folders keep their order and names.
                Assert.Equal(new[] { "Inbox", "Archive", "Tasks", "Notes", "Journal", "Contacts", "Calendar" }, pst.RootFolder.GetSubFolders().Select(f => f.DisplayName));
                // Inbox 3, Archive 10, Tasks 1 (the task, without the mail), and one in each other
                // folder.
                Assert.Equal(new[] { 3, 10, 1, 1, 1, 1, 1 }, pst.RootFolder.GetSubFolders().Select(f => f.ContentCount));
                Assert.Equal(2, inbox.GetSubFolder("Projects").ContentCount);
                // Attachments are gone from every mail in Inbox and its subfolder, whatever the
                // choice.
                Assert.All(inbox.GetContents().Concat(inbox.GetSubFolder("Projects").GetContents()), m => Assert.Empty(pst.ExtractMessage(m).Attachments));
                // Each item keeps its kind: task, note, journal entry, contact and appointment.
                Assert.IsType<MapiTask>(pst.ExtractMessage(pst.RootFolder.GetSubFolder("Tasks").GetContents()[0]).ToMapiMessageItem());
                Assert.IsType<MapiNote>(pst.ExtractMessage(pst.RootFolder.GetSubFolder("Notes").GetContents()[0]).ToMapiMessageItem());
                Assert.IsType<MapiJournal>(pst.ExtractMessage(pst.RootFolder.GetSubFolder("Journal").GetContents()[0]).ToMapiMessageItem());
                Assert.IsType<MapiContact>(pst.ExtractMessage(pst.RootFolder.GetSubFolder("Contacts").GetContents()[0]).ToMapiMessageItem());
                Assert.IsType<MapiCalendar>(pst.ExtractMessage(pst.RootFolder.GetSubFolder("Calendar").GetContents()[0]).ToMapiMessageItem());
            }

            // Saved attachments go under a folder named after the source file with its extension,
            // one subfolder for each mail folder.
            string attachments = Path.Combine(output, "a.pst", "Attachments");
            Assert.Equal(saved, Directory.Exists(attachments));
            if (saved)
            {
                // Zip entry names use "/" and are sorted ordinally: "Inbox/Projects/…" comes
                // before "Inbox/data.bin" because 'P' (80) is below 'd' (100), and "plan (2).txt"
                // comes before "plan.txt" because a space (32) is below '.' (46). A second
                // attachment of the same name in a folder gets " (2)"; the first keeps the name,
                // as report.txt and plan.txt show.
                string[] names = { "Inbox/Projects/plan (2).txt", "Inbox/Projects/plan.txt", "Inbox/data.bin", "Inbox/report (2).txt", "Inbox/report.txt" };
                Assert.Equal("hello", File.ReadAllText(Path.Combine(attachments, "Inbox", "report.txt")));
                Assert.Equal("plan", File.ReadAllText(Path.Combine(attachments, "Inbox", "Projects", "plan.txt")));
                // A zip named like the attachments folder plus ".zip" holds the same tree, and
                // each entry's bytes equal the file on disk.
                using (ZipArchive zip = ZipFile.OpenRead(attachments + ".zip"))
                {
                    Assert.Equal(names, zip.Entries.Select(e => e.FullName).OrderBy(n => n, StringComparer.Ordinal));
                    foreach (string name in names)
                    {
                        using (MemoryStream bytes = new MemoryStream())
                        {
                            zip.GetEntry(name).Open().CopyTo(bytes);
                            Assert.Equal(File.ReadAllBytes(Path.Combine(attachments, name)), bytes.ToArray());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The first run writes both files; after row 0 (a) is removed the second run writes only
        /// b's. The last pass also removes b, which nothing checks.
        /// </summary>
        [Fact]
        public void StartConverting_AgainConvertsOnlyTheFilesListedNow()
        {
            string a = Write("a.pst", Mailbox);
            string b = Write("b.pst", "<storage />");
            string output = Path.Combine(_dir, "out");
            Directory.CreateDirectory(output);
            using (CompressPST form = Harness.Start())
            {
                Harness.AddFiles(form, a, b);
                Harness.PickFolder(form, "folderBrowserDialog2", "btnOutput_Click", output);
                foreach (string[] written in new[] { new[] { "a_compressed.pst", "b_compressed.pst" }, new[] { "b_compressed.pst" } })
                {
                    // Clears the output before each run, so only that run's files are counted.
                    Array.ForEach(Directory.GetFiles(output), File.Delete);
                    Harness.Answering(() => Harness.Click(form, "btnStart_Click"), dialog => Harness.Press(dialog, "&Delete all attachments"));
                    Assert.StartsWith("PST File Successfully Created", Harness.WaitFor(shown => shown.Count == 1)[0]);
                    Assert.Equal(written, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
                    // Clears any row still selected, so only row 0 is removed.
                    Grid(form).ClearSelection();
                    Grid(form).Rows[0].Selected = true;
                    Harness.Click(form, "btnRemove_Click");
                }
            }
        }

        /// <summary>
        /// An upper-case .PST extension is still converted, and its output name keeps the source's
        /// case. The unreadable c.pst makes the one message box something other than the success
        /// message.
        /// </summary>
        [Fact]
        public void StartConverting_LeavesTheSourceAsItIsAndTellsAFileItCannotRead()
        {
            string upper = Write("B.PST", Mailbox);
            string damaged = Write("c.pst", "not a storage");
            using (CompressPST form = Harness.Start())
            {
                Harness.AddFiles(form, upper, damaged);
                Harness.PickFolder(form, "folderBrowserDialog2", "btnOutput_Click", _dir);
                Harness.Answering(() => Harness.Click(form, "btnStart_Click"), dialog => Harness.Press(dialog, "&Delete all attachments"));
                Assert.DoesNotContain("Successfully", Assert.Single(Harness.WaitFor(shown => shown.Count == 1)));
            }
            // The source file is read and left byte for byte as it was.
            Assert.Equal(Mailbox, File.ReadAllText(upper));
            Assert.True(File.Exists(Path.Combine(_dir, "B_compressed.pst")));
        }

        [Fact]
        public void Register_TellsAnEmptyKeyAndRefusesAnyKey()
        {
            List<string> told = new List<string>();
            using (CompressPST form = Harness.Start())
            {
                // Buy Now opens the registration dialog. Pressing Register with an empty box and
                // then with any key gives two different messages in its one label.
                Harness.Answering(() => Harness.Click(form, "buyNowToolStripMenuItem_Click"), dialog =>
                {
                    Label message = Harness.Controls(dialog).OfType<Label>().Single();
                    Harness.Press(dialog, "&Register");
                    told.Add(message.Text);
                    Harness.Controls(dialog).OfType<TextBox>().Single().Text = "ABCD-1234-EFGH";
                    Harness.Press(dialog, "&Register");
                    told.Add(message.Text);
                });
            }
            Assert.Equal(new[] { "Please enter your registration key.", "The key was refused: no licence server can be reached." }, told);
        }

        [Fact]
        public void Support_HandsTheVendorSiteToTheSystem()
        {
            // Mono finds no browser here to take the address, and says so.
            using (CompressPST form = Harness.Start())
            {
                // 2 is the Win32 code for a file that cannot be found.
                Assert.Equal(2, Assert.Throws<Win32Exception>(() => Harness.Click(form, "supportToolStripMenuItem_Click")).NativeErrorCode);
            }
        }

        [Theory]
        [InlineData("exit")]
        [InlineData("close")]
        public void ExitAndClosingTheWindow_EndTheProcess(string action)
        {
            // The output stops at "started" with exit code 0. Had the process outlived the
            // handler, ChildProgram would have printed ", still running" and exited with 1.
            Assert.Equal(Tuple.Create(0, "started"), RunProgram(action));
        }

        [Fact]
        public void About_ShowsTheProductItsMakerAndTheLicenceState()
        {
            using (CompressPST form = Harness.Start())
            {
                // The About dialog opens once. It shows the product name and version, the maker
                // with its site and both mail addresses, and the licence state taken from the
                // trial check, hence "day(s) left".
                string about = Assert.Single(Harness.Answering(() => Harness.Click(form, "aboutToolStripMenuItem1_Click")));
                foreach (string shown in new[] { "lorsaRix CompressPST", "lorsaRix CompressPST 1.0", "LorsaRix", "http://www.vendor.example/", "info@vendor.example", "support@vendor.example", "day(s) left" })
                {
                    Assert.Contains(shown, about);
                }
            }
        }
    }
}
