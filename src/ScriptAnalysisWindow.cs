/*
 * Turns a mission script's event list into a table with one row per wave and derives a recommended
 * health multiplier for each wave. CalculateValues walks description.mScriptEvents. It adds up
 * wait time, mob health and health-weighted speed, and each closing formation marker emits a row
 * through AddWave. A second pass fills income and running resource totals from scoreSettings, then
 * calculateOptimalMultiplier finishes each row. Editing a cell reruns only that last step, and the
 * apply button writes the optimal values back into the same events and recalculates.
 * SetMissionScriptDescription must come before any of these.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using HPE;

namespace CalbeRa
{
    public partial class ScriptAnalysisWindow : Form
    {
        /// <summary>
        /// Script whose mScriptEvents both CalculateValues and the apply button walk; it stays null
        /// until SetMissionScriptDescription is called.
        /// </summary>
        private MissionScriptDescription description;
        /// <summary>
        /// Editor window notified after multipliers are applied; while it is null the apply button
        /// does nothing.
        /// </summary>
        private ScriptEditorWindow scriptEditorWindowInstance;

        private string defaultFilePath = "";
        /// <summary>
        /// Starts as a default instance and is replaced only by a successful load, so a failed load
        /// keeps the previous settings. It supplies the resource growth offset, slope and wave step
        /// used for income.
        /// </summary>
        private ScoreSystemSettings scoreSettings = new ScoreSystemSettings();
        /// <summary>
        /// True until the first CalculateValues finishes; while true, AddWave ignores
        /// difficultyColumn.
        /// </summary>
        private bool initialLoad = true;
        /// <summary>
        /// Adjustor values by row index, captured before the grid is cleared so that user edits
        /// survive a rebuild.
        /// </summary>
        private List<float> difficultyColumn = new List<float>();

        public ScriptAnalysisWindow()
        {
            InitializeComponent();

            // If the default file does not load, the default settings instance is kept and the
            // button keeps its designer text.
            defaultFilePath = Program.AssetsPath + "\\Gameplay\\story.scoresettings";
            string error = "";
            object loaded = HPSerializable.LoadFromXMLFile(defaultFilePath, ref error);
            if (loaded != null && loaded is ScoreSystemSettings)
            {
                scoreSettings = loaded as ScoreSystemSettings;
                mScoreSettingsButton.Text = Path.GetFileName(defaultFilePath);
            }
            else
            {
                MessageBox.Show("Could not load default score settings (Assets\\Gameplay\\story.scoresettings).", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public void SetScriptEditorWindowInstance(ScriptEditorWindow window)
        {
            scriptEditorWindowInstance = window;
        }

        public void SetMissionScriptDescription(MissionScriptDescription desc)
        {
            description = desc;
        }

        /// <summary>
        /// Rows are numbered by count, so the third wave added gets 3. Every value that is later
        /// unboxed with (float) must be stored as a boxed float, which is why waveBonus is cast
        /// here.
        /// </summary>
        public void AddWave(float waveTime, float totalWaitTime, float hPrime, float baseWaveHP, float currentMultiplier, uint waveBonus = 0)
        {
            mDataGrid.Rows.Add();
            int rowCount = mDataGrid.Rows.Count;
            DataGridViewRow row = mDataGrid.Rows[rowCount - 1];
            row.Cells["colWave"].Value = rowCount;
            row.Cells["colWaveTime"].Value = waveTime;
            row.Cells["colTotalWaitTime"].Value = totalWaitTime;
            row.Cells["colHPrime"].Value = hPrime;
            row.Cells["colBaseWaveHP"].Value = baseWaveHP;
            row.Cells["colCurrentHealthMultiplier"].Value = currentMultiplier;
            row.Cells["colWaveBonus"].Value = (float)waveBonus;

            // On the first calculation there is no saved adjustor yet, so every row starts at 1.
            // Later passes read the saved list by row index; a wave added since then starts at 1.
            if (initialLoad || rowCount > difficultyColumn.Count)
            {
                row.Cells["colDifficultyAdjustor"].Value = 1f;
            }
            else
            {
                row.Cells["colDifficultyAdjustor"].Value = difficultyColumn[rowCount - 1];
            }
        }

        /// <summary>
        /// Linear search by exact name; returns null when no mob matches.
        /// </summary>
        private MobDescription GetMobDescriptionFromName(string name)
        {
            foreach (MobDescription mob in ScriptEditorWindow.MobDescriptions)
            {
                if (mob.mMobName == name)
                {
                    return mob;
                }
            }
            return null;
        }

        public void CalculateValues()
        {
            mTowerInfoLabel.Text = "Level 1 Gun Tower DPS / Resource Cost: " + ScriptEditorWindow.TowerDpsPerResource.ToString();

            difficultyColumn.Clear();
            for (int row = 0; row < mDataGrid.Rows.Count; row++)
            {
                // ToString and Parse accept whatever boxed number the cell holds. On the first
                // call the grid is empty and nothing is captured.
                difficultyColumn.Add(float.Parse(mDataGrid.Rows[row].Cells["colDifficultyAdjustor"].Value.ToString()));
            }

            mDataGrid.DataSource = null;
            // Rows are rebuilt from scratch; only the adjustors carry over, through
            // difficultyColumn.
            mDataGrid.Rows.Clear();

            bool inFormation = false;
            float totalWaitTime = 0f;
            float waveTime = 0f;
            uint waveBonus = 0;
            float towerRange = ScriptEditorWindow.TowerRange;
            float towerDpsPerResource = ScriptEditorWindow.TowerDpsPerResource;
            float waveHP = 0f;
            float weightedSpeed = 0f;
            float exposureTime = 0f;
            float pathingValue = 0f;
            // An empty box, cleared to be retyped, counts as 0.
            float.TryParse(mPathingValue.Text, out pathingValue);
            float hPrime = 0f;
            FormationScriptData formationData = null;
            SpawnMobsEvent lastSpawnEvent = null;
            bool singleFormation = true;
            // A value of -1 means no FormationScriptData has been seen in the current wave.
            int formationQuantity = -1;

            // Events of any other type are skipped. Spawns and waits outside the markers count
            // toward the wave that opens next.
            for (uint index = 0; index < description.mScriptEvents.Count; index++)
            {
                object scriptEvent = description.mScriptEvents[index];

                if (scriptEvent is WaitTimeMissionEvent)
                {
                    WaitTimeMissionEvent waitEvent = scriptEvent as WaitTimeMissionEvent;
                    // totalWaitTime counts every wait since the previous wave closed, while
                    // waveTime counts only waits inside the markers.
                    totalWaitTime += waitEvent.mWaitTime;
                    if (inFormation)
                    {
                        waveTime += waitEvent.mWaitTime;
                    }
                }
                else if (scriptEvent is SpawnMobsEvent)
                {
                    SpawnMobsEvent spawnEvent = scriptEvent as SpawnMobsEvent;
                    MobDescription mob = GetMobDescriptionFromName(spawnEvent.mMobName);
                    // Health is weighted by the fudge factor so that speed is averaged by
                    // effective health. A mob the engine does not list adds no health.
                    if (mob != null)
                    {
                        float mobHP = mob.mHealth * mob.mDifficultyFudgeFactor;
                        waveHP += mobHP;
                        weightedSpeed += mobHP * mob.mSpeed;
                    }
                    // Recorded even when the mob is unknown, so its health scale still becomes the
                    // wave's current multiplier.
                    lastSpawnEvent = spawnEvent;
                }
                else if (scriptEvent is FormationScriptData)
                {
                    // The first formation in a wave records its quantity. A second one clears
                    // formationData and singleFormation, so the delay correction is skipped, and
                    // any further ones are ignored.
                    if (formationQuantity == -1)
                    {
                        FormationScriptData formation = scriptEvent as FormationScriptData;
                        formationQuantity = formation.mFormationQuantity;
                        formationData = formation;
                    }
                    else if (singleFormation)
                    {
                        singleFormation = false;
                        formationData = null;
                    }
                }
                else if (scriptEvent is FormationScriptMarker)
                {
                    // Markers come in pairs: the first opens a wave and the second closes it. With
                    // an odd count, the last open wave never gets a row.
                    inFormation = !inFormation;
                    if (!inFormation)
                    {
                        // Converts the sum of health times speed into a health-weighted mean
                        // speed. A wave with no spawns has waveHP 0 and gives NaN here, so its
                        // hPrime is taken as 0 below.
                        weightedSpeed /= waveHP;
                        // Time in range plus the time to cross twice the tower range. Example:
                        // waveTime 10, range 5, speed 2 gives 10 + 10 / 2 = 15.
                        exposureTime = waveTime + 2f * towerRange / weightedSpeed;
                        if (singleFormation && formationQuantity > 1)
                        {
                            float delayBetweenFormations = formationData.mDelayBetweenFormations;
                            // Example: quantity 3, delay 8, range 5, speed 2 gives (8 - 5) * 2 =
                            // 6, so 15 becomes 9. Math.Max stops a short delay from adding time.
                            exposureTime -= Math.Max(0f, (delayBetweenFormations - 2f * towerRange / weightedSpeed) * (formationQuantity - 1));
                        }
                        hPrime = waveHP > 0f ? exposureTime * pathingValue * towerDpsPerResource : 0f;

                        // The current multiplier shown comes from the last spawn event in the
                        // wave, and is 0 if the wave had no spawn event.
                        AddWave(waveTime, totalWaitTime, hPrime, waveHP, lastSpawnEvent != null ? lastSpawnEvent.mHealthScale : 0f, waveBonus);

                        // Resetting here makes the next wave's wait start counting from this
                        // closing marker.
                        totalWaitTime = 0f;
                        waveTime = 0f;
                        waveHP = 0f;
                        weightedSpeed = 0f;
                        exposureTime = 0f;
                        hPrime = 0f;
                        formationQuantity = -1;
                        singleFormation = true;
                        formationData = null;
                        lastSpawnEvent = null;
                        waveBonus = 0;
                    }
                }
                else if (scriptEvent is WaveMissionEvent)
                {
                    WaveMissionEvent waveEvent = scriptEvent as WaveMissionEvent;
                    // The last WaveMissionEvent before the closing marker sets the bonus, and it
                    // is cleared once the row is added.
                    waveBonus = waveEvent.mWaveBonus;
                }
            }

            for (int row = 0; row < mDataGrid.Rows.Count; row++)
            {
                DataGridViewCellCollection cells = mDataGrid.Rows[row].Cells;
                // Step function over the 0-based row. Example: offset 1, slope 0.5, step 5 gives 1
                // for rows 0 to 4 and 1.5 for rows 5 to 9.
                cells["colResPerTick"].Value = scoreSettings.mResourceGrowthOffset + scoreSettings.mResourceGrowthSlope * (float)Math.Floor(row / (float)scoreSettings.mWaveStep);

                float bonus = (float)cells["colWaveBonus"].Value;
                // Example: bonus 50, wait 20, 1.5 per tick gives 50 + 30 = 80.
                cells["colResPerWave"].Value = bonus + (float)cells["colTotalWaitTime"].Value * (float)cells["colResPerTick"].Value;

                if (row == 0)
                {
                    // Row 0 starts from the text box, where empty text counts as 0. Each later row
                    // adds the previous row's total and income, so rows must be filled in order.
                    float startingResources = 0f;
                    float.TryParse(mStartingResources.Text, out startingResources);
                    cells["colTotalResources"].Value = startingResources;
                }
                else
                {
                    DataGridViewCellCollection previousCells = mDataGrid.Rows[row - 1].Cells;
                    cells["colTotalResources"].Value = (float)previousCells["colTotalResources"].Value + (float)previousCells["colResPerWave"].Value;
                }

                // Runs after this row's total is set, because the optimal multiplier uses it.
                calculateOptimalMultiplier(row);
            }

            initialLoad = false;
        }

        /// <summary>
        /// The optimal multiplier is hPrime * resources / base HP * adjustor, and 0 for a wave with
        /// no base HP. Current difficulty is current / optimal, shown as 0 when the optimal value is
        /// 0 to avoid dividing by zero.
        /// </summary>
        private void calculateOptimalMultiplier(int i)
        {
            DataGridViewCellCollection cells = mDataGrid.Rows[i].Cells;
            float baseWaveHP = (float)cells["colBaseWaveHP"].Value;
            // Example: hPrime 30, total resources 200, base HP 1500, adjustor 1 gives 30 * 200 /
            // 1500 = 4.
            cells["colOptimalHealthMultiplier"].Value = baseWaveHP == 0f ? 0f : (float)cells["colHPrime"].Value * (float)cells["colTotalResources"].Value / baseWaveHP * float.Parse(cells["colDifficultyAdjustor"].Value.ToString());

            float currentMultiplier = (float)cells["colCurrentHealthMultiplier"].Value;
            float optimalMultiplier = (float)cells["colOptimalHealthMultiplier"].Value;
            if (optimalMultiplier == 0f)
            {
                cells["colCurrentDifficulty"].Value = 0f;
            }
            else
            {
                // Example: current 2 against optimal 4 gives 0.5.
                cells["colCurrentDifficulty"].Value = currentMultiplier / optimalMultiplier;
            }
        }

        /// <summary>
        /// Valid text recalculates and empty text waits for input. Other text, such as a lone "-",
        /// is reset to "1", which raises TextChanged again and recalculates with 1.
        /// </summary>
        private void mPathingValue_TextChanged(object sender, EventArgs e)
        {
            float value = 0f;
            if (float.TryParse(mPathingValue.Text, out value))
            {
                CalculateValues();
            }
            else if (mPathingValue.Text != "")
            {
                mPathingValue.Text = "1";
            }
        }

        private void mStartingResources_TextChanged(object sender, EventArgs e)
        {
            float value = 0f;
            // Negative or unparsable text is reset to "200", which raises this handler again and
            // recalculates.
            if (float.TryParse(mStartingResources.Text, out value) && value >= 0f)
            {
                CalculateValues();
            }
            else if (mStartingResources.Text != "")
            {
                mStartingResources.Text = "200";
            }
        }

        private void mScoreSettingsButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "Load Score Settings";
            dialog.Filter = "Score Settings (*.scoresettings)|*.scoresettings";
            dialog.Multiselect = false;
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string error = "";
                object loaded = HPSerializable.LoadFromXMLFile(dialog.FileName, ref error);
                if (loaded != null && loaded is ScoreSystemSettings)
                {
                    scoreSettings = loaded as ScoreSystemSettings;
                    mScoreSettingsButton.Text = Path.GetFileName(dialog.FileName);
                    // Recalculation runs only on a successful load, so a cancelled dialog or a bad
                    // file leaves the grid unchanged.
                    CalculateValues();
                }
                else
                {
                    MessageBox.Show("Could not load score settings.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            dialog.Dispose();
        }

        private void mDataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Unparsable text cancels the edit and keeps focus in the cell.
        /// </summary>
        private void mDataGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            float value;
            if (!float.TryParse(Convert.ToString(e.FormattedValue), out value))
            {
                e.Cancel = true;
                return;
            }

            // The value is written back as a float so that later (float) unboxing works.
            mDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = value;
            for (int row = 0; row < mDataGrid.Rows.Count; row++)
            {
                // Only the optimal multipliers and difficulties change; income and totals do not
                // depend on the adjustor. difficultyColumn picks up the edit at the next
                // CalculateValues.
                calculateOptimalMultiplier(row);
            }
        }

        /// <summary>
        /// Walks the events with the same marker toggling as CalculateValues, so waveIndex matches
        /// the grid row that the same events produced.
        /// </summary>
        private void mApplyMultipliersButton_Click(object sender, EventArgs e)
        {
            if (scriptEditorWindowInstance == null)
            {
                return;
            }

            bool inFormation = false;
            int waveIndex = 0;
            // Called before the walk, ahead of any event being changed.
            scriptEditorWindowInstance.FinalizeFormations();

            for (uint index = 0; index < description.mScriptEvents.Count; index++)
            {
                object scriptEvent = description.mScriptEvents[index];

                // Events after the last wave in the grid (past the last closing marker, or in a
                // wave added since the calculation) have no row and keep their multipliers.
                if (waveIndex >= mDataGrid.Rows.Count)
                {
                    break;
                }

                if (scriptEvent is SpawnMobsEvent)
                {
                    SpawnMobsEvent spawnEvent = scriptEvent as SpawnMobsEvent;
                    spawnEvent.mHealthScale = (float)mDataGrid.Rows[waveIndex].Cells["colOptimalHealthMultiplier"].Value;
                }
                else if (scriptEvent is FormationScriptData)
                {
                    FormationScriptData formation = scriptEvent as FormationScriptData;
                    float multiplier = (float)mDataGrid.Rows[waveIndex].Cells["colOptimalHealthMultiplier"].Value;
                    // All four mob types in the formation get the same multiplier.
                    formation.mMobHealthScaleTypeA = multiplier;
                    formation.mMobHealthScaleTypeB = multiplier;
                    formation.mMobHealthScaleTypeC = multiplier;
                    formation.mMobHealthScaleTypeD = multiplier;
                }
                else if (scriptEvent is FormationScriptMarker)
                {
                    inFormation = !inFormation;
                    if (!inFormation)
                    {
                        // Only a closing marker moves to the next row, so spawns before the
                        // opening marker share the wave's row.
                        waveIndex++;
                    }
                }
            }

            scriptEditorWindowInstance.RefreshWithoutSaving();
            // Recalculating rereads each wave's last spawn scale, so the current multiplier column
            // shows the values just written.
            CalculateValues();
            scriptEditorWindowInstance.Focus();
        }
    }
}
