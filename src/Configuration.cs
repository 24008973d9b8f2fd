/*
 * Lets the user edit up to three resize presets and one shared output subfolder, then saves them
 * to the context-menu registry entries and to the configuration file. The constructor ties the
 * designer controls into an indexed list of rows and loads the stored presets into them, so row i
 * always edits the preset keyed i. Saving copies the rows into the shared Resizers dictionary,
 * rewrites the registry entries for every preset it holds, and then writes the XML file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuickResizer
{
    public partial class Configuration : Form
    {
        // declared class level so accessable on all form methods
        private List<ControlRow> controlRows;
        /// <summary>
        /// Loaded once in ReadData and reused by Save, so presets from the file that have no form
        /// row (index 3 or above) are kept and written again on every save.
        /// </summary>
        private Resizers resizers;

        public Configuration()
        {
            InitializeComponent();

            // Must run before ReadData, because SetFormFields reaches the controls only through
            // controlRows.
            BuildControlRows();

            ReadData();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception here, such as a FormatException from a non-numeric width or
                // height, skips the registry and file writes and is shown by the catch below.
                GetValuesFromForm();

                SetRegistry();

                resizers.SaveToConfiguration();

                MessageBox.Show("Configuration data saved successfully!");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void GetValuesFromForm()
        {
            SetResizers();

            resizers.SubFolder = subFolder.Text;
        }

        /// <summary>
        /// Rows with a blank name are skipped, so their stored preset, if any, stays as loaded;
        /// other rows update the existing item in place or add a new one under the row's index.
        /// Width and height go through Convert.ToInt32, so an empty or non-numeric box throws and
        /// stops the loop after the earlier rows were already copied.
        /// </summary>
        private void SetResizers()
        {
            for (int i = 0; i < controlRows.Count; i++)
            {
                if (!String.IsNullOrWhiteSpace(controlRows[i].NameTextBox.Text))
                {
                    ResizerItem resizerItem;

                    if (resizers.ContainsKey(i))
                    {
                        resizerItem = resizers[i];
                    }
                    else
                    {
                        resizerItem = new ResizerItem();
                        resizers.Add(i, resizerItem);
                    }

                    resizerItem.Index = i;
                    resizerItem.Show = controlRows[i].ShowCheckBox.Checked;
                    resizerItem.Name = controlRows[i].NameTextBox.Text;
                    resizerItem.Width = Convert.ToInt32(controlRows[i].WidthTextBox.Text);
                    resizerItem.Height = Convert.ToInt32(controlRows[i].HeightTextBox.Text);
                    resizerItem.Prefix = controlRows[i].PrefixTextBox.Text;
                    resizerItem.Suffix = controlRows[i].SuffixTextBox.Text;
                    resizerItem.SubFolder = subFolder.Text;
                }
            }
        }

        /// <summary>
        /// Every stored preset is written, not only the form rows; a preset whose Show is false has
        /// its menu entries deleted instead.
        /// </summary>
        private void SetRegistry()
        {
            foreach (var resizerItem in resizers.Values)
            {
                RegistryHelper.SetRegistryKeys(resizerItem);
            }
        }

        private void ReadData()
        {
            resizers = new Resizers();
            resizers.LoadFromConfiguration();

            SetFormFields();
            // Replaces the designer's default folder text with the stored value.
            subFolder.Text = resizers.SubFolder;
        }

        private void SetFormFields()
        {
            // Each row shows the preset whose key is that row's index, where there is one. Presets
            // beyond the three form rows are ignored.
            for (int i = 0; i < controlRows.Count; i++)
            {
                if (resizers.ContainsKey(i))
                {
                    controlRows[i].ShowCheckBox.Checked = resizers[i].Show;
                    controlRows[i].NameTextBox.Text = resizers[i].Name;
                    controlRows[i].WidthTextBox.Text = resizers[i].Width.ToString();
                    controlRows[i].HeightTextBox.Text = resizers[i].Height.ToString();
                    controlRows[i].PrefixTextBox.Text = resizers[i].Prefix;
                    controlRows[i].SuffixTextBox.Text = resizers[i].Suffix;
                }
            }
        }

        private void BuildControlRows()
        {
            controlRows = new List<ControlRow>();

            controlRows.Add(new ControlRow()
            {
                ShowCheckBox = show0,
                NameTextBox = name0,
                WidthTextBox = width0,
                HeightTextBox = height0,
                PrefixTextBox = prefix0,
                SuffixTextBox = suffix0
            });

            controlRows.Add(new ControlRow()
            {
                ShowCheckBox = show1,
                NameTextBox = name1,
                WidthTextBox = width1,
                HeightTextBox = height1,
                PrefixTextBox = prefix1,
                SuffixTextBox = suffix1
            });

            controlRows.Add(new ControlRow()
            {
                ShowCheckBox = show2,
                NameTextBox = name2,
                WidthTextBox = width2,
                HeightTextBox = height2,
                PrefixTextBox = prefix2,
                SuffixTextBox = suffix2
            });
        }
    }
}
