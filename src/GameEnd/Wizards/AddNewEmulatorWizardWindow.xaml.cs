/*
 * Runs a multi-page wizard that registers an emulator executable for one or more platforms. The
 * basic details page collects a name, an executable path and checked platforms, and it allows
 * advancing only when all three are present. Picking an executable whose file name contains "arch"
 * routes through a cores page, where each checked platform gets a combo box of .dll files from the
 * emulator's cores folder. The settings page records how many emulators each checked platform
 * already has in EmulatorCountDictionary, which the finish handler reads. At finish, one Emulator
 * is built per platform, added to a fresh list, and saved.
 */
using GameEnd.Lists;
using GameEnd.Utilities;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit.Core;

namespace GameEnd.Wizards
{
    /// <summary>
    /// Interaction logic for AddNewEmulatorWizardWindow.xaml
    /// </summary>
    public partial class AddNewEmulatorWizardWindow : Window
    {
        /// <summary>
        /// Supplies the platform names that become checkboxes on the basic details page.
        /// </summary>
        private PlatformList CurrentPlatformList { get; set; }
        /// <summary>
        /// Read only to count the emulators each platform already has; new emulators go into a
        /// separate list at finish.
        /// </summary>
        private EmulatorList CurrentEmulatorList { get; set; }
        /// <summary>
        /// Maps a platform name to its existing emulator count. It is filled on each entry to the
        /// settings page and read at finish to decide the default flag.
        /// </summary>
        private Dictionary<string, int> EmulatorCountDictionary { get; set; }
        private bool IsAnyEmulatorPlatformCheckBoxChecked { get; set; }

        public AddNewEmulatorWizardWindow()
        {
            InitializeComponent();
            CurrentPlatformList = new PlatformList();
            // Created once, so the counts reflect the emulator data as it stood when the wizard
            // opened.
            CurrentEmulatorList = new EmulatorList(null);
            EmulatorCountDictionary = new Dictionary<string, int>();
        }

        /// <summary>
        /// Builds the emulators from whichever page path was taken. If the cores list has rows,
        /// each row gives a platform and core; otherwise each checked platform gets one emulator
        /// without a core. Every platform read here must already be a key in
        /// EmulatorCountDictionary, because the indexer throws on a missing key.
        /// </summary>
        private void OnWizardFinish(object sender, CancelRoutedEventArgs e)
        {
            var newEmulatorList = new EmulatorList(null);
            // Assumes the settings page has populated and selected an item in this combo box,
            // since SelectedItem.ToString would fail on null.
            string defaultCmdArgs = emulatorDefaultCmdArgsComboBox.SelectedItem.ToString();
            string defaultCmdArgsString = string.Empty;

            // Every matching entry overwrites the result, so the last match wins. If nothing
            // matches, as with the "Default" item unless an entry shares that name, the arguments
            // stay empty.
            foreach (var defaultEmu in new DefaultEmulatorSettingsList().List)
            {
                if (defaultEmu.Name.Equals(defaultCmdArgs, StringComparison.OrdinalIgnoreCase))
                {
                    defaultCmdArgsString = defaultEmu.DefaultCmdArguments;
                }
            }

            // The cores list has rows only if the cores page was visited, because the basic
            // details page clears it on each entry.
            if (chooseEmulatorCoresListView.Items.Count > 0)
            {
                for (int i = 0; i < chooseEmulatorCoresListView.Items.Count; i++)
                {
                    var listViewItemStackPanel = chooseEmulatorCoresListView.Items[i] as StackPanel;

                    if (listViewItemStackPanel != null)
                    {
                        string platformName = string.Empty;
                        string core = string.Empty;

                        // Each row holds a TextBlock with the platform name and a ComboBox with
                        // the chosen core file name, as built by RetroArchCoresPage_Enter.
                        foreach (var itemChild in listViewItemStackPanel.Children)
                        {
                            if (itemChild is TextBlock)
                            {
                                platformName = (itemChild as TextBlock).Text;
                            }
                            else if (itemChild is ComboBox)
                            {
                                core = (itemChild as ComboBox).SelectedValue.ToString();
                            }
                        }

                        // The name is lowercased. Core joins the executable's folder with cores
                        // and the file name: for example, C:\Emu\ra.exe with x.dll gives
                        // C:\Emu\cores\x.dll.
                        var emulator = new Emulator(emulatorNameTextBox.Text.ToLower()) {
                            DefaultCmdArguments = defaultCmdArgsString
                            , DoNotUseQuotesInFileName = this.emulatorDoNotUseQuotesInFileNameCheckBox.IsChecked.Value
                            , HideConsoleWindow = this.emulatorAttemptToHideConsoleCheckBox.IsChecked.Value
                            , FilePath = this.emulatorFilePathTextBox.Text
                            , Core = $"{Path.GetDirectoryName(emulatorFilePathTextBox.Text)}\\cores\\{core}"
                        };

                        // A platform with no emulators yet always receives this one as its
                        // default; otherwise the checkbox decides.
                        if (EmulatorCountDictionary[platformName] <= 0)
                        {
                            emulator.DefaultEmulator = true;
                        }
                        else
                        {
                            emulator.DefaultEmulator = emulatorIsDefaultCheckBox.IsChecked.Value;
                        }

                        newEmulatorList.AddEmulator(platformName, emulator);
                    }
                }
            }
            else
            {
                // Unchecked platforms are skipped, so only ticked ones get an emulator.
                for (int i = 0; i < chooseEmulatorPlatformsListBox.Items.Count; i++)
                {
                    var item = chooseEmulatorPlatformsListBox.Items[i] as CheckBox;

                    if (item != null)
                    {
                        if (item.IsChecked.Value)
                        {
                            string platformName = item.Content.ToString();
                            var emulator = new Emulator(emulatorNameTextBox.Text.ToLower()) {
                                DefaultCmdArguments = defaultCmdArgsString
                                , DoNotUseQuotesInFileName = this.emulatorDoNotUseQuotesInFileNameCheckBox.IsChecked.Value
                                , HideConsoleWindow = this.emulatorAttemptToHideConsoleCheckBox.IsChecked.Value
                                , FilePath = this.emulatorFilePathTextBox.Text
                            };

                            if (EmulatorCountDictionary[platformName] <= 0)
                            {
                                emulator.DefaultEmulator = true;
                            }
                            else
                            {
                                emulator.DefaultEmulator = emulatorIsDefaultCheckBox.IsChecked.Value;
                            }

                            newEmulatorList.AddEmulator(platformName, emulator);
                        }
                    }
                }
            }

            // Only newEmulatorList is saved; CurrentEmulatorList is left unchanged.
            newEmulatorList.Save();
        }

        /// <summary>
        /// Clears the cores rows so that they are rebuilt from the current checks if the cores page
        /// is visited again. The platform checkboxes are created only on the first entry, so the
        /// user's ticks survive going back.
        /// </summary>
        private void SetBasicDetailsPage_Enter(object sender, RoutedEventArgs e)
        {
            chooseEmulatorCoresListView.Items.Clear();

            if (chooseEmulatorPlatformsListBox.Items.Count <= 0)
            {
                foreach (var jToken in CurrentPlatformList.GetAllPlatformsSortedAlphabetically())
                {
                    // A new MicrosoftWindows entry is built just to read its name, which is
                    // excluded from the choices.
                    if (jToken[PlatformList.Keys.Name].ToString() != new PlatformInfo.MicrosoftWindows().Info.Name)
                    {
                        var checkbox = new CheckBox() { Content = jToken[PlatformList.Keys.Name].ToString() };
                        checkbox.Checked += EmulatorPlatformsListBoxCheckBox_CheckedOrUnchecked;
                        checkbox.Unchecked += EmulatorPlatformsListBoxCheckBox_CheckedOrUnchecked;
                        chooseEmulatorPlatformsListBox.Items.Add(checkbox);
                    }
                }
            }

            SetCanAdvanceFromSetDetailsPage();
        }

        /// <summary>
        /// The casts are valid because only CheckBox items are ever added to the list box. An
        /// indeterminate null IsChecked counts as unchecked.
        /// </summary>
        private void SetCanAdvanceFromSetDetailsPage()
        {
            var checkedCheckBoxes = chooseEmulatorPlatformsListBox.Items.Cast<CheckBox>().Where(checkbox => checkbox.IsChecked.Equals(true));
            bool hasEmulatorFilePath = emulatorFilePathTextBox.Text.Length > 0;
            bool hasEmulatorName = emulatorNameTextBox.Text.Length > 0;
            bool isAnyPlatformToUseEmulatorChecked = checkedCheckBoxes.Any();

            SetBasicDetailsPage.CanSelectNextPage = hasEmulatorFilePath && hasEmulatorName && isAnyPlatformToUseEmulatorChecked;
        }

        private void EmulatorNameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetCanAdvanceFromSetDetailsPage();
        }

        private void EmulatorFilePathTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetCanAdvanceFromSetDetailsPage();
        }

        /// <summary>
        /// Fills the path box from the chosen file and fills the name only if it is empty, so a
        /// typed name is kept. The page routing below also runs when the dialog is cancelled, based
        /// on whatever path is already in the box.
        /// </summary>
        private void ChooseEmulatorFilePathButton_Click(object sender, RoutedEventArgs e)
        {

            using (var dialog = new System.Windows.Forms.OpenFileDialog())
            {
                dialog.Title = "Select the path to the Emulators executable file";
                dialog.Filter = "Executable files (*.exe) | *.exe";
                dialog.Multiselect = false;

                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (var file in dialog.FileNames)
                    {
                        emulatorFilePathTextBox.Text = file;
                    }

                    if (this.emulatorNameTextBox.Text.Length == 0)
                    {
                        this.emulatorNameTextBox.Text = StringHelper.GetFileNameWithoutExtension(emulatorFilePathTextBox.Text);
                    }
                }

                // Any file name containing "arch" links the cores page both forward and back.
                // Other names link the details page directly to the settings page.
                if (StringHelper.GetFileNameWithoutExtension(emulatorFilePathTextBox.Text).Contains("arch"))
                {
                    SetBasicDetailsPage.NextPage = RetroArchCoresPage;
                    EmulatorSettingsPage.PreviousPage = RetroArchCoresPage;
                }
                else
                {
                    SetBasicDetailsPage.NextPage = EmulatorSettingsPage;
                    EmulatorSettingsPage.PreviousPage = SetBasicDetailsPage;
                }
            }
        }

        private void EmulatorPlatformsListBoxCheckBox_CheckedOrUnchecked(object sender, RoutedEventArgs e)
        {
            SetCanAdvanceFromSetDetailsPage();
        }

        /// <summary>
        /// Returns early if rows already exist, so a return visit keeps the earlier core choices.
        /// </summary>
        private void RetroArchCoresPage_Enter(object sender, RoutedEventArgs e)
        {
            if (chooseEmulatorCoresListView.Items.Count > 0)
            {
                return;
            }

            string emulatorDirectory = Path.GetDirectoryName(emulatorFilePathTextBox.Text);
            var coresDirectoryInfo = new DirectoryInfo($"{emulatorDirectory}\\cores");

            // A missing folder is treated the same as an empty one. Subfolders are also searched
            // for .dll files.
            var coresInCoresDirectory = coresDirectoryInfo.Exists ? coresDirectoryInfo.GetFiles("*.dll", SearchOption.AllDirectories) : new FileInfo[0];

            // With no cores, the wizard closes without saving anything.
            if (coresInCoresDirectory.Length == 0)
            {
                MessageBox.Show("You have not yet downloaded any RetroArch cores. Please start RetroArch and download the cores you require for each platform, then re-run this wizard.", "No Cores Found");
                this.Close();
                return;
            }

            var selectedCheckboxes = chooseEmulatorPlatformsListBox.Items.Cast<CheckBox>().Where(checkbox => checkbox.IsChecked.Equals(true));

            foreach (var checkbox in selectedCheckboxes)
            {
                var stackPanel = new StackPanel();
                var platformCoresComboBox = new ComboBox();

                var platformNameTextBlock = new TextBlock() { Text = checkbox.Content.ToString() };

                // Every platform is offered the same full list of cores.
                foreach (var core in coresInCoresDirectory)
                {
                    platformCoresComboBox.Items.Add(core.Name);
                }

                // Items[0] exists because the check above guarantees at least one core.
                platformCoresComboBox.SelectedItem = platformCoresComboBox.Items[0];
                platformCoresComboBox.HorizontalAlignment = HorizontalAlignment.Left;
                stackPanel.Children.Add(platformNameTextBlock);
                stackPanel.Children.Add(platformCoresComboBox);
                chooseEmulatorCoresListView.Items.Add(stackPanel);
            }
        }

        /// <summary>
        /// The counts are refreshed on every entry, so changing the ticked platforms and returning
        /// keeps them current. The combo box is filled only once.
        /// </summary>
        private void EmulatorSettingsPage_Enter(object sender, RoutedEventArgs e)
        {
            var selectedCheckboxes = chooseEmulatorPlatformsListBox.Items.Cast<CheckBox>().Where(checkbox => checkbox.IsChecked.Equals(true));
            foreach (var checkbox in selectedCheckboxes)
            {
                int emulatorCount = CurrentEmulatorList.GetEmulatorCount(checkbox.Content.ToString());
                EmulatorCountDictionary[checkbox.Content.ToString()] = emulatorCount;
            }

            if (emulatorDefaultCmdArgsComboBox.Items.Count > 0)
            {
                return;
            }

            var defaultEmulatorSettingsList = new DefaultEmulatorSettingsList();
            // Sorting by name uses the culture-aware string.Compare, so the combo box lists the
            // entries alphabetically after "Default".
            defaultEmulatorSettingsList.List.Sort(delegate (Emulator x, Emulator y)
            {
                return string.Compare(x.Name, y.Name);
            });

            emulatorDefaultCmdArgsComboBox.Items.Add("Default");

            foreach (var defaultEmu in defaultEmulatorSettingsList.List)
            {
                emulatorDefaultCmdArgsComboBox.Items.Add(defaultEmu.Name);
                // A substring match on the typed name copies that entry's quote and console
                // settings. A later match overwrites an earlier one.
                if (emulatorNameTextBox.Text.ToLower().Contains(defaultEmu.Name.ToLower()))
                {
                    this.emulatorDoNotUseQuotesInFileNameCheckBox.IsChecked = defaultEmu.DoNotUseQuotesInFileName;
                    this.emulatorAttemptToHideConsoleCheckBox.IsChecked = defaultEmu.HideConsoleWindow;
                }
            }

            emulatorDefaultCmdArgsComboBox.SelectedItem = emulatorDefaultCmdArgsComboBox.Items[0];
            // Index 0 is the fallback; the last item whose lowercase text appears in the emulator
            // name becomes the selection. For example, the name abcx selects an item abc over
            // Default.
            for (int i = 0; i < emulatorDefaultCmdArgsComboBox.Items.Count; i++)
            {
                var comboBoxItem = emulatorDefaultCmdArgsComboBox.Items[i].ToString().ToLower();

                if (emulatorNameTextBox.Text.ToLower().Contains(comboBoxItem))
                {
                    emulatorDefaultCmdArgsComboBox.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// A ComboBox that adds a settable CmdArgs string to the standard control.
        /// </summary>
        public class EmulatorLaunchArgsComboBox : ComboBox
        {
            public string CmdArgs { get; set; }
        }
    }
}
