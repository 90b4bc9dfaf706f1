/*
 * Drives a GUI that is never shown, finds controls by name and reads private fields by reflection,
 * then checks both the controls and the Sudoku model behind them. Raise calls a control's
 * protected On... method; Click, Focus, Type and Press wrap it, and TypePuzzle and
 * SetAllStrategies repeat those. Each test gets a new GUI that starts in create mode. Parallel
 * runs are off for the assembly because the tests share Application-wide state, such as OpenForms
 * and the message loop that DoEvents pumps.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SudokuProject.Tests
{
    /// <summary>
    /// One test per job of the window. The form is never shown, so events are raised through
    /// the controls' own On... methods, which run whatever the designer wired to them.
    /// </summary>
    public class GuiTests : IDisposable
    {
        /// <summary>
        /// Reaches both the GUI's private fields and Control's protected On... methods.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Pattern has ten characters per row, nine digits and a '|', so its first 80 characters
        /// are rows one to eight with their separators; the nine dots add an open last row in which
        /// each cell keeps one candidate.
        /// </summary>
        private static readonly string LastRowOpen = Puzzles.Pattern.Substring(0, 8 * 10) + ".........";
        /// <summary>
        /// xUnit creates the class anew for every test, so no GUI state carries over between tests;
        /// Dispose releases it.
        /// </summary>
        private readonly GUI gui = new GUI();

        public void Dispose()
        {
            gui.Dispose();
        }

        private T Find<T>(string name) where T : Control
        {
            return (T)gui.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Board buttons are named "col,row" and counted from zero, so Cell(4, 2) is the engine's
        /// C5, R3.
        /// </summary>
        private Button Cell(int col, int row)
        {
            return Find<Button>(col + "," + row);
        }

        private Button Choose(string text)
        {
            return Find<Panel>("chooseButtonGround").Controls.Cast<Button>().Single(b => b.Text == text);
        }

        private Sudoku Engine
        {
            get { return (Sudoku)typeof(GUI).GetField("sudoku", Private).GetValue(gui); }
        }

        /// <summary>
        /// The lookup matches the exact runtime type of e, so a KeyPressEventArgs selects
        /// OnKeyPress(KeyPressEventArgs); the invoke runs whatever is subscribed to that event.
        /// </summary>
        private static void Raise(Control control, string onEvent, EventArgs e)
        {
            typeof(Control).GetMethod(onEvent, Private, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        private void Click(Control control)
        {
            // Raising OnClick ignores Enabled, so this assert keeps tests from clicking what a
            // user could not.
            Assert.True(control.Enabled);
            Raise(control, "OnClick", EventArgs.Empty);
        }

        private void Click(string name)
        {
            Click(Find<Control>(name));
        }

        private void Focus(int col, int row)
        {
            Raise(Cell(col, row), "OnGotFocus", EventArgs.Empty);
        }

        private void Type(int col, int row, char key)
        {
            Focus(col, row);
            Raise(Cell(col, row), "OnKeyPress", new KeyPressEventArgs(key));
        }

        private void Press(int col, int row, Keys key)
        {
            Focus(col, row);
            Raise(Cell(col, row), "OnKeyDown", new KeyEventArgs(key));
        }

        /// <summary>Types the givens of the puzzle's first rows, '|' between rows, '.' for an open cell</summary>
        private void TypePuzzle(string puzzle)
        {
            // Rows may be short or few: "...6" as the fourth row types only a 6 at (3, 3).
            string[] rows = puzzle.Split('|');
            for (int row = 0; row < rows.Length; row++)
            {
                for (int col = 0; col < rows[row].Length; col++)
                {
                    if (rows[row][col] != '.')
                    {
                        Type(col, row, rows[row][col]);
                    }
                }
            }
        }

        private void SetAllStrategies(bool on)
        {
            foreach (CheckBox box in Find<Panel>("panelStrategy").Controls.OfType<CheckBox>())
            {
                // Clicking toggles a box, so only boxes in the wrong state are clicked, and the
                // GUI's own handlers run for each.
                if (box.Checked != on)
                {
                    Click(box);
                }
            }
        }

        private void SolveMode()
        {
            Click("solveSudokuButton");
        }

        private string Status
        {
            get { return Find<Label>("labelStatus").Text; }
        }

        [Fact]
        public void StartLoadsResourcesAndOpensAnEmptyBoardInCreateMode()
        {
            ToolTip toolTip = (ToolTip)typeof(GUI).GetField("toolTip1", Private).GetValue(gui);
            Assert.NotEmpty(toolTip.GetToolTip(Find<Label>("label11")));
            Assert.IsType<Icon>(new ComponentResourceManager(typeof(GUI)).GetObject("$this.Icon"));
            Assert.Equal("Sudoku Designer", gui.Text);

            Assert.True(Find<RadioButton>("createSudokuButton").Checked);
            Assert.Equal("Put in the Sudoku!", Find<Label>("titleLabel").Text);
            Assert.Equal(0, Engine.gFixedCount);
            Assert.All(Find<Panel>("playground").Controls.Cast<Button>(), b => Assert.Equal("", b.Text));
        }

        [Fact]
        public void EnteringAGivenExcludesItFromItsPeers()
        {
            Focus(4, 2);
            Click(Choose("5"));
            Assert.Equal("5", Cell(4, 2).Text);
            Assert.Equal(Sudoku.sudoNumber.N5, Engine.getFixed(Sudoku.colIndex.C5, Sudoku.rowIndex.R3));

            // Column 4 already holds the 5, so typing it at (4, 7) is refused: the cell stays
            // blank, the count stays one, and the chooser disables 5 there.
            Type(4, 7, '5');
            Assert.False(Choose("5").Enabled);
            Assert.True(Choose("6").Enabled);
            Assert.Equal("", Cell(4, 7).Text);
            Assert.Equal(1, Engine.gFixedCount);
        }

        [Fact]
        public void RemovingGivensRebuildsTheCandidates()
        {
            // Givens: 1 at (0, 0), 5 at (4, 0), 9 at (7, 2), 6 at (3, 3).
            TypePuzzle("1...5....|.........|.......9.|...6");

            // Removing the 5 with the chooser's X frees 5 again for the rest of column 4.
            Focus(4, 0);
            Click(Choose("X"));
            Assert.Equal("", Cell(4, 0).Text);
            Focus(4, 7);
            Assert.True(Choose("5").Enabled);

            // A typed 'x' and the Delete key clear givens too, leaving only the 6.
            Type(0, 0, 'x');
            Assert.Equal(Sudoku.sudoNumber.NO_NUMBER, Engine.getFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R1));
            Press(7, 2, Keys.Delete);
            Assert.Equal("", Cell(7, 2).Text);
            Assert.Equal(1, Engine.gFixedCount);

            // Clearing restores every candidate: 9 numbers in 81 cells make 729.
            Click("clearButton");
            Assert.Equal(0, Engine.gFixedCount);
            Assert.Equal(729, Engine.gCandidateCount);
            Assert.Equal("", Cell(3, 3).Text);
        }

        [Fact]
        public void MarkUniqueCellsShadesOpenCellsByCandidateCount()
        {
            SetAllStrategies(false);
            // Row one gets 1 to 8, leaving (8, 0) only the 9.
            TypePuzzle(Puzzles.Conflict.Substring(0, 8));
            Assert.Equal(Color.FromArgb(100, 100, 100), Cell(8, 0).BackColor);

            Click("showUniqueCellCheckBox");
            Assert.Equal("Create your own Sudoku!", Find<Label>("titleLabel").Text);
            Assert.Equal(Color.GreenYellow, Cell(8, 0).BackColor);
            Assert.Equal(Color.FromArgb(145, 145, 145), Cell(0, 1).BackColor);   // 6 candidates

            // A 9 at (8, 1) takes the last candidate of (8, 0) in its column, shown as Salmon, and
            // one of the candidates of (0, 1) in its row.
            Type(8, 1, '9');
            Assert.Equal(Color.Salmon, Cell(8, 0).BackColor);
            Assert.Equal(Color.FromArgb(160, 160, 160), Cell(0, 1).BackColor);   // 5 candidates
        }

        [Fact]
        public void StatusNamesConflictsUniqueAndSolvedPuzzles()
        {
            SetAllStrategies(false);
            TypePuzzle(Puzzles.Conflict);
            Assert.Equal("Conflict(s)!", Status);

            Click("clearButton");
            SetAllStrategies(true);
            TypePuzzle(LastRowOpen);
            Assert.Equal("Unique ...", Status);

            SolveMode();
            // Typed in solve mode, the last row goes in as trials; the index 8 * 10 + col skips
            // the separators.
            for (int col = 0; col < 9; col++)
            {
                Type(col, 8, Puzzles.Pattern[8 * 10 + col]);
            }
            Assert.Equal("Solved!", Status);
        }

        [Fact]
        public void TrialsAreSetMarkedAndCleared()
        {
            Type(0, 0, '1');
            SolveMode();
            Assert.False(Cell(0, 0).Enabled);

            // Row 0 holds the given 1, so a trial 1 at (1, 0) is refused; 2 and 3 become trials.
            Type(1, 0, '1');
            Assert.Equal("", Cell(1, 0).Text);
            Type(1, 0, '2');
            Type(2, 0, '3');
            Assert.Equal("2", Cell(1, 0).Text);
            Assert.Equal(Color.GreenYellow, Cell(1, 0).BackColor);
            Assert.Equal(Color.Black, Cell(1, 0).ForeColor);
            Assert.Equal(2, Engine.gTrialCount);

            Type(1, 0, 'x');
            Assert.Equal("", Cell(1, 0).Text);
            Assert.Equal(Sudoku.sudoNumber.NO_NUMBER, Engine.getTrial(Sudoku.colIndex.C2, Sudoku.rowIndex.R1));
            Assert.Equal("3", Cell(2, 0).Text);

            // a given entered later over the trial's number turns the trial red
            Click("createSudokuButton");
            // The given 3 at (2, 5) shares column 2 with the trial 3 at (2, 0).
            Type(2, 5, '3');
            SolveMode();
            Assert.Equal(Color.Red, Cell(2, 0).ForeColor);

            Click("clearTrialButton");
            Assert.Equal(0, Engine.gTrialCount);
            Assert.Equal("", Cell(2, 0).Text);
        }

        [Fact]
        public void MarkObviousCellsColoursOpenCellsInSolveMode()
        {
            // Each open cell of the last row has one candidate, marked GreenYellow while the
            // checkbox is on and grey again once it is off.
            TypePuzzle(LastRowOpen);
            SolveMode();
            Assert.Equal(Color.FromArgb(100, 100, 100), Cell(0, 8).BackColor);

            Click("markObviousCellsCheckBox");
            Assert.Equal("Explore the Sudoku!", Find<Label>("titleLabel").Text);
            Assert.Equal(Color.GreenYellow, Cell(0, 8).BackColor);

            Click("markObviousCellsCheckBox");
            Assert.Equal(Color.FromArgb(100, 100, 100), Cell(0, 8).BackColor);
        }

        [Fact]
        public void HintsShowStrategyNumberOrNothing()
        {
            TypePuzzle(LastRowOpen);
            SolveMode();
            Click("markObviousCellsCheckBox");

            // The three hint modes fill the same open cell with the finding strategy's
            // abbreviation, with the number itself (Pattern's 9 at (0, 8)), or with nothing.
            Click("radioButtonShowStrategy");
            Assert.Equal("NS", Cell(0, 8).Text);
            Click("radioButtonShowNumbers");
            Assert.Equal("9", Cell(0, 8).Text);
            Click("radioButtonNoTips");
            Assert.Equal("", Cell(0, 8).Text);

            // Focusing an open cell shows its hint and the board's counts: 72 givens, all 81 cells
            // unique, and one candidate in each of the 9 open cells.
            Focus(0, 8);
            Assert.Equal("Naked Single found by basic rules", Find<TextBox>("hintTextBox").Text);
            Assert.Equal("Fixed: 72, Uniques: 81, Candidates: 9, Conflicts: 0", Find<TextBox>("hintValueBox").Text);
            Focus(0, 0);
            Assert.Equal("No hint available ...", Find<TextBox>("hintTextBox").Text);
        }

        [Fact]
        public void EachModeKeepsItsOwnStrategies()
        {
            TypePuzzle(Puzzles.Backtracking);
            SolveMode();
            Assert.True(Find<CheckBox>("nakedSingleCheckBox").Checked);
            Assert.False(Find<CheckBox>("hiddenSingleCheckBox").Checked);
            int uniques = Engine.gUniqueCount;

            // Turning hidden single on applies it at once, raising the uniques and filling its
            // count boxes.
            Click("hiddenSingleCheckBox");
            Assert.True(Engine.gUniqueCount > uniques);
            Assert.NotEqual("0", Find<TextBox>("hsCountBox").Text);
            Assert.NotEqual("0", Find<TextBox>("hsVictimBox").Text);

            // Create mode starts with jellyfish on. The change made in each mode survives a switch
            // away and back, and neither change touches the other mode's boxes.
            Click("createSudokuButton");
            Assert.True(Find<CheckBox>("jellyFishCheckBox").Checked);
            Click("jellyFishCheckBox");
            SolveMode();
            Assert.True(Find<CheckBox>("hiddenSingleCheckBox").Checked);
            Assert.False(Find<CheckBox>("pointingPairCheckBox").Checked);
            Click("createSudokuButton");
            Assert.False(Find<CheckBox>("jellyFishCheckBox").Checked);
            Assert.True(Find<CheckBox>("pointingPairCheckBox").Checked);
        }

        [Fact]
        public void SampleLoadsInSolveModeWithNakedSingleOnly()
        {
            // the "Yes" answer to "Start with a sample?"; the sample buttons take the same path
            typeof(GUI).GetMethod("demoSession", Private).Invoke(gui, null);

            Assert.True(Find<RadioButton>("solveSudokuButton").Checked);
            Assert.Equal("Explore the Sudoku!", Find<Label>("titleLabel").Text);
            Assert.Equal(26, Engine.gFixedCount);
            Assert.Equal("8", Cell(5, 0).Text);
            Assert.True(Find<CheckBox>("nakedSingleCheckBox").Checked);
            Assert.False(Find<CheckBox>("hiddenSingleCheckBox").Checked);
            Assert.True(Find<RadioButton>("radioButtonShowStrategy").Checked);
        }

        [Fact]
        public void StepByStepAppliesOneStrategyPerClickAndStepsBack()
        {
            TypePuzzle(Puzzles.Backtracking);
            Click("showUniqueCellCheckBox");
            // reduced is the candidate count with unique marking on; a finished walk must end at
            // that count again.
            int reduced = Engine.gCandidateCount;
            TextBox step = Find<TextBox>("textBoxStepByStep");

            // The first click starts at step 0 and counts the 28 givens as uniques.
            Click("buttonStepByStep");
            Assert.Equal("Step 0: no strategy applied", step.Text);
            Assert.Equal(28, Engine.gUniqueCount);

            Click("buttonStepByStep");
            Assert.Equal("Step1: Hidden Single scan", step.Text);
            Click("buttonStepByStep");
            Assert.Equal("Step2: Pointing Pair scan", step.Text);
            int afterSecond = Engine.gCandidateCount;
            Click("buttonStepByStep");
            Assert.Equal("Step3: Naked Pair scan", step.Text);
            Assert.True(Engine.gCandidateCount < afterSecond);

            // Stepping back undoes step 3, restoring its label and the candidate count saved after
            // step 2.
            Click("buttonStepBack");
            Assert.Equal("Step2: Pointing Pair scan", step.Text);
            Assert.Equal(afterSecond, Engine.gCandidateCount);

            // Clicks run out the walk while the button reads "next"; the limit of 100 stops a walk
            // that never ends.
            for (int i = 0; i < 100 && Find<Button>("buttonStepByStep").Text == "next"; i++)
            {
                Click("buttonStepByStep");
            }
            Assert.Equal("start", Find<Button>("buttonStepByStep").Text);
            Assert.Equal(reduced, Engine.gCandidateCount);
        }

        [Fact]
        public void BacktrackingRemovesCandidatesWithoutSolutionAndCanBeStopped()
        {
            TypePuzzle(Puzzles.Backtracking);
            SolveMode();
            Click("markObviousCellsCheckBox");
            Click("radioButtonShowStrategy");
            IntPtr handle = gui.Handle;
            ProgressBar progress = Find<ProgressBar>("progressBar1");

            // Stopping right after starting ends the run early, so progress stays below the full
            // 81.
            Click("buttonBacktracking");
            Click("buttonStop");
            WaitForBacktracking();
            Assert.True(progress.Value < 81);

            // A full run reaches 81 and leaves every cell unique. It counts one backtracking scan
            // with victims and marks (0, 0) "BT" with its only number, 3.
            Click("buttonBacktracking");
            WaitForBacktracking();
            Assert.Equal(81, progress.Value);
            Assert.Equal(81, Engine.gUniqueCount);
            Assert.Equal("1", Find<TextBox>("recCountBox").Text);
            Assert.NotEqual("0", Find<TextBox>("recVictimBox").Text);
            Assert.Equal("BT", Cell(0, 0).Text);
            Assert.Equal(3, (int)Engine.getUnique(Sudoku.colIndex.C1, Sudoku.rowIndex.R1));
        }

        private void WaitForBacktracking()
        {
            // The worker's completion handler is posted to this thread's message queue, so the
            // wait pumps messages with DoEvents.
            BackgroundWorker worker = (BackgroundWorker)typeof(GUI).GetField("backtracker", Private).GetValue(gui);
            Stopwatch watch = Stopwatch.StartNew();
            // The wait ends once the worker is idle and the strategy panel is enabled again, or
            // after 120 seconds.
            while ((worker.IsBusy || !Find<Panel>("panelStrategy").Enabled) && watch.Elapsed.TotalSeconds < 120)
            {
                Application.DoEvents();
            }
            Assert.True(Find<Panel>("panelStrategy").Enabled);
        }

        [Fact]
        public void InfoButtonOpensTheAboutWindow()
        {
            // The about window must be listed in Application.OpenForms when the click returns, and
            // it must leave that list once closed.
            Click("buttonInfo");
            FormAbout about = Application.OpenForms.OfType<FormAbout>().Single();
            Assert.Contains("Sudoku Designer", about.Text);
            about.Close();
            Assert.Empty(Application.OpenForms.OfType<FormAbout>());
        }
    }
}
