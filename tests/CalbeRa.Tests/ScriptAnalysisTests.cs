/*
 * Follows the editor from engine startup messages through loading a mission script, opening the
 * script analysis window and applying its health multipliers. The test switches to de-DE so that
 * parsing and defaults run under a comma decimal separator. Its finally block restores the culture
 * and deletes the script. Results are read from named cells of the analysis grid, one row per
 * wave.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HPE;
using Xunit;

namespace CalbeRa.Tests
{
    public class ScriptAnalysisTests
    {
        [Fact]
        public void OptimalHealthMultiplierOfAWaveIsShownAndApplied()
        {
            MissionScriptDescription script = new MissionScriptDescription();
            // The 5 s wait before the wave stays outside the wave's exposure time, and Ghost has
            // no description, so it adds no health.
            script.mScriptEvents.AddRange(new MissionScriptEvent[] {
                new WaitTimeMissionEvent { mWaitTime = 5 },
                new FormationScriptMarker(),
                new WaveMissionEvent(),
                new FormationScriptData { mFormationType = "A1", mFormationQuantity = 1, mSelectedMobTypeA = "Crawler" },
                new SpawnGroundMobsEvent { mMobName = "Ghost", mHealthScale = 1 },
                new SpawnGroundMobsEvent { mMobName = "Crawler", mHealthScale = 1 },
                new WaitTimeMissionEvent { mWaitTime = 10 },
                new FormationScriptMarker() });
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".script");
            string notes = null;
            HPSerializable.SaveToXMLFile(script, path, ref notes);
            // a comma-decimal culture: the analysis defaults read the same as anywhere
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (MainForm form = TestApp.CreateMainForm())
                using (FakeEngine engine = new FakeEngine())
                {
                    form.Show();
                    // The tower DPS 4 and range 5 sent here feed the exposure formula below.
                    engine.Send("guntowervars 4 5");
                    engine.Send("mobdescription", HPSerializable.ExportToBinaryBytes(
                        new MobDescription { mMobName = "Crawler", mHealth = 100, mDifficultyFudgeFactor = 1.25f, mSpeed = 2 }));
                    // The mob description goes first, then the bare message; the script editor
                    // toggle is awaited until it becomes enabled.
                    engine.Send("mobdescription 0");
                    ToolStripButton toggle = Panes.Field<ToolStripButton>(form, "toolbarToggleScriptEditor");
                    FakeEngine.Pump(() => toggle.Enabled);
                    toggle.PerformClick();
                    // Queued before the Load button, whose file dialog it answers.
                    Dialogs.ChooseFile("Load Mission File", path);
                    Panes.Field<ToolStripButton>(form.ScriptEditorWindow, "mLoadToolStripButton").PerformClick();
                    Panes.Field<ToolStripButton>(form.ScriptEditorWindow, "mScriptAnalysisToolStripButton").PerformClick();

                    ScriptAnalysisWindow analysis = Application.OpenForms.OfType<ScriptAnalysisWindow>().Single();
                    DataGridView grid = Panes.Field<DataGridView>(analysis, "mDataGrid");
                    // exposure: the wave's 10 s + 2 * range 5 / speed 2 = 15 s; H' = 15 * pathing 1 * DPS 4 = 60;
                    // optimal = H' 60 * starting resources 200 / (health 100 * fudge 1.25; the unlisted Ghost adds none) = 96
                    Assert.Equal(96f, grid.Rows[0].Cells["colOptimalHealthMultiplier"].Value);

                    // a second wave, of no formation and so of no spawn, is added after the calculation
                    Dialogs.Answer("Select", dialog =>
                    {
                        Panes.Field<ListBox>(dialog, "mListBox").SelectedIndex = 0;
                        Dialogs.Click(dialog, "OK");
                    });
                    // The Select answer picks the first entry in the dialog's list; the new wave's
                    // chooser is then set to quantity 0.
                    Panes.Field<ToolStripButton>(form.ScriptEditorWindow, "mNewEventToolStripButton").PerformClick();
                    Panes.Field<TextBox>(Panes.All<FormationChooser>(form.ScriptEditorWindow).Single(), "mFormationQuantity").Text = "0";

                    Panes.Field<Button>(analysis, "mApplyMultipliersButton").PerformClick();
                    MissionScriptDescription edited = Panes.Field<MissionScriptDescription>(form.ScriptEditorWindow, "mMissionScriptDescription");
                    // Applying writes 96 to every spawn of the first wave, the unlisted Ghost
                    // included.
                    Assert.Equal(new[] { 96f, 96f }, edited.mScriptEvents.OfType<SpawnMobsEvent>().Select(e => e.mHealthScale));
                    // The new wave's formation data keeps its scale of 1, and its grid row shows 0
                    // for H' and for the optimal multiplier.
                    Assert.Equal(new[] { 96f, 1f }, edited.mScriptEvents.OfType<FormationScriptData>().Select(f => f.mMobHealthScaleTypeA));
                    Assert.Equal(96f, grid.Rows[0].Cells["colCurrentHealthMultiplier"].Value);
                    Assert.Equal(new object[] { 0f, 0f }, new[] { "colHPrime", "colOptimalHealthMultiplier" }.Select(c => grid.Rows[1].Cells[c].Value));

                    // a box cleared to be retyped counts as 0 while the other box is edited
                    TextBox pathing = Panes.Field<TextBox>(analysis, "mPathingValue");
                    TextBox resources = Panes.Field<TextBox>(analysis, "mStartingResources");
                    pathing.Text = "";
                    resources.Text = "300";
                    // An empty pathing box counts as 0, so H' = 15 * 0 * 4 = 0.
                    Assert.Equal(0f, grid.Rows[0].Cells["colHPrime"].Value);
                    resources.Text = "";
                    pathing.Text = "2";
                    Assert.Equal(0f, grid.Rows[0].Cells["colTotalResources"].Value);
                    // With pathing 2, H' = 15 s * 2 * DPS 4 = 120, while the empty resources box
                    // makes the total 0.
                    Assert.Equal(120f, grid.Rows[0].Cells["colHPrime"].Value);
                }
            }
            finally
            {
                // Restores the culture even when an assertion fails.
                CultureInfo.CurrentCulture = culture;
                File.Delete(path);
            }
        }
    }
}
