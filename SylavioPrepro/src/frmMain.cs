/*
 * Searches every .cs file under a folder, including subfolders, for whole-word matches of the
 * entries in MatchList.txt and logs each matching line. The work runs entirely in the Load
 * handler, and the form closes itself afterwards without user input. The first command-line
 * argument sets the search folder, defaulting to the startup folder. The second sets the log
 * folder, which is used only if it exists. When nothing matches, the log is deleted.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows.Forms;

namespace SylavioPrepro
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }
        //=========================================================
        //
        // ロード
        //
        //=========================================================
        private void frmMain_Load(object sender, EventArgs e)
        {
            string strSearchDir = Application.StartupPath;
            string strOutputFile = Application.StartupPath + @"\SylavioPrepro.log";
            string strMatchListFile = Application.StartupPath + @"\MatchList.txt";

            // Index 0 holds the program's own path, so user arguments start at index 1.
            string[] strArgs = Environment.GetCommandLineArgs();

            if( strArgs.Length > 1 && strArgs[1].Trim() != "" ){
                // Only surrounding double quotes are stripped here, not whitespace.
                strSearchDir = strArgs[1].Trim('"');
            }

            if( strArgs.Length > 2 && strArgs[2].Trim() != "" ){
                DirectoryInfo di = new DirectoryInfo(strArgs[2]);
                if( di.Exists ){
                    // A separator is added only when the folder lacks a trailing one, so "C:\out"
                    // gives "C:\out\SylavioPrepro.log". A folder that doesn't exist leaves the log in
                    // the startup folder.
                    if( strArgs[2][strArgs[2].Length-1] != Path.DirectorySeparatorChar ){
                        strOutputFile = strArgs[2] + Path.DirectorySeparatorChar + @"SylavioPrepro.log";
                    } else {
                        strOutputFile = strArgs[2] + @"SylavioPrepro.log";
                    }
                }
            }

            string strTargetSample = "";

            if( File.Exists(strMatchListFile) == false ){
                Close();
                return;
            }

            // Each non-blank line is inserted raw, so regex metacharacters in the list act as
            // pattern syntax. For example, the lines "foo" and "bar" build \bfoo\b|\bbar\b.
            string[] readLines = File.ReadAllLines(strMatchListFile, Encoding.UTF8);
            foreach( string line in readLines ){
                if( line.Trim() != "" ){
                    if( strTargetSample == "" ){
                        strTargetSample = @"\b" + line + @"\b";
                    } else {
                        strTargetSample = strTargetSample + @"|\b" + line + @"\b";
                    }
                }
            }

            // A list of blank lines has no word to find, so no log is written.
            if( strTargetSample == "" ){
                Close();
                return;
            }

            // Match returns only the leftmost hit, so a line containing two listed words is logged
            // once, showing the first word.
            Regex r = new Regex("(" + strTargetSample + ")", RegexOptions.Singleline);

            bool bWriteOneFlag = false;

            // The log is overwritten on each run rather than appended.
            using (StreamWriter LogWriter = new StreamWriter(strOutputFile, false, Encoding.GetEncoding("Shift_JIS"))) {
                LogWriter.WriteLine("===== {0} [{1}] =====", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), strSearchDir);

                DirectoryInfo parentDir = new DirectoryInfo(strSearchDir);

                if (parentDir.Exists == false) {
                    Close();
                    return;
                }

                int nRowsCount = 0;

                // ファイルの一覧作成の後分析
                string[] files = System.IO.Directory.GetFiles(strSearchDir, "*.cs", System.IO.SearchOption.AllDirectories);
                foreach (string file in files) {
                    // The counter restarts for each file, so line numbers count from 1 within that
                    // file.
                    nRowsCount = 0;

                    // 開く
                    readLines = File.ReadAllLines(file, Encoding.UTF8);
                    foreach (string line in readLines) {
                        nRowsCount++;

                        Match match = r.Match( line );
                        if( match.Success ) {
                            // An example entry looks like "Foo.cs(12):[bar]:" followed by a tab
                            // and the whole line.
                            LogWriter.WriteLine("{0}:[{1}]:\t{2}", System.IO.Path.GetFileName(file) + "(" + nRowsCount.ToString() + ")", match.Value, line);
                            bWriteOneFlag = true;
                        }
                    }
                }
            }
            // The flag is set only by a match, so a log that holds just the header line is
            // removed.
            if( (bWriteOneFlag == false) && (File.Exists( strOutputFile )==true) ) File.Delete( strOutputFile );
            Close();
        }
    }
}
