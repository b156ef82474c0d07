/*
 * Keeps the word list in a sorted map that mirrors the text file. The constructor loads the file,
 * and each change rewrites the whole file from the map. The list box is rebuilt from the search
 * text after loading and after every save or delete. Picking an entry copies its word and meaning
 * into the edit boxes, and Save and Delete act on those boxes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Dictionary
{
    /// <summary>
    /// The user's own word list (a word and its meaning a line, tab between, in Dictionary.txt beside
    /// the program): typing finds the entries whose word or meaning holds the text; entries are added,
    /// replaced or deleted.
    /// </summary>
    public partial class DictionaryForm : ForInheritForm
    {
        private static string FilePath => Path.Combine(Application.StartupPath, "Dictionary.txt");
        /// <summary>
        /// Keys compare without case under the current culture, so "Apple" and "apple" are one
        /// entry and a later line in the file overwrites the earlier meaning.
        /// </summary>
        private readonly SortedDictionary<string, string> _words = new SortedDictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);

        public DictionaryForm()
        {
            InitializeComponent();
            if (File.Exists(FilePath))
                foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
                {
                    // Splits on the first tab only, so tabs inside a meaning survive; lines with a
                    // blank word are dropped, and a line with no tab gets an empty meaning.
                    string[] parts = line.Split(new[] { '\t' }, 2);
                    if (parts[0].Trim() != string.Empty)
                        _words[parts[0].Trim()] = parts.Length > 1 ? parts[1].Trim() : string.Empty;
                }
            txtSearch_TextChanged(this, EventArgs.Empty);
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            string text = txtSearch.Text.Trim();
            lstWords.Items.Clear();
            // An empty search text matches every entry, because IndexOf of an empty string returns
            // 0.
            foreach (KeyValuePair<string, string> word in _words.Where(w => w.Key.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0 || w.Value.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0))
                lstWords.Items.Add(word.Key + " : " + word.Value);
        }

        private void lstWords_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstWords.SelectedItem == null)
                return;
            // The shown text is cut at its first " : " to get back the key, and the meaning is
            // then read from the map rather than from the shown text.
            txtWord.Text = lstWords.SelectedItem.ToString().Split(new[] { " : " }, 2, StringSplitOptions.None)[0];
            txtMeaning.Text = _words[txtWord.Text];
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtWord.Text.Trim() == string.Empty)
                return;
            // Tabs and line breaks in the meaning become spaces so each entry stays one
            // tab-separated line in the file; saving an existing word replaces its meaning.
            _words[txtWord.Text.Trim()] = txtMeaning.Text.Trim().Replace('\t', ' ').Replace(Environment.NewLine, " ");
            SaveWords();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The file is rewritten only when the word was present.
            if (_words.Remove(txtWord.Text.Trim()))
                SaveWords();
        }

        private void SaveWords()
        {
            // Writes the whole map in key order, replacing the file, then reruns the search so the
            // list shows the change.
            File.WriteAllLines(FilePath, _words.Select(w => w.Key + "\t" + w.Value), Encoding.UTF8);
            txtSearch_TextChanged(this, EventArgs.Empty);
        }
    }
}
