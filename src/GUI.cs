/*
 * Runs a Windows Forms front end for a Sudoku engine object. In create mode the user enters given
 * numbers, and in solve mode trial numbers. Keys and choice-button clicks go through
 * chooseSudokuNumber to the engine's set/unset calls, then redrawSudoku(true) re-runs the engine
 * via doSudoku before repainting 81 cell buttons, ten choice buttons, strategy check boxes,
 * statistics and the status label. Shared fields tie this together: sudokuMode, currentStrategies
 * (a copy of createMask or solveMask), the current cell coordinates and the step-by-step counters.
 * Sample buttons load fixed puzzles and switch to solve mode. Backtracking runs on a
 * BackgroundWorker that redraws cells through Invoke on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SudokuProject
{
    /***********************
     * Major GUI components
     ***********************/




    public class GUI : Form
    {
        /****************
        We need the follwing
        - a sudoku object, instance of class "Sudoku"
        - a button initialisation table, a matrix of 9x9 buttons
        - a second button initialisation, a vector of 10 buttons
          (9 for possible numbers 1 - 9 and the 10'th one to clear 
           all Sudoku fields)
        *****************/
        Sudoku sudoku = new Sudoku();
        /// <summary>
        /// Indexed [column, row], the same order as the engine's (colIndex, rowIndex) arguments, so
        /// sudokuButton[3, 1] is column 3, row 1, zero-based.
        /// </summary>
        Button[,] sudokuButton = new Button[9, 9];
        /// <summary>
        /// Slots 0..8 enter the numbers 1..9 and slot 9 (CLEAR_INDEX - 1) is the "X" button that
        /// clears the current cell.
        /// </summary>
        Button[] chooseButton = new Button[10];

        // create mask and solve mask to determine the
        // scan algorithm created and used by the sudoku 
        // designer and solver
        int createMask = Sudoku.ALL_MASK;
        /// <summary>
        /// Solve mode starts with Naked Single only.
        /// </summary>
        int solveMask = Sudoku.NS_MASK;

        // values of "sudokuMode"
        private const bool CREATE_MODE = true;
        /// <summary>
        /// CREATE_MODE and SOLVE_MODE name the two values that sudokuMode takes; the rest of the
        /// code tests sudokuMode directly as true or false.
        /// </summary>
        private const bool SOLVE_MODE = false;

        // buttonSize: the size of a non-focused button in the playground area
        const int buttonSize = 34;

        // buttonDist: controls the distance of the buttons in the
        //             playground area. buttonSize + buttonDist = size of the focused button
        const int buttonDist = 4;

        // "CLEAR_INDEX": special function index to clear a Sudoku number 
        //                field when passed to "chooseSudokuNumber". End of 
        //                chooseButton table index.
        const int CLEAR_INDEX = 10;

        // buttonBoxDist: controls the distance of the 3x3 boxes of Sudoku 
        //                buttons
        const int buttonBoxDist = 5;
         
        //
        // constants and enumerations

        /// <summary>
        /// second create mode control: defines whether to show/not show arbitrary 
        /// possible candidates in Sudoku design mode
        /// </summary>
        private bool showCreateHints;

        /// <summary>
        /// Chooses what a cell with exactly one candidate shows in markOpenColored: nothing
        /// readable, the abbreviation of the strategy that found it, or the number itself.
        /// </summary>
        private enum HintLevel { SHOW_NO_TIPS, SHOW_HINTS, SHOW_NUMBERS };

        /// <summary>
        /// Left at its default, the first enum member SHOW_NO_TIPS, which matches radioButtonNoTips
        /// being checked in the designer.
        /// </summary>
        private HintLevel hintLevel;

        /// <summary>
        /// true while in create mode (fixed numbers are edited), false in solve mode (trials are
        /// edited); it starts true and the constructor confirms it through changeToCreateMode.
        /// </summary>
        private bool sudokuMode = true;
        /// <summary>
        /// second solve mode control: defines whether to show/not show obvious cells in Sudoku solve mode
        /// </summary>
        private bool showSolveHints;
        /// <summary>
        /// step by step temporary mask, init to a minus value to start calculation
        /// </summary>
        private int stepByStepStep = -1;
        /// <summary>
        /// The strategy bit set passed to the engine; changeToCreateMode copies createMask into it,
        /// changeToSolveMode copies solveMask, and every strategy check box handler updates the
        /// mode's mask and copies it again.
        /// </summary>
        private int currentStrategies;
        /// <summary>
        /// Number of scans the last full exclusion run applied (gSumOfAppliedScans), recorded in
        /// doSudoku; it caps how far step-back replays and controls whether the step-by-step panel
        /// is shown.
        /// </summary>
        private int lastPossibleStepByStepStep;

        // remember location of latest cell
        private int currentSudokuCol;
        /// <summary>
        /// Together with currentSudokuCol this is the enlarged, focused cell; both start at 0,
        /// which is why the constructor pre-positions sudokuButton[0, 0].
        /// </summary>
        private int currentSudokuRow;

        // create grey shades
        Color[] greyLevel = new Color[10];
        /// <summary>
        /// One pen reused by every paint pass; paintPlayground sets its color before drawing the
        /// box separators.
        /// </summary>
        Pen myPen = new Pen(Color.Black, 1);

        // the info window
        private FormAbout Author;

        // designer components
        private System.ComponentModel.IContainer components;
        private RadioButton createSudokuButton;
        private GroupBox groupBoxCreatePanel;
        private RadioButton solveSudokuButton;
        /// <summary>
        /// The four state* buttons form a colour legend for create mode; they are flat, not tab
        /// stops, and get their colours in the constructor.
        /// </summary>
        private Button stateNoInputButton;
        private Button stateUniqueButton;
        private Button stateYourInputButton;
        private Label label6;
        private Label label5;
        private Label label4;
        private CheckBox showUniqueCellCheckBox;
        private CheckBox markObviousCellsCheckBox;
        private GroupBox groupBoxSolvePanel;
        private Label label1;
        private Label label10;
        private Label label7;
        private Label label8;
        private Label label9;
        /// <summary>
        /// The five hint* buttons are the solve-mode colour legend, coloured in the constructor to
        /// match markFixed, markTrial, markOpenColored and markOpenGrey.
        /// </summary>
        private Button hintConflictButton;
        private Button hintObviousButton;
        private Button hintNoTrialButton;
        private Button hintFixedCellButton;
        private Button hintYourTrialButton;
        private Panel createPanel;
        private Panel solvePanel;
        /// <summary>
        /// Read-only text describing how the engine found the focused cell's value, filled by
        /// showHintInfo.
        /// </summary>
        private TextBox hintTextBox;
        /// <summary>
        /// Read-only line of engine totals (fixed, uniques, candidates, conflicts), also filled by
        /// showHintInfo.
        /// </summary>
        private TextBox hintValueBox;
        private Label titleLabel;
        private Label label3;
        private Button clearTrialButton;
        private Button hsSample;
        private Button clearButton;
        private Button ppSample;
        private Button npSample;
        private Button hpSample;
        private CheckBox pointingPairCheckBox;
        private CheckBox hiddenSingleCheckBox;
        private CheckBox nakedPairCheckBox;
        private CheckBox hiddenPairCheckBox;
        private CheckBox nakedTripleCheckBox;
        private Button ntSample;
        private CheckBox hiddenTripleCheckBox;
        private Button htSample;
        private Button nqSample;
        private CheckBox nakedQuadCheckBox;
        private CheckBox hiddenQuadCheckBox;
        private Button hqSample;
        /// <summary>
        /// Each *CountBox shows how often a strategy was applied and each *VictimBox how many
        /// candidates it removed; showStatistic fills both from the engine counters.
        /// </summary>
        private TextBox hsCountBox;
        private TextBox ppCountBox;
        private TextBox npCountBox;
        private TextBox hpCountBox;
        private TextBox ntCountBox;
        private TextBox htCountBox;
        private TextBox nqCountBox;
        private TextBox hqCountBox;
        private CheckBox xWingCheckBox;
        private Button xwSample;
        private TextBox xwCountBox;
        private Label label11;
        private Label label13;
        private Label label14;
        private Label label16;
        private TextBox xwVictimBox;
        private TextBox hqVictimBox;
        private TextBox nqVictimBox;
        private TextBox htVictimBox;
        private TextBox ntVictimBox;
        private TextBox hpVictimBox;
        private TextBox npVictimBox;
        private TextBox ppVictimBox;
        private TextBox hsVictimBox;
        private CheckBox nakedSingleCheckBox;
        private Button nsSample;
        private TextBox nsVictimBox;
        private TextBox nsCountBox;
        private Button sfSample;
        private Button jfSample;
        private TextBox sfCountBox;
        private TextBox sfVictimBox;
        private CheckBox swordFishCheckBox;
        private TextBox jfVictimBox;
        private TextBox jfCountBox;
        private CheckBox jellyFishCheckBox;
        /// <summary>
        /// Hosts the 81 cell buttons; its Paint handler draws the box separators and the two
        /// background colours visible in the gaps between buttons.
        /// </summary>
        private Panel playground;
        /// <summary>
        /// Hosts the ten choice buttons stacked vertically, created in the constructor.
        /// </summary>
        private Panel chooseButtonGround;
        private Button buttonBacktracking;
        private TextBox recVictimBox;
        private TextBox recCountBox;
        private Button btSample;
        /// <summary>
        /// Advanced one step per cell by the backtracking worker, so its maximum is set to 81
        /// before the worker starts.
        /// </summary>
        private ProgressBar progressBar1;
        /// <summary>
        /// Created with WorkerSupportsCancellation, so CancelAsync from the stop button or from a
        /// cell getting focus sets CancellationPending, which the DoWork loop checks before each
        /// cell.
        /// </summary>
        private BackgroundWorker backtracker;
        private Panel panelStrategy;
        private Panel panelMode;
        /// <summary>
        /// Hidden in the designer and shown only while backtracking is prepared or running.
        /// </summary>
        private Panel panelProgressBar;
        private Button buttonStop;
        private Label label18;
        private Button buttonInfo;
        private ToolTip toolTip1;
        private Label labelStatus;
        /// <summary>
        /// Hidden unless redrawSudoku finds conflicts or 81 unique cells.
        /// </summary>
        private Panel panelStatus;
        private Label label19;
        private Panel panel2;
        private RadioButton radioButtonShowNumbers;
        private RadioButton radioButtonShowStrategy;
        private RadioButton radioButtonNoTips;
        private Button stateConflictButton;
        private Label label2;
        /// <summary>
        /// Shown or hidden by normalizeStepByStep depending on the hint setting of the current mode
        /// and on lastPossibleStepByStepStep.
        /// </summary>
        private Panel panelStepByStep;
        private Button buttonStepByStep;
        private Label label12;
        private TextBox textBoxStepByStep;
        private Button buttonStepBack;

        /**********************
         * Non-default constructor
         * =======================
         *
         * Create arrays of objects
         * and initialize them while 
         * we have a call
         * "InitializeComponent()"
         * for the generic initialization
         * ======================
         **********************/
        public GUI()
        {
            // edit this constructor only
            // not the "InitialiseComponent
            InitializeComponent();

            // Layout is suspended on both panels and the form while 81 cell buttons and 10 choice
            // buttons are added, and resumed once afterwards.
            playground.SuspendLayout();
            chooseButtonGround.SuspendLayout();
            this.SuspendLayout();

            // create array of buttons for sudoku
            // button matrix
            //
            // local variables
            int col, i, j;
            // iOffset and jOffset are the 3x3 box index (0..2) of the row and column; they add the
            // extra gap between boxes.
            int iOffset, jOffset ;


            // The index is a candidate count: 9 candidates get the darkest grey, fewer candidates
            // get lighter greys, and markOpenColored looks the colour up by count.
            greyLevel[9] = Color.FromArgb(100, 100, 100);
            greyLevel[8] = Color.FromArgb(115, 115, 115);
            greyLevel[7] = Color.FromArgb(130, 130, 130);
            greyLevel[6] = Color.FromArgb(145, 145, 145);
            greyLevel[5] = Color.FromArgb(160, 160, 160);
            greyLevel[4] = Color.FromArgb(175, 175, 175);
            greyLevel[3] = Color.FromArgb(190, 190, 190);
            // Two candidates get a light grey with a green tint (green channel 235 instead of
            // 205), a step towards the single-candidate colour.
            greyLevel[2] = Color.FromArgb(205, 205 + 30, 205);
            // Index 1 marks a cell with exactly one candidate and is reused for trial cells and
            // the enabled choice buttons.
            greyLevel[1] = Color.GreenYellow;
            // Index 0 marks a cell with no candidate left, which the code treats as a conflict.
            greyLevel[0] = Color.Salmon;

            // buttons in 9 x 9 matrix
            for (j = 0 ; j < 9 ; j ++ )
            {
                // offsetX for the boxes in col direction
                jOffset = j / 3;

                // Outer loop j runs over columns, inner loop i over rows, so the array index is
                // [column, row].
                for (i = 0 ; i < 9 ; i ++ )
                {
                    // local offsetY (it's row indexing)
                    iOffset = i / 3;

                    // Each cell button is flat with a 1-pixel black border; the focus handler
                    // later thickens and recolours the border of the current cell.
                    sudokuButton[j, i] = new Button();
                    sudokuButton[j, i].FlatStyle = FlatStyle.Flat;
                    sudokuButton[j, i].FlatAppearance.BorderColor = Color.Black;
                    sudokuButton[j, i].Font = new Font("Microsoft Sans Serif", 12F,
                        FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    // x = 4 + (j/3)*5 + j*38 and the same for y with i. For j = 3 this gives 4 + 5
                    // + 114 = 123, and for j = 8 it gives 318, whose right edge 352 stays inside
                    // the 361-pixel playground.
                    sudokuButton[j, i].Location = new Point(buttonDist + jOffset * buttonBoxDist +  j * (buttonSize + buttonDist), 
                                                            buttonDist + iOffset * buttonBoxDist + i * (buttonSize + buttonDist));
                    sudokuButton[j, i].Margin = new Padding(1, 1, 1, 1);
                    // The name is "column,row", for example "5,2"; the code that follows locates a
                    // cell through TabIndex, not through the name.
                    sudokuButton[j, i].Name = j.ToString() + "," + i.ToString();
                    sudokuButton[j, i].Size = new Size(buttonSize, buttonSize);
                    // TabIndex encodes the cell as row*16 + column, which sudokuButtonGotFocus
                    // decodes with % 16 and / 16. For column 5, row 2: 2*16 + 5 = 37, giving 37 %
                    // 16 = 5 and 37 / 16 = 2. It also makes tabbing run row by row.
                    sudokuButton[j, i].TabIndex = i * 16 + j;
                    sudokuButton[j, i].TabStop = true;
                    sudokuButton[j, i].Text = "";
                    sudokuButton[j, i].UseVisualStyleBackColor = true;
                    // Digits and X arrive through KeyPress, Delete and Backspace through KeyDown;
                    // focus changes move the highlight and refresh the choice buttons.
                    sudokuButton[j, i].KeyPress += new KeyPressEventHandler(sudokuButtonKeyPress);
                    sudokuButton[j, i].KeyDown += new KeyEventHandler(sudokuButtonKeyDown);
                    sudokuButton[j, i].GotFocus += new EventHandler(sudokuButtonGotFocus);


                    playground.Controls.Add(sudokuButton[j,i]);
                }
            }
            // buttons for "choose button tabke": 9 (number buttons) + 1 = 10

            for (col = 0 ; col < CLEAR_INDEX ; col ++ )
            {
                // Choice buttons sit on the highlight-coloured panel with matching borders; they
                // are not tab stops, so tabbing stays on the grid.
                chooseButton[col] = new Button();
                chooseButton[col].FlatStyle = FlatStyle.Flat;
                chooseButton[col].FlatAppearance.BorderColor = SystemColors.Highlight;
                chooseButton[col].Font = new Font("Microsoft Sans Serif", 12F,
                    FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                // Stacked 35 pixels apart: slot 0 at y = 2, slot 9 at y = 317 with its bottom edge
                // at 350, inside the 354-pixel-high panel.
                chooseButton[col].Location = new Point(2, 2 + 35 * col);
                chooseButton[col].Margin = new Padding(1, 1, 1, 1);
                chooseButton[col].Name = chooseButton + (col + 1).ToString();
                chooseButton[col].Size = new Size(33, 33);
                // TabIndex = 256 + (col + 1) puts the number 1..10 in the low four bits;
                // chooseButtonClick recovers it with & 0x0F, and slot 9 yields 10 = CLEAR_INDEX.
                chooseButton[col].TabIndex = (256 + (col + 1));
                chooseButton[col].TabStop = false;
                // Every choice button starts disabled; normalizeChooseTable enables the allowed
                // ones for the focused cell on each redraw.
                chooseButton[col].Enabled = false;
                chooseButton[col].Text = (col + 1).ToString();
                chooseButton[col].UseVisualStyleBackColor = true;
                chooseButton[col].Click +=
                    new EventHandler(chooseButtonClick);

                chooseButtonGround.Controls.Add(chooseButton[col]);

            }
            // The last slot is turned into the clear button: standard style, "X" text and default
            // background, unlike the nine flat number buttons.
            chooseButton[CLEAR_INDEX - 1].FlatStyle = FlatStyle.Standard;
            chooseButton[CLEAR_INDEX - 1].Text = "X";
            chooseButton[CLEAR_INDEX - 1].BackColor = Control.DefaultBackColor;

            // color buttons - initialization
            stateNoInputButton.BackColor = greyLevel[9];
            // Setting ForeColor equal to BackColor hides any text on a legend swatch, the same way
            // markOpenGrey and markOpenColored hide candidate cells.
            stateNoInputButton.ForeColor = greyLevel[9];

            // The "your input" swatch shows black "1" on white, the look markFixed gives a valid
            // fixed cell.
            stateYourInputButton.BackColor = Color.White;
            stateYourInputButton.ForeColor = Color.Black;

            // The "unique" swatch uses the single-candidate colour from markOpenColored.
            stateUniqueButton.BackColor = greyLevel[1];
            stateUniqueButton.ForeColor = greyLevel[9];

            // The "conflict" swatch uses the zero-candidate colour.
            stateConflictButton.BackColor = greyLevel[0];
            stateConflictButton.ForeColor = greyLevel[9];

            // Solve-mode "no trial" swatch matches markOpenGrey.
            hintNoTrialButton.BackColor = greyLevel[9];
            hintNoTrialButton.ForeColor = greyLevel[9];

            // Solve-mode "fixed cell" swatch matches markFixed.
            hintFixedCellButton.BackColor = Color.White;
            hintFixedCellButton.ForeColor = Color.Black;

            // Solve-mode "your trial" swatch is black text on the single-candidate colour, as
            // markTrial draws it.
            hintYourTrialButton.BackColor = greyLevel[1];
            hintYourTrialButton.ForeColor = Color.Black;

            // Solve-mode "obvious" swatch matches a single-candidate cell in markOpenColored with
            // tips off.
            hintObviousButton.BackColor = greyLevel[1];
            hintObviousButton.ForeColor = greyLevel[9];

            hintConflictButton.BackColor = greyLevel[0];
            hintConflictButton.ForeColor = greyLevel[9];


            //
            // This is it for the constructor, so far
            playground.ResumeLayout(false);
            // PerformLayout applies the layout that was held back while the buttons were being
            // added.
            playground.PerformLayout();
            chooseButtonGround.ResumeLayout(false);
            chooseButtonGround.PerformLayout();

            // sudokuButtonGotFocus always moves the cell recorded as current back by (+2, +2)
            // before enlarging the new one. Cell [0, 0] starts as current at (4, 4), so it is
            // placed at (2, 2) first and that restore lands it back at (4, 4).
            sudokuButton[0, 0].Location = new Point(
                buttonDist / 2,
                buttonDist / 2);
            // Focusing [0, 0] runs the focus handler, which enlarges this cell and fills the
            // choice buttons and hint text for it.
            sudokuButton[0, 0].Focus();

            // THE story is:
            // Once in create mode
            // at the beginning
            changeToCreateMode();

            // changeToCreateMode has already run redrawSudoku(true) inside the suspended layout,
            // so the first painted state reflects the engine's analysis.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-owned parts such as the tool tip; the cell and choice
            // buttons are children of panels and are disposed with the form's control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout of the form
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GUI));
            this.createSudokuButton = new RadioButton();
            this.stateConflictButton = new Button();
            this.stateNoInputButton = new Button();
            this.stateYourInputButton = new Button();
            this.stateUniqueButton = new Button();
            this.groupBoxCreatePanel = new GroupBox();
            this.label2 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.clearButton = new Button();
            this.solveSudokuButton = new RadioButton();
            this.showUniqueCellCheckBox = new CheckBox();
            this.markObviousCellsCheckBox = new CheckBox();
            this.groupBoxSolvePanel = new GroupBox();
            this.hintConflictButton = new Button();
            this.label1 = new Label();
            this.hintObviousButton = new Button();
            this.label10 = new Label();
            this.hintYourTrialButton = new Button();
            this.hintFixedCellButton = new Button();
            this.hintNoTrialButton = new Button();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.clearTrialButton = new Button();
            this.createPanel = new Panel();
            this.solvePanel = new Panel();
            this.hintTextBox = new TextBox();
            this.hintValueBox = new TextBox();
            this.titleLabel = new Label();
            this.label3 = new Label();
            this.hsSample = new Button();
            this.ppSample = new Button();
            this.npSample = new Button();
            this.hpSample = new Button();
            this.pointingPairCheckBox = new CheckBox();
            this.hiddenSingleCheckBox = new CheckBox();
            this.nakedPairCheckBox = new CheckBox();
            this.hiddenPairCheckBox = new CheckBox();
            this.nakedTripleCheckBox = new CheckBox();
            this.ntSample = new Button();
            this.hiddenTripleCheckBox = new CheckBox();
            this.htSample = new Button();
            this.nqSample = new Button();
            this.nakedQuadCheckBox = new CheckBox();
            this.hiddenQuadCheckBox = new CheckBox();
            this.hqSample = new Button();
            this.hsCountBox = new TextBox();
            this.ppCountBox = new TextBox();
            this.npCountBox = new TextBox();
            this.hpCountBox = new TextBox();
            this.ntCountBox = new TextBox();
            this.htCountBox = new TextBox();
            this.nqCountBox = new TextBox();
            this.hqCountBox = new TextBox();
            this.xWingCheckBox = new CheckBox();
            this.xwSample = new Button();
            this.xwCountBox = new TextBox();
            this.label11 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label16 = new Label();
            this.xwVictimBox = new TextBox();
            this.hqVictimBox = new TextBox();
            this.nqVictimBox = new TextBox();
            this.htVictimBox = new TextBox();
            this.ntVictimBox = new TextBox();
            this.hpVictimBox = new TextBox();
            this.npVictimBox = new TextBox();
            this.ppVictimBox = new TextBox();
            this.hsVictimBox = new TextBox();
            this.nakedSingleCheckBox = new CheckBox();
            this.nsSample = new Button();
            this.nsVictimBox = new TextBox();
            this.nsCountBox = new TextBox();
            this.sfSample = new Button();
            this.jfSample = new Button();
            this.sfCountBox = new TextBox();
            this.sfVictimBox = new TextBox();
            this.swordFishCheckBox = new CheckBox();
            this.jfVictimBox = new TextBox();
            this.jfCountBox = new TextBox();
            this.jellyFishCheckBox = new CheckBox();
            this.playground = new Panel();
            this.panel2 = new Panel();
            this.radioButtonShowNumbers = new RadioButton();
            this.radioButtonShowStrategy = new RadioButton();
            this.radioButtonNoTips = new RadioButton();
            this.chooseButtonGround = new Panel();
            this.buttonBacktracking = new Button();
            this.recVictimBox = new TextBox();
            this.recCountBox = new TextBox();
            this.btSample = new Button();
            this.progressBar1 = new ProgressBar();
            this.backtracker = new BackgroundWorker();
            this.panelStrategy = new Panel();
            this.panelMode = new Panel();
            this.panelProgressBar = new Panel();
            this.label18 = new Label();
            this.buttonStop = new Button();
            this.buttonInfo = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.labelStatus = new Label();
            this.panelStatus = new Panel();
            this.label19 = new Label();
            this.panelStepByStep = new Panel();
            this.buttonStepBack = new Button();
            this.textBoxStepByStep = new TextBox();
            this.buttonStepByStep = new Button();
            this.label12 = new Label();
            this.groupBoxCreatePanel.SuspendLayout();
            this.groupBoxSolvePanel.SuspendLayout();
            this.createPanel.SuspendLayout();
            this.solvePanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelStrategy.SuspendLayout();
            this.panelMode.SuspendLayout();
            this.panelProgressBar.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.panelStepByStep.SuspendLayout();
            this.SuspendLayout();
            // 
            // createSudokuButton
            // 
            this.createSudokuButton.AutoSize = true;
            this.createSudokuButton.Checked = true;
            this.createSudokuButton.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.createSudokuButton.Location = new Point(3, 3);
            this.createSudokuButton.Name = "createSudokuButton";
            this.createSudokuButton.Size = new Size(122, 20);
            this.createSudokuButton.TabIndex = 1100;
            this.createSudokuButton.TabStop = true;
            this.createSudokuButton.Text = "Initialize Sudoku";
            this.createSudokuButton.UseVisualStyleBackColor = true;
            this.createSudokuButton.CheckedChanged += new EventHandler(this.createSudokuButton_CheckChanged);
            // 
            // stateConflictButton
            // 
            this.stateConflictButton.FlatStyle = FlatStyle.Flat;
            this.stateConflictButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.stateConflictButton.Location = new Point(8, 100);
            this.stateConflictButton.Margin = new Padding(1);
            this.stateConflictButton.Name = "stateConflictButton";
            this.stateConflictButton.Size = new Size(21, 21);
            this.stateConflictButton.TabIndex = 0;
            this.stateConflictButton.TabStop = false;
            this.stateConflictButton.UseVisualStyleBackColor = false;
            // 
            // stateNoInputButton
            // 
            this.stateNoInputButton.FlatStyle = FlatStyle.Flat;
            this.stateNoInputButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.stateNoInputButton.Location = new Point(8, 22);
            this.stateNoInputButton.Margin = new Padding(1);
            this.stateNoInputButton.Name = "stateNoInputButton";
            this.stateNoInputButton.Size = new Size(21, 21);
            this.stateNoInputButton.TabIndex = 0;
            this.stateNoInputButton.TabStop = false;
            this.stateNoInputButton.UseVisualStyleBackColor = false;
            // 
            // stateYourInputButton
            // 
            this.stateYourInputButton.FlatStyle = FlatStyle.Flat;
            this.stateYourInputButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.stateYourInputButton.Location = new Point(8, 48);
            this.stateYourInputButton.Margin = new Padding(1);
            this.stateYourInputButton.Name = "stateYourInputButton";
            this.stateYourInputButton.Size = new Size(21, 21);
            this.stateYourInputButton.TabIndex = 0;
            this.stateYourInputButton.TabStop = false;
            this.stateYourInputButton.Text = "1";
            this.stateYourInputButton.UseVisualStyleBackColor = false;
            // 
            // stateUniqueButton
            // 
            this.stateUniqueButton.FlatStyle = FlatStyle.Flat;
            this.stateUniqueButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.stateUniqueButton.Location = new Point(8, 74);
            this.stateUniqueButton.Margin = new Padding(1);
            this.stateUniqueButton.Name = "stateUniqueButton";
            this.stateUniqueButton.Size = new Size(21, 21);
            this.stateUniqueButton.TabIndex = 0;
            this.stateUniqueButton.TabStop = false;
            this.stateUniqueButton.UseVisualStyleBackColor = false;
            // 
            // groupBoxCreatePanel
            // 
            this.groupBoxCreatePanel.BackColor = SystemColors.ControlLightLight;
            this.groupBoxCreatePanel.Controls.Add(this.stateConflictButton);
            this.groupBoxCreatePanel.Controls.Add(this.label2);
            this.groupBoxCreatePanel.Controls.Add(this.stateUniqueButton);
            this.groupBoxCreatePanel.Controls.Add(this.stateYourInputButton);
            this.groupBoxCreatePanel.Controls.Add(this.stateNoInputButton);
            this.groupBoxCreatePanel.Controls.Add(this.label6);
            this.groupBoxCreatePanel.Controls.Add(this.label5);
            this.groupBoxCreatePanel.Controls.Add(this.label4);
            this.groupBoxCreatePanel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCreatePanel.Location = new Point(4, 26);
            this.groupBoxCreatePanel.Name = "groupBoxCreatePanel";
            this.groupBoxCreatePanel.Size = new Size(108, 132);
            this.groupBoxCreatePanel.TabIndex = 1220;
            this.groupBoxCreatePanel.TabStop = false;
            this.groupBoxCreatePanel.Text = "Info: State";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(36, 104);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "conflict";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(36, 78);
            this.label6.Name = "label6";
            this.label6.Size = new Size(39, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "unique";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(36, 52);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "your input";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(36, 26);
            this.label4.Name = "label4";
            this.label4.Size = new Size(45, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "no input";
            // 
            // clearButton
            // 
            this.clearButton.Location = new Point(4, 164);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new Size(91, 23);
            this.clearButton.TabIndex = 1230;
            this.clearButton.Text = "clear all";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new EventHandler(this.clearButton_Click);
            // 
            // solveSudokuButton
            // 
            this.solveSudokuButton.AutoSize = true;
            this.solveSudokuButton.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.solveSudokuButton.Location = new Point(3, 224);
            this.solveSudokuButton.Name = "solveSudokuButton";
            this.solveSudokuButton.Size = new Size(110, 20);
            this.solveSudokuButton.TabIndex = 1300;
            this.solveSudokuButton.TabStop = true;
            this.solveSudokuButton.Text = "Solve Sudoku";
            this.solveSudokuButton.UseVisualStyleBackColor = true;
            // 
            // showUniqueCellCheckBox
            // 
            this.showUniqueCellCheckBox.AutoSize = true;
            this.showUniqueCellCheckBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.showUniqueCellCheckBox.Location = new Point(4, 3);
            this.showUniqueCellCheckBox.Name = "showUniqueCellCheckBox";
            this.showUniqueCellCheckBox.Size = new Size(108, 17);
            this.showUniqueCellCheckBox.TabIndex = 1210;
            this.showUniqueCellCheckBox.Text = "mark unique cells";
            this.showUniqueCellCheckBox.UseVisualStyleBackColor = true;
            this.showUniqueCellCheckBox.Click += new EventHandler(this.showUniqueCellCheckBox_Click);
            // 
            // markObviousCellsCheckBox
            // 
            this.markObviousCellsCheckBox.AutoSize = true;
            this.markObviousCellsCheckBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.markObviousCellsCheckBox.Location = new Point(4, 3);
            this.markObviousCellsCheckBox.Name = "markObviousCellsCheckBox";
            this.markObviousCellsCheckBox.Size = new Size(113, 17);
            this.markObviousCellsCheckBox.TabIndex = 1410;
            this.markObviousCellsCheckBox.Text = "mark obvious cells";
            this.markObviousCellsCheckBox.UseVisualStyleBackColor = true;
            this.markObviousCellsCheckBox.Click += new EventHandler(this.markObviousCellsCheckBox_Click);
            // 
            // groupBoxSolvePanel
            // 
            this.groupBoxSolvePanel.Controls.Add(this.hintConflictButton);
            this.groupBoxSolvePanel.Controls.Add(this.label1);
            this.groupBoxSolvePanel.Controls.Add(this.hintObviousButton);
            this.groupBoxSolvePanel.Controls.Add(this.label10);
            this.groupBoxSolvePanel.Controls.Add(this.hintYourTrialButton);
            this.groupBoxSolvePanel.Controls.Add(this.hintFixedCellButton);
            this.groupBoxSolvePanel.Controls.Add(this.hintNoTrialButton);
            this.groupBoxSolvePanel.Controls.Add(this.label7);
            this.groupBoxSolvePanel.Controls.Add(this.label8);
            this.groupBoxSolvePanel.Controls.Add(this.label9);
            this.groupBoxSolvePanel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSolvePanel.Location = new Point(4, 26);
            this.groupBoxSolvePanel.Name = "groupBoxSolvePanel";
            this.groupBoxSolvePanel.Size = new Size(108, 159);
            this.groupBoxSolvePanel.TabIndex = 1420;
            this.groupBoxSolvePanel.TabStop = false;
            this.groupBoxSolvePanel.Text = "Info: Hints";
            // 
            // hintConflictButton
            // 
            this.hintConflictButton.FlatStyle = FlatStyle.Flat;
            this.hintConflictButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.hintConflictButton.Location = new Point(8, 126);
            this.hintConflictButton.Margin = new Padding(1);
            this.hintConflictButton.Name = "hintConflictButton";
            this.hintConflictButton.Size = new Size(21, 21);
            this.hintConflictButton.TabIndex = 0;
            this.hintConflictButton.TabStop = false;
            this.hintConflictButton.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(36, 130);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "conflict";
            // 
            // hintObviousButton
            // 
            this.hintObviousButton.FlatStyle = FlatStyle.Flat;
            this.hintObviousButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.hintObviousButton.Location = new Point(8, 100);
            this.hintObviousButton.Margin = new Padding(1);
            this.hintObviousButton.Name = "hintObviousButton";
            this.hintObviousButton.Size = new Size(21, 21);
            this.hintObviousButton.TabIndex = 0;
            this.hintObviousButton.TabStop = false;
            this.hintObviousButton.UseVisualStyleBackColor = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(36, 78);
            this.label10.Name = "label10";
            this.label10.Size = new Size(46, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "your trial";
            // 
            // hintYourTrialButton
            // 
            this.hintYourTrialButton.FlatStyle = FlatStyle.Flat;
            this.hintYourTrialButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.hintYourTrialButton.Location = new Point(8, 74);
            this.hintYourTrialButton.Margin = new Padding(1);
            this.hintYourTrialButton.Name = "hintYourTrialButton";
            this.hintYourTrialButton.Size = new Size(21, 21);
            this.hintYourTrialButton.TabIndex = 0;
            this.hintYourTrialButton.TabStop = false;
            this.hintYourTrialButton.Text = "1";
            this.hintYourTrialButton.UseVisualStyleBackColor = false;
            // 
            // hintFixedCellButton
            // 
            this.hintFixedCellButton.FlatStyle = FlatStyle.Flat;
            this.hintFixedCellButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.hintFixedCellButton.Location = new Point(8, 48);
            this.hintFixedCellButton.Margin = new Padding(1);
            this.hintFixedCellButton.Name = "hintFixedCellButton";
            this.hintFixedCellButton.Size = new Size(21, 21);
            this.hintFixedCellButton.TabIndex = 0;
            this.hintFixedCellButton.TabStop = false;
            this.hintFixedCellButton.Text = "1";
            this.hintFixedCellButton.UseVisualStyleBackColor = false;
            // 
            // hintNoTrialButton
            // 
            this.hintNoTrialButton.FlatStyle = FlatStyle.Flat;
            this.hintNoTrialButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.hintNoTrialButton.Location = new Point(8, 22);
            this.hintNoTrialButton.Margin = new Padding(1);
            this.hintNoTrialButton.Name = "hintNoTrialButton";
            this.hintNoTrialButton.Size = new Size(21, 21);
            this.hintNoTrialButton.TabIndex = 0;
            this.hintNoTrialButton.TabStop = false;
            this.hintNoTrialButton.UseVisualStyleBackColor = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(36, 104);
            this.label7.Name = "label7";
            this.label7.Size = new Size(44, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "obvious";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(36, 52);
            this.label8.Name = "label8";
            this.label8.Size = new Size(48, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "fixed cell";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(36, 26);
            this.label9.Name = "label9";
            this.label9.Size = new Size(38, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "no trial";
            // 
            // clearTrialButton
            // 
            this.clearTrialButton.Location = new Point(4, 191);
            this.clearTrialButton.Name = "clearTrialButton";
            this.clearTrialButton.Size = new Size(94, 23);
            this.clearTrialButton.TabIndex = 1430;
            this.clearTrialButton.Text = "clear Trials";
            this.clearTrialButton.UseVisualStyleBackColor = true;
            this.clearTrialButton.Click += new EventHandler(this.clearTrialButton_Click);
            // 
            // createPanel
            // 
            this.createPanel.AutoSize = true;
            this.createPanel.BackColor = SystemColors.ControlLightLight;
            this.createPanel.Controls.Add(this.showUniqueCellCheckBox);
            this.createPanel.Controls.Add(this.groupBoxCreatePanel);
            this.createPanel.Controls.Add(this.clearButton);
            this.createPanel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.createPanel.Location = new Point(21, 29);
            this.createPanel.Name = "createPanel";
            this.createPanel.Size = new Size(120, 191);
            this.createPanel.TabIndex = 1200;
            // 
            // solvePanel
            // 
            this.solvePanel.AutoSize = true;
            this.solvePanel.Controls.Add(this.clearTrialButton);
            this.solvePanel.Controls.Add(this.markObviousCellsCheckBox);
            this.solvePanel.Controls.Add(this.groupBoxSolvePanel);
            this.solvePanel.Enabled = false;
            this.solvePanel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.solvePanel.Location = new Point(21, 250);
            this.solvePanel.Name = "solvePanel";
            this.solvePanel.Size = new Size(120, 219);
            this.solvePanel.TabIndex = 1400;
            // 
            // hintTextBox
            // 
            this.hintTextBox.Location = new Point(330, 430);
            this.hintTextBox.Name = "hintTextBox";
            this.hintTextBox.ReadOnly = true;
            this.hintTextBox.Size = new Size(247, 20);
            this.hintTextBox.TabIndex = 2600;
            this.hintTextBox.TabStop = false;
            // 
            // hintValueBox
            // 
            this.hintValueBox.Location = new Point(303, 407);
            this.hintValueBox.Name = "hintValueBox";
            this.hintValueBox.ReadOnly = true;
            this.hintValueBox.Size = new Size(274, 20);
            this.hintValueBox.TabIndex = 2500;
            this.hintValueBox.TabStop = false;
            // 
            // titleLabel
            // 
            this.titleLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new Point(168, 9);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new Size(258, 24);
            this.titleLabel.TabIndex = 2100;
            this.titleLabel.Text = "Create your own Sudoku!";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = SystemColors.Control;
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = SystemColors.Highlight;
            this.label3.Location = new Point(3, 8);
            this.label3.Name = "label3";
            this.label3.Size = new Size(45, 13);
            this.label3.TabIndex = 2701;
            this.label3.Text = "possible";
            this.toolTip1.SetToolTip(this.label3, "Set your FIXED (if you \"Put in a Sudoku\")\r\nor your TRIAL (if you \"Solve a Sudoku\").\r\nThe basic checks are always done, you\r\ncan't switch this \"off\".");
            // 
            // hsSample
            // 
            this.hsSample.Location = new Point(259, 70);
            this.hsSample.Name = "hsSample";
            this.hsSample.Size = new Size(75, 23);
            this.hsSample.TabIndex = 2782;
            this.hsSample.Text = "HS Sample";
            this.hsSample.UseVisualStyleBackColor = true;
            this.hsSample.Click += new EventHandler(this.HS_Sample_Click);
            // 
            // ppSample
            // 
            this.ppSample.Location = new Point(259, 96);
            this.ppSample.Name = "ppSample";
            this.ppSample.Size = new Size(75, 23);
            this.ppSample.TabIndex = 2783;
            this.ppSample.Text = "PP Sample";
            this.ppSample.UseVisualStyleBackColor = true;
            this.ppSample.Click += new EventHandler(this.PP_Sample_Click);
            // 
            // npSample
            // 
            this.npSample.Location = new Point(259, 123);
            this.npSample.Name = "npSample";
            this.npSample.Size = new Size(75, 23);
            this.npSample.TabIndex = 2784;
            this.npSample.Text = "NP Sample";
            this.npSample.UseVisualStyleBackColor = true;
            this.npSample.Click += new EventHandler(this.NP_Sample_Click);
            // 
            // hpSample
            // 
            this.hpSample.Location = new Point(259, 149);
            this.hpSample.Name = "hpSample";
            this.hpSample.Size = new Size(75, 23);
            this.hpSample.TabIndex = 2785;
            this.hpSample.Text = "HP Sample";
            this.hpSample.UseVisualStyleBackColor = true;
            this.hpSample.Click += new EventHandler(this.HP_Sample_Click);
            // 
            // pointingPairCheckBox
            // 
            this.pointingPairCheckBox.AutoSize = true;
            this.pointingPairCheckBox.Location = new Point(64, 100);
            this.pointingPairCheckBox.Name = "pointingPairCheckBox";
            this.pointingPairCheckBox.Size = new Size(85, 17);
            this.pointingPairCheckBox.TabIndex = 2723;
            this.pointingPairCheckBox.Text = "Pointing Pair";
            this.pointingPairCheckBox.UseVisualStyleBackColor = true;
            this.pointingPairCheckBox.Click += new EventHandler(this.pointingPairCheckBox_Click);
            // 
            // hiddenSingleCheckBox
            // 
            this.hiddenSingleCheckBox.AutoSize = true;
            this.hiddenSingleCheckBox.Location = new Point(64, 74);
            this.hiddenSingleCheckBox.Name = "hiddenSingleCheckBox";
            this.hiddenSingleCheckBox.Size = new Size(92, 17);
            this.hiddenSingleCheckBox.TabIndex = 2722;
            this.hiddenSingleCheckBox.Text = "Hidden Single";
            this.hiddenSingleCheckBox.UseVisualStyleBackColor = true;
            this.hiddenSingleCheckBox.Click += new EventHandler(this.hiddenSingleCheckBox_Click);
            // 
            // nakedPairCheckBox
            // 
            this.nakedPairCheckBox.AutoSize = true;
            this.nakedPairCheckBox.Location = new Point(64, 127);
            this.nakedPairCheckBox.Name = "nakedPairCheckBox";
            this.nakedPairCheckBox.Size = new Size(79, 17);
            this.nakedPairCheckBox.TabIndex = 2724;
            this.nakedPairCheckBox.Text = "Naked Pair";
            this.nakedPairCheckBox.UseVisualStyleBackColor = true;
            this.nakedPairCheckBox.Click += new EventHandler(this.nakedPairCheckBox_Click);
            // 
            // hiddenPairCheckBox
            // 
            this.hiddenPairCheckBox.AutoSize = true;
            this.hiddenPairCheckBox.Location = new Point(64, 153);
            this.hiddenPairCheckBox.Name = "hiddenPairCheckBox";
            this.hiddenPairCheckBox.Size = new Size(81, 17);
            this.hiddenPairCheckBox.TabIndex = 2725;
            this.hiddenPairCheckBox.Text = "Hidden Pair";
            this.hiddenPairCheckBox.UseVisualStyleBackColor = true;
            this.hiddenPairCheckBox.Click += new EventHandler(this.hiddenPairCheckBox_Click);
            // 
            // nakedTripleCheckBox
            // 
            this.nakedTripleCheckBox.AutoSize = true;
            this.nakedTripleCheckBox.Location = new Point(64, 205);
            this.nakedTripleCheckBox.Name = "nakedTripleCheckBox";
            this.nakedTripleCheckBox.Size = new Size(87, 17);
            this.nakedTripleCheckBox.TabIndex = 2729;
            this.nakedTripleCheckBox.Text = "Naked Triple";
            this.nakedTripleCheckBox.UseVisualStyleBackColor = true;
            this.nakedTripleCheckBox.Click += new EventHandler(this.nakedTripleCheckBox_Click);
            // 
            // ntSample
            // 
            this.ntSample.Location = new Point(259, 201);
            this.ntSample.Name = "ntSample";
            this.ntSample.Size = new Size(75, 23);
            this.ntSample.TabIndex = 2787;
            this.ntSample.Text = "NT Sample";
            this.ntSample.UseVisualStyleBackColor = true;
            this.ntSample.Click += new EventHandler(this.NT_Sample_Click);
            // 
            // hiddenTripleCheckBox
            // 
            this.hiddenTripleCheckBox.AutoSize = true;
            this.hiddenTripleCheckBox.Location = new Point(64, 231);
            this.hiddenTripleCheckBox.Name = "hiddenTripleCheckBox";
            this.hiddenTripleCheckBox.Size = new Size(89, 17);
            this.hiddenTripleCheckBox.TabIndex = 2730;
            this.hiddenTripleCheckBox.Text = "Hidden Triple";
            this.hiddenTripleCheckBox.UseVisualStyleBackColor = true;
            this.hiddenTripleCheckBox.Click += new EventHandler(this.hiddenTripleCheckBox_Click);
            // 
            // htSample
            // 
            this.htSample.Location = new Point(259, 227);
            this.htSample.Name = "htSample";
            this.htSample.Size = new Size(75, 23);
            this.htSample.TabIndex = 2788;
            this.htSample.Text = "HT Sample";
            this.htSample.UseVisualStyleBackColor = true;
            this.htSample.Click += new EventHandler(this.HT_Sample_Click);
            // 
            // nqSample
            // 
            this.nqSample.Enabled = false;
            this.nqSample.Location = new Point(259, 279);
            this.nqSample.Name = "nqSample";
            this.nqSample.Size = new Size(75, 23);
            this.nqSample.TabIndex = 2790;
            this.nqSample.Text = "NQ Sample";
            this.nqSample.UseVisualStyleBackColor = true;
            this.nqSample.Click += new EventHandler(this.NQ_Sample_Click);
            // 
            // nakedQuadCheckBox
            // 
            this.nakedQuadCheckBox.AutoSize = true;
            this.nakedQuadCheckBox.Location = new Point(64, 283);
            this.nakedQuadCheckBox.Name = "nakedQuadCheckBox";
            this.nakedQuadCheckBox.Size = new Size(87, 17);
            this.nakedQuadCheckBox.TabIndex = 2732;
            this.nakedQuadCheckBox.Text = "Naked Quad";
            this.nakedQuadCheckBox.UseVisualStyleBackColor = true;
            this.nakedQuadCheckBox.Click += new EventHandler(this.nakedQuadCheckBox_Click);
            // 
            // hiddenQuadCheckBox
            // 
            this.hiddenQuadCheckBox.AutoSize = true;
            this.hiddenQuadCheckBox.Location = new Point(64, 309);
            this.hiddenQuadCheckBox.Name = "hiddenQuadCheckBox";
            this.hiddenQuadCheckBox.Size = new Size(89, 17);
            this.hiddenQuadCheckBox.TabIndex = 2733;
            this.hiddenQuadCheckBox.Text = "Hidden Quad";
            this.hiddenQuadCheckBox.UseVisualStyleBackColor = true;
            this.hiddenQuadCheckBox.Click += new EventHandler(this.hiddenQuadCheckBox_Click);
            // 
            // hqSample
            // 
            this.hqSample.Location = new Point(259, 305);
            this.hqSample.Name = "hqSample";
            this.hqSample.Size = new Size(75, 23);
            this.hqSample.TabIndex = 2791;
            this.hqSample.Text = "HQ Sample";
            this.hqSample.UseVisualStyleBackColor = true;
            this.hqSample.Click += new EventHandler(this.HQ_Sample_Click);
            // 
            // hsCountBox
            // 
            this.hsCountBox.Location = new Point(173, 73);
            this.hsCountBox.Name = "hsCountBox";
            this.hsCountBox.ReadOnly = true;
            this.hsCountBox.Size = new Size(28, 20);
            this.hsCountBox.TabIndex = 2742;
            this.hsCountBox.TabStop = false;
            this.hsCountBox.TextAlign = HorizontalAlignment.Right;
            // 
            // ppCountBox
            // 
            this.ppCountBox.Location = new Point(173, 99);
            this.ppCountBox.Name = "ppCountBox";
            this.ppCountBox.ReadOnly = true;
            this.ppCountBox.Size = new Size(28, 20);
            this.ppCountBox.TabIndex = 2743;
            this.ppCountBox.TabStop = false;
            this.ppCountBox.TextAlign = HorizontalAlignment.Right;
            // 
            // npCountBox
            // 
            this.npCountBox.Location = new Point(173, 126);
            this.npCountBox.Name = "npCountBox";
            this.npCountBox.ReadOnly = true;
            this.npCountBox.Size = new Size(28, 20);
            this.npCountBox.TabIndex = 2744;
            this.npCountBox.TabStop = false;
            this.npCountBox.TextAlign = HorizontalAlignment.Right;
            // 
            // hpCountBox
            // 
            this.hpCountBox.Location = new Point(173, 152);
            this.hpCountBox.Name = "hpCountBox";
            this.hpCountBox.ReadOnly = true;
            this.hpCountBox.Size = new Size(28, 20);
            this.hpCountBox.TabIndex = 2745;
            this.hpCountBox.TabStop = false;
            this.hpCountBox.TextAlign = HorizontalAlignment.Right;
            // 
            // ntCountBox
            // 
            this.ntCountBox.Location = new Point(173, 204);
            this.ntCountBox.Name = "ntCountBox";
            this.ntCountBox.ReadOnly = true;
            this.ntCountBox.Size = new Size(28, 20);
            this.ntCountBox.TabIndex = 2747;
            this.ntCountBox.TabStop = false;
            this.ntCountBox.TextAlign = HorizontalAlignment.Right;
            // 
            // htCountBox
            // 
            this.htCountBox.Location = new Point(173, 230);
            this.htCountBox.Name = "htCountBox";
            this.htCountBox.ReadOnly = true;
            this.htCountBox.Size = new Size(28, 20);
            this.htCountBox.TabIndex = 2748;
            this.htCountBox.TabStop = false;
            this.htCountBox.TextAlign = HorizontalAlignment.Right;
            // 
            // nqCountBox
            // 
            this.nqCountBox.Location = new Point(173, 282);
            this.nqCountBox.Name = "nqCountBox";
            this.nqCountBox.ReadOnly = true;
            this.nqCountBox.Size = new Size(28, 20);
            this.nqCountBox.TabIndex = 2750;
            this.nqCountBox.TabStop = false;
            this.nqCountBox.TextAlign = HorizontalAlignment.Right;
            // 
            // hqCountBox
            // 
            this.hqCountBox.Location = new Point(173, 308);
            this.hqCountBox.Name = "hqCountBox";
            this.hqCountBox.ReadOnly = true;
            this.hqCountBox.Size = new Size(28, 20);
            this.hqCountBox.TabIndex = 2751;
            this.hqCountBox.TabStop = false;
            this.hqCountBox.TextAlign = HorizontalAlignment.Right;
            // 
            // xWingCheckBox
            // 
            this.xWingCheckBox.AutoSize = true;
            this.xWingCheckBox.Location = new Point(64, 179);
            this.xWingCheckBox.Name = "xWingCheckBox";
            this.xWingCheckBox.Size = new Size(61, 17);
            this.xWingCheckBox.TabIndex = 2728;
            this.xWingCheckBox.Text = "X-Wing";
            this.xWingCheckBox.UseVisualStyleBackColor = true;
            this.xWingCheckBox.Click += new EventHandler(this.xWingCheckBox_Click);
            // 
            // xwSample
            // 
            this.xwSample.Enabled = false;
            this.xwSample.Location = new Point(259, 175);
            this.xwSample.Name = "xwSample";
            this.xwSample.Size = new Size(75, 23);
            this.xwSample.TabIndex = 2786;
            this.xwSample.Text = "XW Sample";
            this.xwSample.UseVisualStyleBackColor = true;
            this.xwSample.Click += new EventHandler(this.XW_Sample_Click);
            // 
            // xwCountBox
            // 
            this.xwCountBox.Location = new Point(173, 178);
            this.xwCountBox.Name = "xwCountBox";
            this.xwCountBox.ReadOnly = true;
            this.xwCountBox.Size = new Size(28, 20);
            this.xwCountBox.TabIndex = 2746;
            this.xwCountBox.TabStop = false;
            this.xwCountBox.TextAlign = HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(61, 9);
            this.label11.Name = "label11";
            this.label11.Size = new Size(56, 16);
            this.label11.TabIndex = 2720;
            this.label11.Text = "strategy";
            this.toolTip1.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            // 
            // label13
            // 
            this.label13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new Point(170, 5);
            this.label13.Name = "label13";
            this.label13.Size = new Size(31, 26);
            this.label13.TabIndex = 2740;
            this.label13.Text = "times\r\nused";
            this.toolTip1.SetToolTip(this.label13, "Sudoku Designer will apply one\r\nstrategy after another. After success\r\nit begins with the first strategy\r\nagain. This label counts successfull\r\nruns, not the number of \"victims\".\r\n");
            // 
            // label14
            // 
            this.label14.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new Point(269, 9);
            this.label14.Name = "label14";
            this.label14.Size = new Size(52, 13);
            this.label14.TabIndex = 2780;
            this.label14.Text = "Examples";
            this.toolTip1.SetToolTip(this.label14, "Click an example to learn\r\nhow this program works.");
            // 
            // label16
            // 
            this.label16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new Point(206, 5);
            this.label16.Name = "label16";
            this.label16.Size = new Size(59, 26);
            this.label16.TabIndex = 2760;
            this.label16.Text = " vaporized\r\ncandidates";
            this.toolTip1.SetToolTip(this.label16, "Here you can see, which \r\nstrategy leads to a result.");
            // 
            // xwVictimBox
            // 
            this.xwVictimBox.Location = new Point(216, 177);
            this.xwVictimBox.Name = "xwVictimBox";
            this.xwVictimBox.ReadOnly = true;
            this.xwVictimBox.Size = new Size(28, 20);
            this.xwVictimBox.TabIndex = 2766;
            this.xwVictimBox.TabStop = false;
            this.xwVictimBox.TextAlign = HorizontalAlignment.Right;
            // 
            // hqVictimBox
            // 
            this.hqVictimBox.Location = new Point(216, 307);
            this.hqVictimBox.Name = "hqVictimBox";
            this.hqVictimBox.ReadOnly = true;
            this.hqVictimBox.Size = new Size(28, 20);
            this.hqVictimBox.TabIndex = 2771;
            this.hqVictimBox.TabStop = false;
            this.hqVictimBox.TextAlign = HorizontalAlignment.Right;
            // 
            // nqVictimBox
            // 
            this.nqVictimBox.Location = new Point(216, 281);
            this.nqVictimBox.Name = "nqVictimBox";
            this.nqVictimBox.ReadOnly = true;
            this.nqVictimBox.Size = new Size(28, 20);
            this.nqVictimBox.TabIndex = 2770;
            this.nqVictimBox.TabStop = false;
            this.nqVictimBox.TextAlign = HorizontalAlignment.Right;
            // 
            // htVictimBox
            // 
            this.htVictimBox.Location = new Point(216, 229);
            this.htVictimBox.Name = "htVictimBox";
            this.htVictimBox.ReadOnly = true;
            this.htVictimBox.Size = new Size(28, 20);
            this.htVictimBox.TabIndex = 2768;
            this.htVictimBox.TabStop = false;
            this.htVictimBox.TextAlign = HorizontalAlignment.Right;
            // 
            // ntVictimBox
            // 
            this.ntVictimBox.Location = new Point(216, 203);
            this.ntVictimBox.Name = "ntVictimBox";
            this.ntVictimBox.ReadOnly = true;
            this.ntVictimBox.Size = new Size(28, 20);
            this.ntVictimBox.TabIndex = 2767;
            this.ntVictimBox.TabStop = false;
            this.ntVictimBox.TextAlign = HorizontalAlignment.Right;
            // 
            // hpVictimBox
            // 
            this.hpVictimBox.Location = new Point(216, 151);
            this.hpVictimBox.Name = "hpVictimBox";
            this.hpVictimBox.ReadOnly = true;
            this.hpVictimBox.Size = new Size(28, 20);
            this.hpVictimBox.TabIndex = 2765;
            this.hpVictimBox.TabStop = false;
            this.hpVictimBox.TextAlign = HorizontalAlignment.Right;
            // 
            // npVictimBox
            // 
            this.npVictimBox.Location = new Point(216, 125);
            this.npVictimBox.Name = "npVictimBox";
            this.npVictimBox.ReadOnly = true;
            this.npVictimBox.Size = new Size(28, 20);
            this.npVictimBox.TabIndex = 2764;
            this.npVictimBox.TabStop = false;
            this.npVictimBox.TextAlign = HorizontalAlignment.Right;
            // 
            // ppVictimBox
            // 
            this.ppVictimBox.Location = new Point(216, 98);
            this.ppVictimBox.Name = "ppVictimBox";
            this.ppVictimBox.ReadOnly = true;
            this.ppVictimBox.Size = new Size(28, 20);
            this.ppVictimBox.TabIndex = 2763;
            this.ppVictimBox.TabStop = false;
            this.ppVictimBox.TextAlign = HorizontalAlignment.Right;
            // 
            // hsVictimBox
            // 
            this.hsVictimBox.Location = new Point(216, 72);
            this.hsVictimBox.Name = "hsVictimBox";
            this.hsVictimBox.ReadOnly = true;
            this.hsVictimBox.Size = new Size(28, 20);
            this.hsVictimBox.TabIndex = 2762;
            this.hsVictimBox.TabStop = false;
            this.hsVictimBox.TextAlign = HorizontalAlignment.Right;
            // 
            // nakedSingleCheckBox
            // 
            this.nakedSingleCheckBox.AutoSize = true;
            this.nakedSingleCheckBox.Location = new Point(64, 48);
            this.nakedSingleCheckBox.Name = "nakedSingleCheckBox";
            this.nakedSingleCheckBox.Size = new Size(90, 17);
            this.nakedSingleCheckBox.TabIndex = 2721;
            this.nakedSingleCheckBox.Text = "Naked Single";
            this.nakedSingleCheckBox.UseVisualStyleBackColor = true;
            this.nakedSingleCheckBox.Click += new EventHandler(this.nakedSingleCheckBox_Click);
            // 
            // nsSample
            // 
            this.nsSample.Location = new Point(259, 44);
            this.nsSample.Name = "nsSample";
            this.nsSample.Size = new Size(75, 23);
            this.nsSample.TabIndex = 2781;
            this.nsSample.Text = "NS Sample";
            this.nsSample.UseVisualStyleBackColor = true;
            this.nsSample.Click += new EventHandler(this.NS_Sample_Click);
            // 
            // nsVictimBox
            // 
            this.nsVictimBox.Location = new Point(216, 46);
            this.nsVictimBox.Name = "nsVictimBox";
            this.nsVictimBox.ReadOnly = true;
            this.nsVictimBox.Size = new Size(28, 20);
            this.nsVictimBox.TabIndex = 2761;
            this.nsVictimBox.TabStop = false;
            this.nsVictimBox.TextAlign = HorizontalAlignment.Right;
            // 
            // nsCountBox
            // 
            this.nsCountBox.Location = new Point(173, 47);
            this.nsCountBox.Name = "nsCountBox";
            this.nsCountBox.ReadOnly = true;
            this.nsCountBox.Size = new Size(28, 20);
            this.nsCountBox.TabIndex = 2741;
            this.nsCountBox.TabStop = false;
            this.nsCountBox.TextAlign = HorizontalAlignment.Right;
            // 
            // sfSample
            // 
            this.sfSample.Enabled = false;
            this.sfSample.Location = new Point(259, 253);
            this.sfSample.Name = "sfSample";
            this.sfSample.Size = new Size(75, 23);
            this.sfSample.TabIndex = 2789;
            this.sfSample.Text = "SF Sample";
            this.sfSample.UseVisualStyleBackColor = true;
            this.sfSample.Click += new EventHandler(this.SF_Sample_Click);
            // 
            // jfSample
            // 
            this.jfSample.Enabled = false;
            this.jfSample.Location = new Point(259, 331);
            this.jfSample.Name = "jfSample";
            this.jfSample.Size = new Size(75, 23);
            this.jfSample.TabIndex = 2792;
            this.jfSample.Text = "JF Sample";
            this.jfSample.UseVisualStyleBackColor = true;
            this.jfSample.Click += new EventHandler(this.JF_Sample_Click);
            // 
            // sfCountBox
            // 
            this.sfCountBox.Location = new Point(173, 256);
            this.sfCountBox.Name = "sfCountBox";
            this.sfCountBox.ReadOnly = true;
            this.sfCountBox.Size = new Size(28, 20);
            this.sfCountBox.TabIndex = 2749;
            this.sfCountBox.TabStop = false;
            this.sfCountBox.TextAlign = HorizontalAlignment.Right;
            // 
            // sfVictimBox
            // 
            this.sfVictimBox.Location = new Point(216, 255);
            this.sfVictimBox.Name = "sfVictimBox";
            this.sfVictimBox.ReadOnly = true;
            this.sfVictimBox.Size = new Size(28, 20);
            this.sfVictimBox.TabIndex = 2769;
            this.sfVictimBox.TabStop = false;
            this.sfVictimBox.TextAlign = HorizontalAlignment.Right;
            // 
            // swordFishCheckBox
            // 
            this.swordFishCheckBox.AutoSize = true;
            this.swordFishCheckBox.Location = new Point(64, 257);
            this.swordFishCheckBox.Name = "swordFishCheckBox";
            this.swordFishCheckBox.Size = new Size(78, 17);
            this.swordFishCheckBox.TabIndex = 2731;
            this.swordFishCheckBox.Text = "Sword-Fish";
            this.swordFishCheckBox.UseVisualStyleBackColor = true;
            this.swordFishCheckBox.Click += new EventHandler(this.swordFishCheckBox_Click);
            // 
            // jfVictimBox
            // 
            this.jfVictimBox.Location = new Point(216, 333);
            this.jfVictimBox.Name = "jfVictimBox";
            this.jfVictimBox.ReadOnly = true;
            this.jfVictimBox.Size = new Size(28, 20);
            this.jfVictimBox.TabIndex = 2772;
            this.jfVictimBox.TabStop = false;
            this.jfVictimBox.TextAlign = HorizontalAlignment.Right;
            // 
            // jfCountBox
            // 
            this.jfCountBox.Location = new Point(173, 334);
            this.jfCountBox.Name = "jfCountBox";
            this.jfCountBox.ReadOnly = true;
            this.jfCountBox.Size = new Size(28, 20);
            this.jfCountBox.TabIndex = 2752;
            this.jfCountBox.TabStop = false;
            this.jfCountBox.TextAlign = HorizontalAlignment.Right;
            // 
            // jellyFishCheckBox
            // 
            this.jellyFishCheckBox.AutoSize = true;
            this.jellyFishCheckBox.Location = new Point(64, 335);
            this.jellyFishCheckBox.Name = "jellyFishCheckBox";
            this.jellyFishCheckBox.Size = new Size(68, 17);
            this.jellyFishCheckBox.TabIndex = 2735;
            this.jellyFishCheckBox.Text = "Jelly-Fish";
            this.jellyFishCheckBox.UseVisualStyleBackColor = true;
            this.jellyFishCheckBox.Click += new EventHandler(this.jellyFishCheckBox_Click);
            // 
            // playground
            // 
            this.playground.BackColor = SystemColors.ControlDark;
            this.playground.BackgroundImageLayout = ImageLayout.None;
            this.playground.BorderStyle = BorderStyle.Fixed3D;
            this.playground.Location = new Point(168, 36);
            this.playground.Name = "playground";
            this.playground.Size = new Size(361, 361);
            this.playground.TabIndex = 2300;
            this.playground.Paint += new PaintEventHandler(this.paintPlayground);
            // 
            // panel2
            // 
            this.panel2.BackColor = SystemColors.ControlLightLight;
            this.panel2.BorderStyle = BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.radioButtonShowNumbers);
            this.panel2.Controls.Add(this.radioButtonShowStrategy);
            this.panel2.Controls.Add(this.radioButtonNoTips);
            this.panel2.Location = new Point(168, 403);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(126, 73);
            this.panel2.TabIndex = 2400;
            // 
            // radioButtonShowNumbers
            // 
            this.radioButtonShowNumbers.AutoSize = true;
            this.radioButtonShowNumbers.Location = new Point(3, 49);
            this.radioButtonShowNumbers.Name = "radioButtonShowNumbers";
            this.radioButtonShowNumbers.Size = new Size(93, 17);
            this.radioButtonShowNumbers.TabIndex = 2430;
            this.radioButtonShowNumbers.TabStop = true;
            this.radioButtonShowNumbers.Text = "show numbers";
            this.radioButtonShowNumbers.UseVisualStyleBackColor = true;
            this.radioButtonShowNumbers.CheckedChanged += new EventHandler(this.radioButtonShowNumbers_CheckedChanged);
            // 
            // radioButtonShowStrategy
            // 
            this.radioButtonShowStrategy.AutoSize = true;
            this.radioButtonShowStrategy.Location = new Point(3, 26);
            this.radioButtonShowStrategy.Name = "radioButtonShowStrategy";
            this.radioButtonShowStrategy.Size = new Size(90, 17);
            this.radioButtonShowStrategy.TabIndex = 2420;
            this.radioButtonShowStrategy.TabStop = true;
            this.radioButtonShowStrategy.Text = "show strategy";
            this.radioButtonShowStrategy.UseVisualStyleBackColor = true;
            this.radioButtonShowStrategy.CheckedChanged += new EventHandler(this.radioButtonShowStrategy_CheckedChanged);
            // 
            // radioButtonNoTips
            // 
            this.radioButtonNoTips.AutoSize = true;
            this.radioButtonNoTips.Checked = true;
            this.radioButtonNoTips.Location = new Point(3, 3);
            this.radioButtonNoTips.Name = "radioButtonNoTips";
            this.radioButtonNoTips.Size = new Size(56, 17);
            this.radioButtonNoTips.TabIndex = 2410;
            this.radioButtonNoTips.TabStop = true;
            this.radioButtonNoTips.Text = "no tips";
            this.radioButtonNoTips.UseVisualStyleBackColor = true;
            this.radioButtonNoTips.CheckedChanged += new EventHandler(this.radioButtonNoTips_CheckedChanged);
            // 
            // chooseButtonGround
            // 
            this.chooseButtonGround.BackColor = SystemColors.Highlight;
            this.chooseButtonGround.BackgroundImageLayout = ImageLayout.None;
            this.chooseButtonGround.BorderStyle = BorderStyle.FixedSingle;
            this.chooseButtonGround.Location = new Point(3, 30);
            this.chooseButtonGround.Name = "chooseButtonGround";
            this.chooseButtonGround.Size = new Size(39, 354);
            this.chooseButtonGround.TabIndex = 2702;
            // 
            // buttonBacktracking
            // 
            this.buttonBacktracking.Location = new Point(64, 357);
            this.buttonBacktracking.Name = "buttonBacktracking";
            this.buttonBacktracking.Size = new Size(92, 23);
            this.buttonBacktracking.TabIndex = 2736;
            this.buttonBacktracking.Text = "Backtracking";
            this.toolTip1.SetToolTip(this.buttonBacktracking, "Backtracking is very time consuming. For \"simple\"\r\nSudokus you will never need this.\r\nBut: If you are designing a Sudoku it might help you ...\r\n");
            this.buttonBacktracking.UseVisualStyleBackColor = true;
            this.buttonBacktracking.Click += new EventHandler(this.buttonBacktracking_Click);
            // 
            // recVictimBox
            // 
            this.recVictimBox.Location = new Point(216, 359);
            this.recVictimBox.Name = "recVictimBox";
            this.recVictimBox.ReadOnly = true;
            this.recVictimBox.Size = new Size(28, 20);
            this.recVictimBox.TabIndex = 2773;
            this.recVictimBox.TabStop = false;
            this.recVictimBox.TextAlign = HorizontalAlignment.Right;
            // 
            // recCountBox
            // 
            this.recCountBox.Location = new Point(173, 360);
            this.recCountBox.Name = "recCountBox";
            this.recCountBox.ReadOnly = true;
            this.recCountBox.Size = new Size(28, 20);
            this.recCountBox.TabIndex = 2753;
            this.recCountBox.TabStop = false;
            this.recCountBox.TextAlign = HorizontalAlignment.Right;
            // 
            // btSample
            // 
            this.btSample.Location = new Point(259, 357);
            this.btSample.Name = "btSample";
            this.btSample.Size = new Size(75, 23);
            this.btSample.TabIndex = 2793;
            this.btSample.Text = "BT Sample";
            this.btSample.UseVisualStyleBackColor = true;
            this.btSample.Click += new EventHandler(this.BT_Sample_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(14, 28);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(184, 23);
            this.progressBar1.TabIndex = 2920;
            // 
            // backtracker
            // 
            this.backtracker.WorkerSupportsCancellation = true;
            this.backtracker.DoWork += new DoWorkEventHandler(this.backtracker_DoWork);
            this.backtracker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backtracker_RunWorkerCompleted);
            // 
            // panelStrategy
            // 
            this.panelStrategy.Controls.Add(this.xwVictimBox);
            this.panelStrategy.Controls.Add(this.btSample);
            this.panelStrategy.Controls.Add(this.label3);
            this.panelStrategy.Controls.Add(this.recCountBox);
            this.panelStrategy.Controls.Add(this.hsSample);
            this.panelStrategy.Controls.Add(this.recVictimBox);
            this.panelStrategy.Controls.Add(this.ppSample);
            this.panelStrategy.Controls.Add(this.buttonBacktracking);
            this.panelStrategy.Controls.Add(this.npSample);
            this.panelStrategy.Controls.Add(this.hpSample);
            this.panelStrategy.Controls.Add(this.chooseButtonGround);
            this.panelStrategy.Controls.Add(this.pointingPairCheckBox);
            this.panelStrategy.Controls.Add(this.hiddenSingleCheckBox);
            this.panelStrategy.Controls.Add(this.nakedPairCheckBox);
            this.panelStrategy.Controls.Add(this.jellyFishCheckBox);
            this.panelStrategy.Controls.Add(this.hiddenPairCheckBox);
            this.panelStrategy.Controls.Add(this.jfCountBox);
            this.panelStrategy.Controls.Add(this.nakedTripleCheckBox);
            this.panelStrategy.Controls.Add(this.jfVictimBox);
            this.panelStrategy.Controls.Add(this.ntSample);
            this.panelStrategy.Controls.Add(this.swordFishCheckBox);
            this.panelStrategy.Controls.Add(this.hiddenTripleCheckBox);
            this.panelStrategy.Controls.Add(this.sfVictimBox);
            this.panelStrategy.Controls.Add(this.htSample);
            this.panelStrategy.Controls.Add(this.sfCountBox);
            this.panelStrategy.Controls.Add(this.nqSample);
            this.panelStrategy.Controls.Add(this.jfSample);
            this.panelStrategy.Controls.Add(this.nakedQuadCheckBox);
            this.panelStrategy.Controls.Add(this.sfSample);
            this.panelStrategy.Controls.Add(this.hiddenQuadCheckBox);
            this.panelStrategy.Controls.Add(this.hqSample);
            this.panelStrategy.Controls.Add(this.nsCountBox);
            this.panelStrategy.Controls.Add(this.hsCountBox);
            this.panelStrategy.Controls.Add(this.nsVictimBox);
            this.panelStrategy.Controls.Add(this.ppCountBox);
            this.panelStrategy.Controls.Add(this.nsSample);
            this.panelStrategy.Controls.Add(this.npCountBox);
            this.panelStrategy.Controls.Add(this.nakedSingleCheckBox);
            this.panelStrategy.Controls.Add(this.hpCountBox);
            this.panelStrategy.Controls.Add(this.ntCountBox);
            this.panelStrategy.Controls.Add(this.label16);
            this.panelStrategy.Controls.Add(this.htCountBox);
            this.panelStrategy.Controls.Add(this.nqCountBox);
            this.panelStrategy.Controls.Add(this.hqVictimBox);
            this.panelStrategy.Controls.Add(this.hqCountBox);
            this.panelStrategy.Controls.Add(this.nqVictimBox);
            this.panelStrategy.Controls.Add(this.xWingCheckBox);
            this.panelStrategy.Controls.Add(this.htVictimBox);
            this.panelStrategy.Controls.Add(this.xwSample);
            this.panelStrategy.Controls.Add(this.ntVictimBox);
            this.panelStrategy.Controls.Add(this.xwCountBox);
            this.panelStrategy.Controls.Add(this.hpVictimBox);
            this.panelStrategy.Controls.Add(this.npVictimBox);
            this.panelStrategy.Controls.Add(this.label11);
            this.panelStrategy.Controls.Add(this.ppVictimBox);
            this.panelStrategy.Controls.Add(this.label13);
            this.panelStrategy.Controls.Add(this.hsVictimBox);
            this.panelStrategy.Controls.Add(this.label14);
            this.panelStrategy.Location = new Point(535, 6);
            this.panelStrategy.Name = "panelStrategy";
            this.panelStrategy.Size = new Size(336, 391);
            this.panelStrategy.TabIndex = 2700;
            // 
            // panelMode
            // 
            this.panelMode.Controls.Add(this.solveSudokuButton);
            this.panelMode.Controls.Add(this.createSudokuButton);
            this.panelMode.Controls.Add(this.createPanel);
            this.panelMode.Controls.Add(this.solvePanel);
            this.panelMode.Location = new Point(3, 5);
            this.panelMode.Name = "panelMode";
            this.panelMode.Size = new Size(150, 475);
            this.panelMode.TabIndex = 1000;
            // 
            // panelProgressBar
            // 
            this.panelProgressBar.BackColor = SystemColors.ControlDark;
            this.panelProgressBar.BorderStyle = BorderStyle.FixedSingle;
            this.panelProgressBar.Controls.Add(this.label18);
            this.panelProgressBar.Controls.Add(this.buttonStop);
            this.panelProgressBar.Controls.Add(this.progressBar1);
            this.panelProgressBar.Location = new Point(300, 403);
            this.panelProgressBar.Name = "panelProgressBar";
            this.panelProgressBar.Size = new Size(283, 70);
            this.panelProgressBar.TabIndex = 2900;
            this.panelProgressBar.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(11, 5);
            this.label18.Name = "label18";
            this.label18.Size = new Size(229, 13);
            this.label18.TabIndex = 2910;
            this.label18.Text = "Testing all candidates for an existing solution ...";
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new Point(206, 28);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new Size(61, 23);
            this.buttonStop.TabIndex = 2930;
            this.buttonStop.Text = "stop!";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new EventHandler(this.buttonStop_Click);
            // 
            // buttonInfo
            // 
            this.buttonInfo.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonInfo.Location = new Point(847, 451);
            this.buttonInfo.Name = "buttonInfo";
            this.buttonInfo.Size = new Size(21, 23);
            this.buttonInfo.TabIndex = 2800;
            this.buttonInfo.Text = "i";
            this.buttonInfo.UseVisualStyleBackColor = true;
            this.buttonInfo.Click += new EventHandler(this.buttonInfo_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 20000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // labelStatus
            // 
            this.labelStatus.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.ForeColor = Color.GreenYellow;
            this.labelStatus.Location = new Point(1, 3);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(93, 19);
            this.labelStatus.TabIndex = 2200;
            this.labelStatus.Text = "Conflict(s)";
            // 
            // panelStatus
            // 
            this.panelStatus.BackColor = SystemColors.ControlDark;
            this.panelStatus.BorderStyle = BorderStyle.FixedSingle;
            this.panelStatus.Controls.Add(this.labelStatus);
            this.panelStatus.Location = new Point(430, 5);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new Size(99, 27);
            this.panelStatus.TabIndex = 21;
            this.panelStatus.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(300, 433);
            this.label19.Name = "label19";
            this.label19.Size = new Size(29, 13);
            this.label19.TabIndex = 80;
            this.label19.Text = "Hint:";
            // 
            // panelStepByStep
            // 
            this.panelStepByStep.BorderStyle = BorderStyle.FixedSingle;
            this.panelStepByStep.Controls.Add(this.buttonStepBack);
            this.panelStepByStep.Controls.Add(this.textBoxStepByStep);
            this.panelStepByStep.Controls.Add(this.buttonStepByStep);
            this.panelStepByStep.Controls.Add(this.label12);
            this.panelStepByStep.Location = new Point(599, 403);
            this.panelStepByStep.Name = "panelStepByStep";
            this.panelStepByStep.Size = new Size(201, 61);
            this.panelStepByStep.TabIndex = 2901;
            // 
            // buttonStepBack
            // 
            this.buttonStepBack.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonStepBack.Location = new Point(169, 3);
            this.buttonStepBack.Name = "buttonStepBack";
            this.buttonStepBack.Size = new Size(23, 23);
            this.buttonStepBack.TabIndex = 2602;
            this.buttonStepBack.Text = "<";
            this.buttonStepBack.UseVisualStyleBackColor = true;
            this.buttonStepBack.Click += new EventHandler(this.buttonStepBack_Click);
            // 
            // textBoxStepByStep
            // 
            this.textBoxStepByStep.Location = new Point(3, 32);
            this.textBoxStepByStep.Name = "textBoxStepByStep";
            this.textBoxStepByStep.ReadOnly = true;
            this.textBoxStepByStep.Size = new Size(189, 20);
            this.textBoxStepByStep.TabIndex = 2601;
            this.textBoxStepByStep.TabStop = false;
            // 
            // buttonStepByStep
            // 
            this.buttonStepByStep.Location = new Point(76, 3);
            this.buttonStepByStep.Name = "buttonStepByStep";
            this.buttonStepByStep.Size = new Size(87, 23);
            this.buttonStepByStep.TabIndex = 1;
            this.buttonStepByStep.Text = "start";
            this.buttonStepByStep.UseVisualStyleBackColor = true;
            this.buttonStepByStep.Click += new EventHandler(this.buttonStepByStep_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(3, 8);
            this.label12.Name = "label12";
            this.label12.Size = new Size(67, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "step by step:";
            // 
            // GUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = SystemColors.Control;
            this.CausesValidation = false;
            this.ClientSize = new Size(876, 481);
            this.Controls.Add(this.panelStepByStep);
            this.Controls.Add(this.panelProgressBar);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.panelStatus);
            this.Controls.Add(this.buttonInfo);
            this.Controls.Add(this.panelMode);
            this.Controls.Add(this.hintValueBox);
            this.Controls.Add(this.panelStrategy);
            this.Controls.Add(this.playground);
            this.Controls.Add(this.hintTextBox);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "GUI";
            this.Text = "Sudoku Designer";
            this.Shown += new EventHandler(this.GUI_Shown);
            this.groupBoxCreatePanel.ResumeLayout(false);
            this.groupBoxCreatePanel.PerformLayout();
            this.groupBoxSolvePanel.ResumeLayout(false);
            this.groupBoxSolvePanel.PerformLayout();
            this.createPanel.ResumeLayout(false);
            this.createPanel.PerformLayout();
            this.solvePanel.ResumeLayout(false);
            this.solvePanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelStrategy.ResumeLayout(false);
            this.panelStrategy.PerformLayout();
            this.panelMode.ResumeLayout(false);
            this.panelMode.PerformLayout();
            this.panelProgressBar.ResumeLayout(false);
            this.panelProgressBar.PerformLayout();
            this.panelStatus.ResumeLayout(false);
            this.panelStepByStep.ResumeLayout(false);
            this.panelStepByStep.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /****************
        Members
        *****************/

        /// <summary>
        /// Offer a sample Sudoku when the form is shown the first time
        /// </summary>
        private void GUI_Shown(object sender, EventArgs e)
        {
            // Asked once when the form first appears; answering Yes loads the demo puzzle in solve
            // mode.
            DialogResult answer = MessageBox.Show("Start with a sample?", "Welcome to Sudoku Designer", MessageBoxButtons.YesNo);
            if (answer == DialogResult.Yes)
            {
                // demoSession resets the engine, so any state from the constructor is replaced.
                demoSession();
            }
        }

        /// <summary>
        /// Paint the separating lines and the alternating colors of the 3x3 boxes
        /// </summary>
        private void paintPlayground(object sender, PaintEventArgs e)
        {
            // The separators and box fills are drawn in the playground's own pixel coordinates,
            // before or beneath the buttons, so they show only in the gaps between buttons.
            int firstLine, secondLine, lineLength, boxSize;
            // Graphics are taken from the playground itself rather than from the event arguments,
            // and are disposed at the end of this method.
            Graphics graphics = playground.CreateGraphics();

            // Separators use the darkest grey, the same colour as a cell with 9 candidates.
            myPen.Color = greyLevel[9];
            // 118 falls in the 9-pixel gap between box columns 0 and 1: column 2 ends at 114 and
            // column 3 starts at 123. Likewise 237 lies between 233 and 242.
            firstLine = 118;
            secondLine = 237;
            // Lines stop 6 pixels short of the panel height, roughly the room taken by the Fixed3D
            // border.
            lineLength = playground.Height - 6;
            // Each fill is 118 x 118 pixels and starts one pixel past a separator, so the fills do
            // not paint over the lines.
            boxSize = 118;

            // Two vertical lines, then two horizontal lines, split the grid into 3x3 boxes.
            graphics.DrawLine(myPen, firstLine, 0, firstLine, lineLength);
            graphics.DrawLine(myPen, secondLine, 0, secondLine, lineLength);
            graphics.DrawLine(myPen, 0, firstLine, lineLength, firstLine);
            graphics.DrawLine(myPen, 0, secondLine, lineLength, secondLine);

            // Light cyan fills the four edge-middle boxes (top, left, right, bottom), giving a
            // checkerboard with the next colour.
            Brush boxBrush = new SolidBrush(Color.LightCyan);
            graphics.FillRectangle(boxBrush, firstLine + 1, 0, boxSize, boxSize);
            graphics.FillRectangle(boxBrush, 0, firstLine + 1, boxSize, boxSize);
            graphics.FillRectangle(boxBrush, secondLine + 1, firstLine + 1, boxSize, boxSize);
            graphics.FillRectangle(boxBrush, firstLine + 1, secondLine + 1, boxSize, boxSize);
            boxBrush.Dispose();

            // Lemon chiffon fills the four corner boxes and the centre box.
            boxBrush = new SolidBrush(Color.LemonChiffon);
            graphics.FillRectangle(boxBrush, 0, 0, boxSize, boxSize);
            graphics.FillRectangle(boxBrush, secondLine + 1, 0, boxSize, boxSize);
            graphics.FillRectangle(boxBrush, firstLine + 1, firstLine + 1, boxSize, boxSize);
            graphics.FillRectangle(boxBrush, 0, secondLine + 1, boxSize, boxSize);
            graphics.FillRectangle(boxBrush, secondLine + 1, secondLine + 1, boxSize, boxSize);
            boxBrush.Dispose();
            // Both brushes and the graphics object are disposed explicitly because a new set is
            // created on every paint.
            graphics.Dispose();
        }


        /// <summary>
        /// Mark a cell as fixed, using each single of the three levels; 
        /// changes include text, color and background color of the
        /// sudokuButton[][] cell
        /// </summary>
        /// <param name="col">cell column of interest</param>
        /// <param name="row">cell row of interest</param>
        private void markFixed(int col, int row)
        {

            // make "fixed" candidate
            sudokuButton[col, row].Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold,
                        GraphicsUnit.Point, ((byte)(0)));
            // level 1
            sudokuButton[col, row].BackColor = Color.White;
            // level 2
            if (sudoku.isFixedValid((Sudoku.colIndex)col, (Sudoku.rowIndex)row)) 
            {
                // Black means the engine reports this given number as consistent; red means
                // isFixedValid returned false for it.
                sudokuButton[col, row].ForeColor = Color.Black;
            }
            else
            {
                // Red text flags a fixed number the engine marks invalid, while the white
                // background still identifies it as fixed.
                sudokuButton[col, row].ForeColor = Color.Red;
            }
            // levels 3
            sudokuButton[col, row].Text = ((int)sudoku.getFixed((Sudoku.colIndex)col, (Sudoku.rowIndex)row)).ToString();
        }

        /// <summary>
        /// Mark a cell as trial, using each single of the three levels; 
        /// changes include text, color and background color of the
        /// sudokuButton[][] cell
        /// </summary>
        /// <param name="col">cell column of interest</param>
        /// <param name="row">cell row of interest</param>
        private void markTrial(int col, int row)
        {

            // make "fixed" candidate
            sudokuButton[col, row].Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold,
                        GraphicsUnit.Point, ((byte)(0)));
            // level 1
            sudokuButton[col, row].BackColor = greyLevel[1];
            // level 2
            if (sudoku.isTrialValid((Sudoku.colIndex)col, (Sudoku.rowIndex)row)) 
            {
                // Same validity rule as markFixed, but checked with isTrialValid and drawn on the
                // single-candidate colour to tell trials apart from givens.
                sudokuButton[col, row].ForeColor = Color.Black;
            }
            else
            {
                sudokuButton[col, row].ForeColor = Color.Red;
            }
            // levels 3
            sudokuButton[col, row].Text = ((int)sudoku.getTrial((Sudoku.colIndex)col, (Sudoku.rowIndex)row)).ToString();
        }

        /// <summary>
        /// Mark an open cell in a color combination defined by the state of the cell
        /// changes include text, color and background color of the
        /// sudokuButton[][] cell
        /// </summary>
        /// <param name="col">cell column of interest</param>
        /// <param name="row">cell row of interest</param>
        private void markOpenColored(int col, int row)
        {
            // level 1
            sudokuButton[col, row].Text = "";

            // depending on candidate count
            switch (sudoku.getNumberCount((Sudoku.colIndex)col, (Sudoku.rowIndex)row))
            {
                // The candidate count selects the look: 0 = conflict colour, 1 = unique with an
                // optional hint, 2..9 = ever darker grey. Foreground equals background so no text
                // shows, except in the tip modes of case 1.
                case 0:     // conflict
                    // level 1
                    sudokuButton[col, row].BackColor = greyLevel[0];
                    // level 2
                    sudokuButton[col, row].ForeColor = greyLevel[0];
                    // no level 3

                    break;
                // Exactly one candidate: only here can the cell show text, depending on hintLevel.
                case 1:
                    // level 1
                    sudokuButton[col, row].BackColor = greyLevel[1];
                    
                    // also show the strategy deducting this while teaching
                    switch (hintLevel)
                    {
                        // With tips off the text colour equals the background, so the cell is
                        // green-yellow and blank.
                        case HintLevel.SHOW_NO_TIPS:
                            // level 3
                            sudokuButton[col, row].ForeColor = greyLevel[1];
                            break;
                        // Shows a small green abbreviation of the strategy. The 7-point font stays
                        // on the button until markFixed or markTrial or the numbers mode sets a
                        // 12-point font again.
                        case HintLevel.SHOW_HINTS:
                            // level 3
                            // switch fonts and colors
                            sudokuButton[col, row].Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular,
                                            GraphicsUnit.Point, ((byte)(0)));
                            sudokuButton[col, row].ForeColor = Color.ForestGreen;

                            // convert hint to abbreviation
                            string hintAbbreviation;
                            // The engine's hint for this cell names the technique that reduced it
                            // to one candidate.
                            switch (sudoku.getHint((Sudoku.colIndex)col, (Sudoku.rowIndex)row))
                            {
                                case Sudoku.hint.NONE:
                                    hintAbbreviation = "";
                                    break;
                                case Sudoku.hint.NS_SCAN:
                                    hintAbbreviation = "NS";
                                    break;
                                // Column, row and box scans are all reported as "HS", the same
                                // label as the hidden single strategy check box.
                                case Sudoku.hint.COL_SCAN:
                                case Sudoku.hint.ROW_SCAN:
                                case Sudoku.hint.BOX_SCAN:
                                    hintAbbreviation = "HS";                   
                                    break;
                                case Sudoku.hint.PP_SCAN:
                                    hintAbbreviation = "PP";
                                    break;
                                case Sudoku.hint.NP_SCAN:
                                    hintAbbreviation = "NP";
                                    break;
                                case Sudoku.hint.HP_SCAN:
                                    hintAbbreviation = "HP";
                                    break;
                                case Sudoku.hint.XW_SCAN:
                                    hintAbbreviation = "XW";
                                    break;
                                case Sudoku.hint.NT_SCAN:
                                    hintAbbreviation = "NT";
                                    break;
                                case Sudoku.hint.HT_SCAN:
                                    hintAbbreviation = "HT";
                                    break;
                                case Sudoku.hint.SF_SCAN:
                                    hintAbbreviation = "SF";
                                    break;
                                case Sudoku.hint.NQ_SCAN:
                                    hintAbbreviation = "NQ";
                                    break;
                                case Sudoku.hint.HQ_SCAN:
                                    hintAbbreviation = "HQ";
                                    break;
                                case Sudoku.hint.JF_SCAN:
                                    hintAbbreviation = "JF";
                                    break;
                                case Sudoku.hint.BT_SCAN:
                                    hintAbbreviation = "BT";
                                    break;
                                // Any hint without its own case, including YOUR_TRIAL, shows "??".
                                default:
                                    hintAbbreviation = "??";
                                    break;
                            }

                            // level 3
                            sudokuButton[col, row].Text = hintAbbreviation; 

                            break;
                        // Shows the single remaining candidate in green bold 12-point text, so it
                        // is readable but distinct from black fixed numbers.
                        case HintLevel.SHOW_NUMBERS:
                            // level 3
                            // switch fonts and colors
                            sudokuButton[col, row].Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold,
                                            GraphicsUnit.Point, ((byte)(0)));
                            sudokuButton[col, row].ForeColor = Color.ForestGreen;

                            // level 3
                            sudokuButton[col, row].Text = ((int)sudoku.getUnique((Sudoku.colIndex)col, (Sudoku.rowIndex)row)).ToString();

                            break;
                    }
                    break;
                // Cases 2 to 9 index greyLevel by the count, so for 4 candidates both colours
                // become greyLevel[4], a mid grey (175,175,175).
                case 2:
                    // level 1
                    sudokuButton[col, row].BackColor = greyLevel[2];
                    // level 2
                    sudokuButton[col, row].ForeColor = greyLevel[2];
                    // no level 3

                    break;
                case 3:

                    // level 1
                    sudokuButton[col, row].BackColor = greyLevel[3];
                    // level 2
                    sudokuButton[col, row].ForeColor = greyLevel[3];
                    // no level 3
                    break;
                case 4:
                    // level 1
                    sudokuButton[col, row].BackColor = greyLevel[4];
                    // level 2
                    sudokuButton[col, row].ForeColor = greyLevel[4];
                    // no level 3
                    break;
                case 5:
                    // level 1
                    sudokuButton[col, row].BackColor = greyLevel[5];
                    // level 2
                    sudokuButton[col, row].ForeColor = greyLevel[5];
                    // no level 3
                    break;
                case 6:
                    // level 1
                    sudokuButton[col, row].BackColor = greyLevel[6];
                    // level 2
                    sudokuButton[col, row].ForeColor = greyLevel[6];
                    // no level 3
                    break;
                case 7:
                    // level 1
                    sudokuButton[col, row].BackColor = greyLevel[7];
                    // level 2
                    sudokuButton[col, row].ForeColor = greyLevel[7];
                    // no level 3
                    break;
                case 8:
                    // level 1
                    sudokuButton[col, row].BackColor = greyLevel[8];
                    // level 2
                    sudokuButton[col, row].ForeColor = greyLevel[8];
                    // no level 3
                    break;
                case 9:
                    // level 1
                    sudokuButton[col, row].BackColor = greyLevel[9];
                    // level 2
                    sudokuButton[col, row].ForeColor = greyLevel[9];
                    // no level 3
                    break;
                // A count outside 0..9 is drawn in the plain control colour.
                default:
                    sudokuButton[col, row].BackColor = SystemColors.Control;
                    sudokuButton[col, row].ForeColor = SystemColors.Control;
                    break;
            }

        }

        /// <summary>
        /// Mark Open Grey (grey 9): the cell shows no candidate information
        /// </summary>
        /// <param name="col">cell column of interest</param>
        /// <param name="row">cell row of interest</param>
        /// <remarks>No level 3!</remarks>
        private void markOpenGrey(int col, int row)
        {
            // level 1
            sudokuButton[col, row].Text = "";
            // level 1
            sudokuButton[col, row].BackColor = greyLevel[9];
            // level 2
            sudokuButton[col, row].ForeColor = greyLevel[9];
            // no level 3

        }

        /// <summary>
        /// Show hint text
        /// </summary>
        /// <param name="col">cell column of interest</param>
        /// <param name="row">cell row of interest</param>
        // "PRIVATE METHOD" to show a string, describing the
        // hint, and if there is no ...
        // That plays with the results from the "Sudoko engine API".
        private void showHintInfo(int col, int row)
        {
            // The engine's hint for the given cell decides the explanatory text; the statistics
            // line below is rebuilt on every call regardless of the hint.
            Sudoku.hint theHint =
                sudoku.getHint((Sudoku.colIndex)col, (Sudoku.rowIndex)row);

            // COL_SCAN, ROW_SCAN and BOX_SCAN each get their own wording here, although the cell
            // abbreviation groups them as "HS".
            switch (theHint)
            {
                case Sudoku.hint.NONE:
                    hintTextBox.Text = "No hint available ...";
                    break;
                // YOUR_TRIAL appears here for cells the user filled in solve mode.
                case Sudoku.hint.YOUR_TRIAL:
                    hintTextBox.Text = "Your trial";
                    break;
                case Sudoku.hint.NS_SCAN:
                    hintTextBox.Text = "Naked Single found by basic rules";
                    break;
                case Sudoku.hint.COL_SCAN:
                    hintTextBox.Text = "Hidden Single found by column scan";
                    break;
                case Sudoku.hint.ROW_SCAN:
                    hintTextBox.Text = "Hidden Single found by row scan";
                    break;
                case Sudoku.hint.BOX_SCAN:
                    hintTextBox.Text = "Hidden Single found by box scan";
                    break;
                case Sudoku.hint.PP_SCAN:
                    hintTextBox.Text = "Found after Pointing Pair scan";
                    break;
                case Sudoku.hint.NP_SCAN:
                    hintTextBox.Text = "Found after Naked Pair scan";
                    break;
                case Sudoku.hint.HP_SCAN:
                    hintTextBox.Text = "Found after Hidden Pair scan";
                    break;
                case Sudoku.hint.XW_SCAN:
                    hintTextBox.Text = "Found after X-Wing scan";
                    break;
                case Sudoku.hint.NT_SCAN:
                    hintTextBox.Text = "Found after Naked Triple scan";
                    break;
                case Sudoku.hint.HT_SCAN:
                    hintTextBox.Text = "Found after Hidden Triple scan";
                    break;
                case Sudoku.hint.SF_SCAN:
                    hintTextBox.Text = "Found after Sword-Fish scan";
                    break;
                case Sudoku.hint.NQ_SCAN:
                    hintTextBox.Text = "Found after Naked Quad scan";
                    break;
                case Sudoku.hint.HQ_SCAN:
                    hintTextBox.Text = "Found after Hidden Quad scan";
                    break;
                case Sudoku.hint.JF_SCAN:
                    hintTextBox.Text = "Found after Jelly-Fish scan";
                    break;
                case Sudoku.hint.BT_SCAN:
                    hintTextBox.Text = "Found after Backtracking";
                    break;
                default:
                    hintTextBox.Text = "";
                    break;
            }

            // display statistics
            hintValueBox.Text = "Fixed: " + sudoku.gFixedCount.ToString()
                               + ", Uniques: " + sudoku.gUniqueCount.ToString()
                               + ", Candidates: " + sudoku.gCandidateCount.ToString()
                               + ", Conflicts: " + sudoku.gConflictCount.ToString();
        }

        /// <summary>
        /// Display strategy: For teaching and visual communication set the check boxes
        /// to the status of "currentStrategies" instance variable (normalize display on 
        /// given parameter)
        /// </summary>
        private void normalizeStrategy()
        {
            // Each check box shows its strategy's bit. The check box click handlers set the same bits.
            nakedSingleCheckBox.Checked = ((currentStrategies & Sudoku.NS_MASK) == 0) ? (false) : (true);
            // The same bit test repeats for every strategy: a non-zero AND with the mask means the
            // box is checked. The box handlers listen to Click, so setting Checked here does not
            // call them back.
            hiddenSingleCheckBox.Checked = ((currentStrategies & Sudoku.HS_MASK) == 0) ? (false) : (true);
            pointingPairCheckBox.Checked = ((currentStrategies & Sudoku.PP_MASK) == 0) ? (false) : (true);
            nakedPairCheckBox.Checked = ((currentStrategies & Sudoku.NP_MASK) == 0) ? (false) : (true);
            hiddenPairCheckBox.Checked = ((currentStrategies & Sudoku.HP_MASK) == 0) ? (false) : (true);
            xWingCheckBox.Checked = ((currentStrategies & Sudoku.XW_MASK) == 0) ? (false) : (true);
            nakedTripleCheckBox.Checked = ((currentStrategies & Sudoku.NT_MASK) == 0) ? (false) : (true);
            hiddenTripleCheckBox.Checked = ((currentStrategies & Sudoku.HT_MASK) == 0) ? (false) : (true);
            swordFishCheckBox.Checked = ((currentStrategies & Sudoku.SF_MASK) == 0) ? (false) : (true);
            nakedQuadCheckBox.Checked = ((currentStrategies & Sudoku.NQ_MASK) == 0) ? (false) : (true);
            hiddenQuadCheckBox.Checked = ((currentStrategies & Sudoku.HQ_MASK) == 0) ? (false) : (true);
            jellyFishCheckBox.Checked = ((currentStrategies & Sudoku.JF_MASK) == 0) ? (false) : (true);

            // normalize the enabled status of the backtracking button:
            // if state is not solvable by basic algorithms:
            // situation in create Mode: the user might want to start an aditional backtracking
            if (sudoku.gFixedCount == 0
                || sudoku.gUniqueCount ==81
                || sudoku.gConflictCount > 0)
            {
                // Backtracking is offered only with at least one given, not all 81 cells unique,
                // and no conflict. For example an empty grid (0 fixed) or a solved grid (81
                // uniques) disables the button.
                buttonBacktracking.Enabled = false;
                return;
            }
            else
            {
                // Here the grid has givens, is not fully decided and is conflict-free, so
                // backtracking can search for the rest.
                buttonBacktracking.Enabled = true;
                return;
            }

        }

        /// <summary>
        /// Display playground: Refresh all Sudoku cells using the instance colors
        /// </summary>
        // This is a central method (in many cases i.e.: "can the puzzle ...
        // can solve", "you made an error").
        // mind the private methods "markFixed" and so forth: "PRIVATE METHODS"
        // to work on the button object properties (bot not on the objects, so
        // pass the co-ordinates of the button)
        // the method should be very good candidate to be moved to the sudoku library.
        private void normalizePlayground()
        {
            // Runs over all 81 cells in column-major order and picks one marking routine per cell;
            // the branch order gives fixed numbers priority over trials and trials priority over
            // candidate colours.
            playground.SuspendLayout();

            // determine color of the number button depending on the Sudoku object

            // mark all buttons activated (and perhaps deactivate them later)
            for (int col = 0; col < 9; col++)
            {
                // all have been activated by the constructor
                for (int row = 0; row < 9; row++)
                {
                    // Every cell is enabled first so that a cell that lost its fixed number, or a
                    // switch back to create mode, re-enables it.
                    sudokuButton[col, row].Enabled = true;
                    if (sudoku.getFixed((Sudoku.colIndex)col, (Sudoku.rowIndex)row) != 0)
                    {
                        markFixed(col, row);
                        // In solve mode a given cannot be focused or changed, so its button is
                        // disabled.
                        if (sudokuMode == false)
                        {
                            sudokuButton[col, row].Enabled = false;
                        }
                    }
                    else
                    {
                        // fix for trial problem: otherwise 
                        // sudoku in design mode will show candidates 
                        // for trial cells
                        if (sudokuMode == true)
                        {
                            // In create mode open cells ignore any trial and show candidate
                            // colours only when "mark unique cells" is on.
                            if (showCreateHints == true)
                            {
                                markOpenColored(col, row);
                            }
                            else
                            {
                                markOpenGrey(col, row);
                            }
                        }
                        else if (sudoku.getTrial((Sudoku.colIndex)col, (Sudoku.rowIndex)row) != 0)
                        {
                            // Solve mode: a cell with a trial shows the trial even if hints are
                            // enabled.
                            markTrial(col, row);
                        }
                        else if (showSolveHints == true)
                        {
                            // Solve mode with "mark obvious cells" on colours empty cells by
                            // candidate count.
                            markOpenColored(col, row);
                        }
                        else
                        {
                            markOpenGrey(col, row);
                        }

                    }
                }
            }
        // ResumeLayout(false) plus PerformLayout applies all 81 changes in a single layout pass.
        playground.ResumeLayout(false);
        playground.PerformLayout();
        }

        /// <summary>
        /// Display the candidates in chooseButton[0..9]:
        /// - enabled (candidates/not) numbers
        /// - conflicts
        /// depends on Sudoko engine API: 
        ///    sudoku.getNumber(cell_i, cell_j)
        /// </summary>
        // This is a central method: like "normalizePlayground"
        // it works with private button property input 
        // functions (depends upon the button object property
        // (getNumber), but not on the object). It should be very
        // good candidate to be moved to the sudoku library.
        private void normalizeChooseTable()
        {
            // Sets the nine number buttons from the focused cell's candidates and then the X
            // button from the cell's contents and the mode.
            chooseButtonGround.SuspendLayout();

            // determine which number is fixed
            for (int i = 0; i < 9; i++)
            {
                // getNumber returning 0 means number i+1 is not a candidate for the focused cell,
                // so its button is disabled and shown in the conflict colour.
                if (sudoku.getNumber((Sudoku.colIndex)currentSudokuCol,
                                     (Sudoku.rowIndex)currentSudokuRow, 
                                     (Sudoku.sudoNumber)(i + 1)) == 0)
                {
                    // Because the keyboard handlers check Enabled, a disabled number here also
                    // blocks typing that digit.
                    chooseButton[i].Enabled = false;
                    chooseButton[i].BackColor = greyLevel[0];
                }
                else
                {
                    // is there another number as well?
                    if (sudoku.getFixed((Sudoku.colIndex)currentSudokuCol, 
                                        (Sudoku.rowIndex)currentSudokuRow) == 0)
                    {
                        // In create mode any candidate may be set as a given, replacing the cell's
                        // current fixed value if there is one.
                        if (sudokuMode) 
                        // allow to choose any alternative (fixed place)
                        {
                            chooseButton[i].Enabled = true;
                        }
                        else
                        // In solving mode: Only allow choosing if cell is empty
                        {
                            // In solve mode a cell that already holds a trial must be cleared with
                            // X before another number can be chosen.
                            if (sudoku.getTrial((Sudoku.colIndex)currentSudokuCol,
                                                (Sudoku.rowIndex)currentSudokuRow) == 0)
                            {
                                chooseButton[i].Enabled = true;
                            }
                            else
                            {
                                chooseButton[i].Enabled = false;
                            }
                        }
                        // Candidate buttons get the single-candidate colour whether enabled or
                        // not, so the colour shows what is possible and Enabled shows what is
                        // allowed.
                        chooseButton[i].BackColor = greyLevel[1];
                    }
                    else
                    // if fixed number, don't allow to change, deactivate
                    {
                        // For a cell that holds a given, the candidate buttons are disabled and
                        // shown white, the colour of fixed cells.
                        chooseButton[i].Enabled = false;
                        chooseButton[i].BackColor = Color.White;
                    }
                }
            }

            // The X button follows what the mode may remove: a given in create mode, a trial in
            // solve mode.
            if (sudokuMode)
            {
                // Create mode: X is enabled only when the cell has a fixed number to remove.
                if (sudoku.getFixed((Sudoku.colIndex)currentSudokuCol, 
                                    (Sudoku.rowIndex)currentSudokuRow) != 0)
                {
                    chooseButton[CLEAR_INDEX - 1].Enabled = true;
                }
                else
                {
                    chooseButton[CLEAR_INDEX - 1].Enabled = false;
                }
            }
            else
            // solving mode:
            {
                // Solve mode: X starts disabled and is enabled only for a non-fixed cell that
                // holds a trial; givens cannot be cleared here.
                chooseButton[CLEAR_INDEX - 1].Enabled = false;
                if (sudoku.getFixed((Sudoku.colIndex)currentSudokuCol,
                                    (Sudoku.rowIndex)currentSudokuRow) == 0)
                {
                    if (sudoku.getTrial((Sudoku.colIndex)currentSudokuCol,
                                        (Sudoku.rowIndex)currentSudokuRow) != 0)
                    {
                        chooseButton[CLEAR_INDEX - 1].Enabled = true;
                    }
                }
            }


            chooseButtonGround.ResumeLayout(false);
            chooseButtonGround.PerformLayout();
        }

        /// <summary>
        /// step by step backward and forward (just show)
        /// </summary>
        // Teaching feature: single executed pass and with backward iteration 
        // (call the Sudoku library till the step succeeds)
        private void normalizeStepByStep()
        {
            // -1 means no stepping in progress: the button returns to "start" and the step text is
            // cleared.
            if (stepByStepStep == -1)
            {
                buttonStepByStep.Text = "start";
                textBoxStepByStep.Text = "";
            }
            // Step back is offered from step 1 on; at step 0 nothing has been applied yet.
            if (stepByStepStep > 0)
            {
                buttonStepBack.Enabled = true;
            }
            else
            {
                buttonStepBack.Enabled = false;
            }
            // The panel is shown only when the current mode shows hints, since stepping is only
            // visible through the candidate colours.
            if ((sudokuMode && showCreateHints) ||
                (!sudokuMode && showSolveHints))
            {
                // A value of 0 means the last exclusion run applied no scan, so there would be
                // nothing to step through.
                if (this.lastPossibleStepByStepStep > 0)
                {
                    panelStepByStep.Visible = true;
                }
                else
                {
                    panelStepByStep.Visible = false;
                }
            }
            else
            {
                panelStepByStep.Visible = false;
            }
        }

        /// <summary>
        /// show statistic strategies: show the hits of successfull or of vaporized 
        /// candidates per strategy (You can switch strategies on/off) to show
        /// way of working of the sudoku engine/algorithms
        /// </summary>
        private void showStatistic()
        {
            // Each row shows the engine's applied counter and victim counter for one strategy; the
            // values are read fresh on every redraw.
            nsCountBox.Text = sudoku.gNakedSingleApplied.ToString();
            nsVictimBox.Text = sudoku.gNakedSingleVictims.ToString();

            hsCountBox.Text = sudoku.gHiddenSingleApplied.ToString();
            hsVictimBox.Text = sudoku.gHiddenSingleVictims.ToString();

            ppCountBox.Text = sudoku.gPointingPairApplied.ToString();
            ppVictimBox.Text = sudoku.gPointingPairVictims.ToString();

            npCountBox.Text = sudoku.gNakedPairApplied.ToString();
            npVictimBox.Text = sudoku.gNakedPairVictims.ToString();

            hpCountBox.Text = sudoku.gHiddenPairApplied.ToString();
            hpVictimBox.Text = sudoku.gHiddenPairVictims.ToString();

            xwCountBox.Text = sudoku.gXWingApplied.ToString();
            xwVictimBox.Text = sudoku.gXWingVictims.ToString();

            ntCountBox.Text = sudoku.gNakedTripleApplied.ToString();
            ntVictimBox.Text = sudoku.gNakedTripleVictims.ToString();

            htCountBox.Text = sudoku.gHiddenTripleApplied.ToString();
            htVictimBox.Text = sudoku.gHiddenTripleVictims.ToString();

            sfCountBox.Text = sudoku.gSwordFishApplied.ToString();
            sfVictimBox.Text = sudoku.gSwordFishVictims.ToString();

            nqCountBox.Text = sudoku.gNakedQuadApplied.ToString();
            nqVictimBox.Text = sudoku.gNakedQuadVictims.ToString();

            hqCountBox.Text = sudoku.gHiddenQuadApplied.ToString();
            hqVictimBox.Text = sudoku.gHiddenQuadVictims.ToString();

            jfCountBox.Text = sudoku.gJellyFishApplied.ToString();
            jfVictimBox.Text = sudoku.gJellyFishVictims.ToString();

            // The backtracking row reads its own counters, which change only after a backtracking
            // run.
            recCountBox.Text = sudoku.gBacktrackingApplied.ToString();
            recVictimBox.Text = sudoku.gBacktrackingVictims.ToString();
        }

        /// <summary>
        /// Create or solve one simple sudoku
        /// depends on sudoku library
        /// </summary>
        /// <param name="applyExclusions"></param>
        private void doSudoku(Boolean applyExclusions)
        {
            // <explanation>
            // let the sudoku determine which numbers are fixedd
            // yet if there is no fixed number, a "applyAdditionalExclusions()"
            // might extend the set of fixed numbers.
            // The algorithm is carefully to break up with inconsistent Sudokus
            // (trials and fixed cells) with unique numbers in the
            // same column / row without trial or fixed number.
            // Thus detecting, everything is consistent, all nonfixed cells will 
            // have at least one number available.
            // Applying additional sudoku strategy (different elimination techniques) 
            // we do so with the assumption that the sudoku is consistent (all 
            // nonfixed cells will show an amount of at least one number)
            // </explanation> 

            // scan sudoku
            sudoku.renewAllFixed();

            // just solving a sudo-cube
            // unique might be unuseful for the user
            if (sudokuMode == false)
            {
                // Trials are renewed only in solve mode; in create mode they are left as they are
                // and normalizePlayground does not draw them.
                sudoku.renewAllTrial();
            }

            // any hit of the search for fixed numbers?
            if (applyExclusions)
            {
                // consitency check is done. assume there are no conflict and the sudoku is at
                // last once consistent, Thus: Are further actions needed? (all field fixed?)
                sudoku.applyAdditionalExclusions(currentStrategies);

                // in case you kept control by keeping old step by step values
                // invalidate them 
                stepByStepStep = -1;
                // Any refresh that applies exclusions abandons stepping (-1) and records how many
                // scans the full run applied, which step-back uses as its end point.
                lastPossibleStepByStepStep = sudoku.gSumOfAppliedScans;
            }
        }

        // updates will be processed centralized: no repetions forced inside
        // events any more
        /// <summary>
        /// Refresh all indicators and Sudoku cells
        /// </summary>
        /// <param name="refresh"></param>
        private void redrawSudoku(bool refresh)
        {
            // The form's layout is suspended for the whole refresh, covering the grid, choice
            // buttons, check boxes, statistics and status.
            this.SuspendLayout();

            if (refresh == true)
            {
                // doSudoku(true) runs before any drawing so the engine counters read below
                // (conflicts, uniques, fixed) describe the new state.
                doSudoku(true);

            }

            // display the conflict label if the sudoku contains a conflict
            normalizePlayground();
            // Refreshing the choice buttons here keeps them in step with a change made to the
            // focused cell.
            normalizeChooseTable();
            normalizeStrategy();
            showStatistic();
            normalizeStepByStep();

            // The hint text and totals are rebuilt for the focused cell, which may have changed
            // even if focus did not.
            showHintInfo(currentSudokuCol, currentSudokuRow);

            // Conflicts take priority over every other status, even when all cells are unique.
            if (sudoku.gConflictCount > 0)
            {
                labelStatus.ForeColor = Color.Salmon;
                labelStatus.Text = "Conflict(s)!";
                panelStatus.Visible = true;
            }
            else if (sudoku.gUniqueCount == 81)
            {
                labelStatus.ForeColor = Color.GreenYellow;
                // With 81 unique cells the grid is "Solved!" only when givens plus trials fill it;
                // for example 30 givens and 51 trials make 81, while 30 givens and 20 trials give
                // "Unique ...".
                if (sudoku.gFixedCount + sudoku.gTrialCount == 81)
                {
                    labelStatus.Text = "Solved!";
                }
                else
                {
                    labelStatus.Text = "Unique ...";
                }
                panelStatus.Visible = true;
            }
            else
            {
                // With no conflicts and fewer than 81 uniques no status is shown.
                panelStatus.Visible = false;
            }
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        /// <summary>
        /// Apply a sudoku number (1..9) to the currently activated cell
        /// depending on the mode (create or solve mode) instance variable
        /// </summary>
        /// <param name="sudokuNumber">The Sudoku number to set to the activated cell</param>
        private void chooseSudokuNumber(int sudokuNumber)
        {
            // The target cell is always the one recorded by the focus handler, whether the number
            // came from a key or from a choice button.
            Button activeButton = sudokuButton[currentSudokuCol, currentSudokuRow];

            // Returning focus keeps keyboard input on the cell after a choice button was clicked;
            // the focus handler shrinks and re-enlarges the same cell, so its geometry ends where
            // it was.
            activeButton.Focus();

            // CLEAR_INDEX (10) is the clear request; 1..9 are numbers to set.
            if (sudokuNumber != CLEAR_INDEX)
            {
                if (sudokuMode)
                {
                    // In create mode the number becomes a given; in solve mode it becomes a trial.
                    sudoku.setFixed((Sudoku.colIndex)currentSudokuCol, 
                                    (Sudoku.rowIndex)currentSudokuRow, 
                                    (Sudoku.sudoNumber)sudokuNumber);
                }
                else
                {
                    sudoku.setTrial((Sudoku.colIndex)currentSudokuCol, 
                                    (Sudoku.rowIndex)currentSudokuRow, 
                                    (Sudoku.sudoNumber)sudokuNumber);
                }
            }
            // "clear button"
            else if (sudokuMode)
            {
                // The clear request removes the given in create mode and the trial in solve mode,
                // matching when normalizeChooseTable enables X.
                sudoku.unsetFixed((Sudoku.colIndex)currentSudokuCol, (Sudoku.rowIndex)currentSudokuRow);
            }
            else
            {
                sudoku.unsetTrial((Sudoku.colIndex)currentSudokuCol, (Sudoku.rowIndex)currentSudokuRow);
            }

            // Every change re-runs the engine with the current strategies and redraws everything.
            redrawSudoku(true);
        }

        /// <summary>
        /// Register that current Sudoku cell has been activated:
        /// shrink the previous cell and enlarge the focused one
        /// </summary>
        private void sudokuButtonGotFocus(object sender, EventArgs e)
        {
            //local variables
            Point location;

            // The sender is one of the 81 cell buttons, because only they are wired to this
            // handler.
            Button sudokuActivated = sender as Button;

            playground.SuspendLayout();

            // The previous current cell moves back (+2, +2) to its grid slot and returns to 34
            // pixels with a thin black border.
            location = sudokuButton[currentSudokuCol, currentSudokuRow].Location;
            location.Offset(buttonDist / 2, buttonDist / 2);
            // "kind of rescaling" the current playfield
            sudokuButton[currentSudokuCol, currentSudokuRow].FlatAppearance.BorderSize = 0;
            // Border size is 0 while size and location change and is then set back, so the cell is
            // restyled in one go.
            sudokuButton[currentSudokuCol, currentSudokuRow].Size = new Size(buttonSize, buttonSize);
            sudokuButton[currentSudokuCol, currentSudokuRow].Location = location;
            sudokuButton[currentSudokuCol, currentSudokuRow].FlatAppearance.BorderColor = Color.Black;
            sudokuButton[currentSudokuCol, currentSudokuRow].FlatAppearance.BorderSize = 1;

            // TabIndex holds row*16 + column, so % 16 gives the column and / 16 the row; for
            // TabIndex 37 that is column 5, row 2.
            currentSudokuCol = sudokuActivated.TabIndex % 16;
            currentSudokuRow = sudokuActivated.TabIndex / 16;

            location = sudokuButton[currentSudokuCol, currentSudokuRow].Location;
            // The new cell moves (-2, -2) and grows to 38 pixels, so it widens equally on all
            // sides into the 4-pixel gap around it.
            location.Offset(-buttonDist / 2, -buttonDist / 2);
            sudokuButton[currentSudokuCol, currentSudokuRow].FlatAppearance.BorderSize = 0;
            sudokuButton[currentSudokuCol, currentSudokuRow].Location = location;
            sudokuButton[currentSudokuCol, currentSudokuRow].Size = new Size(buttonSize+buttonDist, buttonSize+buttonDist);
            // A 3-pixel border in the highlight colour marks the focused cell.
            sudokuButton[currentSudokuCol, currentSudokuRow].FlatAppearance.BorderColor = SystemColors.Highlight;
            sudokuButton[currentSudokuCol, currentSudokuRow].FlatAppearance.BorderSize = 3;

            // new one yet
            normalizeChooseTable();
            // The choice buttons and hint info follow the focused cell, but the engine is not
            // re-run because no value changed.
            showHintInfo(currentSudokuCol, currentSudokuRow);

            // we have to stop the backtracking (if active)
            backtracker.CancelAsync();

            // Any focus change also cancels a running backtracking search, because the cancel
            // request just above runs on every focus change.
            playground.ResumeLayout(false);
            playground.PerformLayout();
        }

        /// <summary>
        /// Delete and Backspace act like the X button, and only when X is enabled for this cell.
        /// </summary>
        private void sudokuButtonKeyDown(object sender, KeyEventArgs e)
        {
            int chooseIndex;
            int sudokuNumber;

            // Both keys map to CLEAR_INDEX (10); the enabled check uses button slot 9.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                sudokuNumber = CLEAR_INDEX;
                chooseIndex = sudokuNumber - 1;
            }
            else
            {
                return;
            }

            // Checking the button's Enabled flag applies the same mode rules to the keyboard as to
            // the mouse.
            if (chooseButton[chooseIndex].Enabled)
            {
                chooseSudokuNumber(sudokuNumber);
            }
        }

        /// <summary>
        /// Digits 1..9 and x or X are mapped to the same requests as the choice buttons; every
        /// other character is ignored.
        /// </summary>
        private void sudokuButtonKeyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;
            int chooseIndex;
            int sudokuNumber;

            // Only the characters '1' to '9' count; '0' and other digits fall through to the final
            // return.
            if (ch >= '1' && ch <= '9')
            {
                // chooseIndex is the 0-based choose-button index used for the enabled check.
                // sudokuNumber is the number 1..9 passed on. For '5', they are 4 and 5.
                chooseIndex = (ch - '1');
                sudokuNumber = chooseIndex + 1;
            }
            else if (ch == 'x' || ch == 'X')
            {
                // x or X is the keyboard form of the clear button, slot 9.
                sudokuNumber = CLEAR_INDEX;
                chooseIndex = sudokuNumber - 1;
            }
            else
            {
                return;
            }

            // A digit that is not a candidate, or any input to a given, is ignored because its
            // button is disabled.
            if (chooseButton[chooseIndex].Enabled)
            {
                chooseSudokuNumber(sudokuNumber);
            }
        }


        /// <summary>
        /// The number comes from the button's TabIndex, not from its text.
        /// </summary>
        private void chooseButtonClick(object sender, EventArgs e)
        {
            // take Sudoku number
            Button activeButton = sender as Button;

            // The low four bits of 256 + n give n: 257 gives 1, 265 gives 9, and 266 gives 10 =
            // CLEAR_INDEX for the X button.
            int sudokuNumber = activeButton.TabIndex & 0x0F;

            chooseSudokuNumber(sudokuNumber);

        }

        /************************
         * Change to create mode = sudoku edit
         * Mode: A sudoku will be created, the
         * user can delete and add fixed numbers
         ************************/
        private void changeToCreateMode()
        {

            // The mode flag and the active mask change together, so the strategy boxes and the
            // engine run use the create-mode set.
            sudokuMode = true;
            // createMask starts as ALL_MASK, so create mode begins with every strategy on.
            currentStrategies = createMask;

            // check box for candidates
            if (showCreateHints)
            {
                // The title reflects the hint setting: candidate colours on means designing a
                // puzzle, off means only typing one in.
                titleLabel.Text = "Create your own Sudoku!";
            }
            else
            {
                titleLabel.Text = "Put in the Sudoku!";
            }

            // panel coloring = 
            // SystemColors.ControlLightLight (white, whitesmoke, ...)
            // SystemColors.Control (gray like dialog windows)
            createPanel.BackColor = SystemColors.ControlLightLight;
            // The active mode's panels get the light background and the inactive mode's panels the
            // normal dialog grey.
            groupBoxCreatePanel.BackColor = SystemColors.ControlLightLight;
            solvePanel.BackColor = SystemColors.Control;
            groupBoxSolvePanel.BackColor = SystemColors.Control;

            // you can solve a sudoku too ... choose
            // the mode
            createSudokuButton.Checked = true;
            // If the radio button was not checked, setting it raises
            // createSudokuButton_CheckChanged, which runs this method again before the code below
            // continues.
            solveSudokuButton.Checked = false;

            // collect the panels and turn on or off
            createPanel.Enabled = true;
            // Only the active mode's panel accepts input.
            solvePanel.Enabled = false;


            // A full refresh re-runs the engine with the create mask, so candidates and statistics
            // match the new mode.
            redrawSudoku(true);

        } // end of method "changeToCreateMode"


        /************************
        Change to solve mode
        Mode: You can follow the stepts of the sudoku engine
        ************************/
        private void changeToSolveMode()
        {

            // Solve mode swaps in solveMask, which starts with only Naked Single and is kept
            // separately from createMask.
            sudokuMode = false;
            // Masks are kept per mode, so strategy changes made while solving do not affect create
            // mode and vice versa.
            currentStrategies = solveMask;

            // check box for candidates
            if (showSolveHints)
            {
                // The check box is synced from showSolveHints because samples and the demo set the
                // flag in code; setting Checked does not raise its Click handler.
                markObviousCellsCheckBox.Checked = true;
                titleLabel.Text = "Explore the Sudoku!";
            }
            else
            {
                markObviousCellsCheckBox.Checked = false;
                titleLabel.Text = "Solve the Sudoku!";
            }

            // panel coloring = 
            // SystemColors.ControlLightLight (white, whitesmoke, ...)
            // SystemColors.Control (gray like dialog windows)
            createPanel.BackColor = SystemColors.Control;
            groupBoxCreatePanel.BackColor = SystemColors.Control;
            solvePanel.BackColor = SystemColors.ControlLightLight;
            groupBoxSolvePanel.BackColor = SystemColors.ControlLightLight;

            // you can solve a sudoku too ... choose
            // the mode
            createSudokuButton.Checked = false;
            // When called from the demo or a sample while create mode is checked, unchecking
            // createSudokuButton raises createSudokuButton_CheckChanged, which runs this method
            // once more.
            solveSudokuButton.Checked = true;

            // collect the panels and turn on or off
            createPanel.Enabled = false;
            // The create panel, including its clear-all button, is disabled while solving.
            solvePanel.Enabled = true;

            // The full refresh also renews trials, because sudokuMode is already false when
            // doSudoku runs.
            redrawSudoku(true);

        }

        /// <summary>
        /// Use this function if the user switches to the create mode
        /// <remarks>
        /// Affected controls (more than one input instance):
        /// public void changeToCreateMode ();
        /// public void changeToSolveMode ();
        /// </remarks>
        /// </summary>
        private void createSudokuButton_CheckChanged(object sender, EventArgs e)
        {
            // Only the create radio button is wired; choosing "Solve Sudoku" unchecks it, so this
            // handler covers both directions.
            if (createSudokuButton.Checked)
            {
                changeToCreateMode();
            }
            else
            {
                changeToSolveMode();
            }
        }



        /// <summary>
        /// The check box's state is copied into showCreateHints before the mode is reapplied,
        /// because changeToCreateMode and the drawing read the field, not the control.
        /// </summary>
        private void showUniqueCellCheckBox_Click(object sender, EventArgs e)
        {
            showCreateHints = showUniqueCellCheckBox.Checked;
            // Re-entering create mode updates the title text that depends on showCreateHints.
            changeToCreateMode();  
            redrawSudoku(false);     // no second doSudoku
        }



        /// <summary>
        /// Same pattern as the create-mode check box, storing the flag in showSolveHints and
        /// re-entering solve mode.
        /// </summary>
        private void markObviousCellsCheckBox_Click(object sender, EventArgs e)
        {

            showSolveHints = markObviousCellsCheckBox.Checked;
            changeToSolveMode();
            redrawSudoku(false);
        }

        /// <summary>
        /// The handler sets the level without reading Checked, so it also runs when this button is
        /// being unchecked; the level that remains is the one set by whichever handler runs last.
        /// </summary>
        private void radioButtonNoTips_CheckedChanged(object sender, EventArgs e)
        {
            hintLevel = HintLevel.SHOW_NO_TIPS;
            redrawSudoku(false);
        }

        /// <summary>
        /// Switches single-candidate cells to strategy abbreviations; no engine run is needed
        /// because only the drawing changes.
        /// </summary>
        private void radioButtonShowStrategy_CheckedChanged(object sender, EventArgs e)
        {
            hintLevel = HintLevel.SHOW_HINTS;
            redrawSudoku(false);
        }

        /// <summary>
        /// Switches single-candidate cells to showing their number in green.
        /// </summary>
        private void radioButtonShowNumbers_CheckedChanged(object sender, EventArgs e)
        {
            hintLevel = HintLevel.SHOW_NUMBERS;
            redrawSudoku(false);
        }

        /// <summary>
        /// Toggles one strategy bit in the mask of the current mode, copies that mask into
        /// currentStrategies and re-runs the engine. The other strategy check box handlers below
        /// follow the same pattern with their own mask.
        /// </summary>
        private void nakedSingleCheckBox_Click(object sender, EventArgs e)
        {
            if (sudokuMode)
            {
                if (nakedSingleCheckBox.Checked)
                {
                    // OR sets the bit and AND with the complement clears it, so repeating either
                    // action leaves the mask unchanged.
                    createMask = createMask | Sudoku.NS_MASK;
                }
                else
                {
                    createMask = createMask & ~Sudoku.NS_MASK;
                }
                // Only the current mode's mask changes; the other mode keeps its own selection.
                currentStrategies = createMask;
            }
            else
            {
                if (nakedSingleCheckBox.Checked)
                {
                    solveMask = solveMask | Sudoku.NS_MASK;
                }
                else
                {
                    solveMask = solveMask & ~Sudoku.NS_MASK;
                }
                currentStrategies = solveMask;
            }
            // A full refresh applies the new strategy set, which also ends any step-by-step
            // session.
            redrawSudoku(true);
        }

        /// <summary>
        /// Adds or removes Hidden Single from the current mode's mask and re-runs the engine.
        /// </summary>
        private void hiddenSingleCheckBox_Click(object sender, EventArgs e)
        {
            if (sudokuMode)
            {
                if (hiddenSingleCheckBox.Checked)
                {
                    createMask = createMask | Sudoku.HS_MASK;
                }
                else
                {
                    createMask = createMask & ~Sudoku.HS_MASK;
                }
                currentStrategies = createMask;
            }
            else
            {
                if (hiddenSingleCheckBox.Checked)
                {
                    solveMask = solveMask | Sudoku.HS_MASK;
                }
                else
                {
                    solveMask = solveMask & ~Sudoku.HS_MASK;
                }
                currentStrategies = solveMask;
            }
            redrawSudoku(true);
        }

        /// <summary>
        /// Adds or removes Pointing Pair from the current mode's mask and re-runs the engine.
        /// </summary>
        private void pointingPairCheckBox_Click(object sender, EventArgs e)
        {
            if (sudokuMode)
            {
                if (pointingPairCheckBox.Checked)
                {
                    createMask = createMask | Sudoku.PP_MASK;
                }
                else
                {
                    createMask = createMask & ~Sudoku.PP_MASK;
                }
                currentStrategies = createMask;
            }
            else
            {
                if (pointingPairCheckBox.Checked)
                {
                    solveMask = solveMask | Sudoku.PP_MASK;
                }
                else
                {
                    solveMask = solveMask & ~Sudoku.PP_MASK;
                }
                currentStrategies = solveMask;
            }

            redrawSudoku(true);
        }

        /// <summary>
        /// Adds or removes Naked Pair from the current mode's mask and re-runs the engine.
        /// </summary>
        private void nakedPairCheckBox_Click(object sender, EventArgs e)
        {
            if (sudokuMode)
            {
                if (nakedPairCheckBox.Checked)
                {
                    createMask = createMask | Sudoku.NP_MASK;
                }
                else
                {
                    createMask = createMask & ~Sudoku.NP_MASK;
                }
                currentStrategies = createMask;
            }
            else
            {
                if (nakedPairCheckBox.Checked)
                {
                    solveMask = solveMask | Sudoku.NP_MASK;
                }
                else
                {
                    solveMask = solveMask & ~Sudoku.NP_MASK;
                }
                currentStrategies = solveMask;
            }
            redrawSudoku(true);
        }

        /// <summary>
        /// Adds or removes Hidden Pair from the current mode's mask and re-runs the engine.
        /// </summary>
        private void hiddenPairCheckBox_Click(object sender, EventArgs e)
        {
            if (sudokuMode)
            {
                if (hiddenPairCheckBox.Checked)
                {
                    createMask = createMask | Sudoku.HP_MASK;
                }
                else
                {
                    createMask = createMask & ~Sudoku.HP_MASK;
                }
                currentStrategies = createMask;
            }
            else
            {
                if (hiddenPairCheckBox.Checked)
                {
                    solveMask = solveMask | Sudoku.HP_MASK;
                }
                else
                {
                    solveMask = solveMask & ~Sudoku.HP_MASK;
                }
                currentStrategies = solveMask;
            }
            redrawSudoku(true);
        }

        /// <summary>
        /// Adds or removes X-Wing from the current mode's mask and re-runs the engine.
        /// </summary>
        private void xWingCheckBox_Click(object sender, EventArgs e)
        {
            if (sudokuMode)
            {
                if (xWingCheckBox.Checked)
                {
                    createMask = createMask | Sudoku.XW_MASK;
                }
                else
                {
                    createMask = createMask & ~Sudoku.XW_MASK;
                }
                currentStrategies = createMask;
            }
            else
            {
                if (xWingCheckBox.Checked)
                {
                    solveMask = solveMask | Sudoku.XW_MASK;
                }
                else
                {
                    solveMask = solveMask & ~Sudoku.XW_MASK;
                }
                currentStrategies = solveMask;
            }
            redrawSudoku(true);
        }

        /// <summary>
        /// Adds or removes Naked Triple from the current mode's mask and re-runs the engine.
        /// </summary>
        private void nakedTripleCheckBox_Click(object sender, EventArgs e)
        {
            if (sudokuMode)
            {
                if (nakedTripleCheckBox.Checked)
                {
                    createMask = createMask | Sudoku.NT_MASK;
                }
                else
                {
                    createMask = createMask & ~Sudoku.NT_MASK;
                }
                currentStrategies = createMask;
            }
            else
            {
                if (nakedTripleCheckBox.Checked)
                {
                    solveMask = solveMask | Sudoku.NT_MASK;
                }
                else
                {
                    solveMask = solveMask & ~Sudoku.NT_MASK;
                }
                currentStrategies = solveMask;
            }
            redrawSudoku(true);
        }

        /// <summary>
        /// Adds or removes Hidden Triple from the current mode's mask and re-runs the engine.
        /// </summary>
        private void hiddenTripleCheckBox_Click(object sender, EventArgs e)
        {
            if (sudokuMode)
            {
                if (hiddenTripleCheckBox.Checked)
                {
                    createMask = createMask | Sudoku.HT_MASK;
                }
                else
                {
                    createMask = createMask & ~Sudoku.HT_MASK;
                }
                currentStrategies = createMask;
            }
            else
            {
                if (hiddenTripleCheckBox.Checked)
                {
                    solveMask = solveMask | Sudoku.HT_MASK;
                }
                else
                {
                    solveMask = solveMask & ~Sudoku.HT_MASK;
                }
                currentStrategies = solveMask;
            }
            redrawSudoku(true);
        }

        /// <summary>
        /// Adds or removes Sword-Fish from the current mode's mask and re-runs the engine.
        /// </summary>
        private void swordFishCheckBox_Click(object sender, EventArgs e)
        {
            if (sudokuMode)
            {
                if (swordFishCheckBox.Checked)
                {
                    createMask = createMask | Sudoku.SF_MASK;
                }
                else
                {
                    createMask = createMask & ~Sudoku.SF_MASK;
                }
                currentStrategies = createMask;
            }
            else
            {
                if (swordFishCheckBox.Checked)
                {
                    solveMask = solveMask | Sudoku.SF_MASK;
                }
                else
                {
                    solveMask = solveMask & ~Sudoku.SF_MASK;
                }
                currentStrategies = solveMask;
            }
            redrawSudoku(true);
        }

        /// <summary>
        /// Adds or removes Naked Quad from the current mode's mask and re-runs the engine.
        /// </summary>
        private void nakedQuadCheckBox_Click(object sender, EventArgs e)
        {
            if (sudokuMode)
            {
                if (nakedQuadCheckBox.Checked)
                {
                    createMask = createMask | Sudoku.NQ_MASK;
                }
                else
                {
                    createMask = createMask & ~Sudoku.NQ_MASK;
                }
                currentStrategies = createMask;
            }
            else
            {
                if (nakedQuadCheckBox.Checked)
                {
                    solveMask = solveMask | Sudoku.NQ_MASK;
                }
                else
                {
                    solveMask = solveMask & ~Sudoku.NQ_MASK;
                }
                currentStrategies = solveMask;
            }
            redrawSudoku(true);
        }

        /// <summary>
        /// Adds or removes Hidden Quad from the current mode's mask and re-runs the engine.
        /// </summary>
        private void hiddenQuadCheckBox_Click(object sender, EventArgs e)
        {
            if (sudokuMode)
            {
                if (hiddenQuadCheckBox.Checked)
                {
                    createMask = createMask | Sudoku.HQ_MASK;
                }
                else
                {
                    createMask = createMask & ~Sudoku.HQ_MASK;
                }
                currentStrategies = createMask;
            }
            else
            {
                if (hiddenQuadCheckBox.Checked)
                {
                    solveMask = solveMask | Sudoku.HQ_MASK;
                }
                else
                {
                    solveMask = solveMask & ~Sudoku.HQ_MASK;
                }
                currentStrategies = solveMask;
            }
            redrawSudoku(true);
        }

        /// <summary>
        /// Adds or removes Jelly-Fish from the current mode's mask and re-runs the engine.
        /// </summary>
        private void jellyFishCheckBox_Click(object sender, EventArgs e)
        {
            if (sudokuMode)
            {
                if (jellyFishCheckBox.Checked)
                {
                    createMask = createMask | Sudoku.JF_MASK;
                }
                else
                {
                    createMask = createMask & ~Sudoku.JF_MASK;
                }
                currentStrategies = createMask;
            }
            else
            {
                if (jellyFishCheckBox.Checked)
                {
                    solveMask = solveMask | Sudoku.JF_MASK;
                }
                else
                {
                    solveMask = solveMask & ~Sudoku.JF_MASK;
                }
                currentStrategies = solveMask;
            }
            redrawSudoku(true);
        }

        /// <summary>
        /// Do the next step by step iteration and restart if necessary
        /// </summary>
        private void stepForward()
        {
            // The increment moves -1 to 0, which starts a session, or moves n to n+1 for the next
            // single exclusion.
            stepByStepStep++;

            // first step: initialize with current values
            if (stepByStepStep == 0)
            {
                // scan sudoku and infomr the engine to allow additional strategies to apply,
                doSudoku(false);
                // Step 0 renews the engine state without the extra strategies, so the grid shows
                // only the basic scan before the first step.
                buttonStepByStep.Text = "next";
                textBoxStepByStep.Text = "Step 0: no strategy applied";
                // Step 0 is stored explicitly, matching the state that buttonStepBack rebuilds
                // when it replays steps.
                stepByStepStep = 0;

            }
            else
            {
                Sudoku.hint hintFirst;
                // Asks the engine for exactly one more exclusion with the current strategies; the
                // returned hint names the technique used.
                hintFirst = sudoku.doNextExclusion(currentStrategies, true);
                // NONE means no further exclusion is possible, so the session ends and the next
                // redraw resets the button to "start".
                if (hintFirst == Sudoku.hint.NONE)
                {
                    stepByStepStep = -1;
                }
                else
                {
                    buttonStepByStep.Text = "next";
                    // The text starts with "Step" and the number; hints without a case below, such
                    // as the scan hints, leave only this prefix.
                    textBoxStepByStep.Text = "Step" + stepByStepStep.ToString() + ": ";
                    switch (hintFirst)
                    {
                        case Sudoku.hint.NS_SCAN:
                            textBoxStepByStep.Text = textBoxStepByStep.Text + "Naked Single scan";
                            break;
                        case Sudoku.hint.HS_SCAN:
                            textBoxStepByStep.Text = textBoxStepByStep.Text + "Hidden Single scan";
                            break;
                        case Sudoku.hint.PP_SCAN:
                            textBoxStepByStep.Text = textBoxStepByStep.Text + "Pointing Pair scan";
                            break;
                        case Sudoku.hint.NP_SCAN:
                            textBoxStepByStep.Text = textBoxStepByStep.Text + "Naked Pair scan";
                            break;
                        case Sudoku.hint.HP_SCAN:
                            textBoxStepByStep.Text = textBoxStepByStep.Text + "Hidden Pair scan";
                            break;
                        case Sudoku.hint.XW_SCAN:
                            textBoxStepByStep.Text = textBoxStepByStep.Text + "X-Wing scan";
                            break;
                        case Sudoku.hint.NT_SCAN:
                            textBoxStepByStep.Text = textBoxStepByStep.Text + "Naked Triple scan";
                            break;
                        case Sudoku.hint.HT_SCAN:
                            textBoxStepByStep.Text = textBoxStepByStep.Text + "Hidden Triple scan";
                            break;
                        case Sudoku.hint.SF_SCAN:
                            textBoxStepByStep.Text = textBoxStepByStep.Text + "Sword-Fish scan";
                            break;
                        case Sudoku.hint.NQ_SCAN:
                            textBoxStepByStep.Text = textBoxStepByStep.Text + "Naked Quad scan";
                            break;
                        case Sudoku.hint.HQ_SCAN:
                            textBoxStepByStep.Text = textBoxStepByStep.Text + "Hidden Quad scan";
                            break;
                        case Sudoku.hint.JF_SCAN:
                            textBoxStepByStep.Text = textBoxStepByStep.Text + "Jelly-Fish scan";
                            break;
                    }
                }
            }

            // No refresh run here: a refresh would apply every exclusion at once and reset the
            // step counter to -1.
            redrawSudoku(false);

        }

        private void buttonStepByStep_Click(object sender, EventArgs e)
        {
            stepForward();
        }

        private void buttonStepBack_Click(object sender, EventArgs e)
        {
            // At step 0 nothing has been applied, so there is no earlier step.
            if (stepByStepStep == 0)
            {
                return;
            }

            int whichStepCurrentlyWeAre, i;
            // Target step is one before the current one; after a finished session (-1) it is one
            // before lastPossibleStepByStepStep, the total from the last full run.
            if (stepByStepStep == -1)
            {
                whichStepCurrentlyWeAre =
                    lastPossibleStepByStepStep - 1;
            }
            else
            {
                whichStepCurrentlyWeAre =
                    stepByStepStep - 1;
            }
            // Stepping state is cleared first, so a target of 1 or less falls through to
            // stepForward starting again at step 0.
            stepByStepStep = -1;

            // For target 1 the stepForward call below starts over from -1 and lands on step 0,
            // with no exclusion applied.
            if (whichStepCurrentlyWeAre > 0)    // means <= 1 otherwise
            {
                // Rebuilding from step 0 is needed because the engine cannot undo an exclusion;
                // the earlier steps are replayed from the basic state.
                doSudoku(false);
                stepByStepStep = 0;
                // Replays target-1 exclusions and stepForward applies the last. From step 3 the
                // target is 2: one replay gives step 1, then stepForward reaches step 2 and labels
                // it.
                for (i = 0; i < (whichStepCurrentlyWeAre - 1); i++)
                {
                    sudoku.doNextExclusion(currentStrategies, true);
                    stepByStepStep++;
                }
            }
            // stepForward sets the step label and redraws without re-running all strategies.
            stepForward();
        }

        private void clearTrialButton_Click(object sender, EventArgs e)
        {
            // Only trial values are removed; givens stay, and the refresh recomputes candidates
            // and hints.
            sudoku.resetTrialField();
            redrawSudoku(true);
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            // Clears the whole engine state; the refresh then disables backtracking because no
            // givens remain.
            sudoku.resetSudoku();
            redrawSudoku(true);
            // Focus returns to the top-left cell so the choice buttons describe a real cell of the
            // empty grid.
            sudokuButton[0, 0].Focus();
        }

        private void demoSession()
        {
            // Loads a full puzzle of givens from a reset state. The arguments are column, row,
            // number, so C6, R1, N8 puts 8 in column 6 of row 1.
            sudoku.resetSudoku();
            sudoku.setFixed(Sudoku.colIndex.C6, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N8);
            sudoku.setFixed(Sudoku.colIndex.C7, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N5);
            sudoku.setFixed(Sudoku.colIndex.C8, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N4);
            sudoku.setFixed(Sudoku.colIndex.C9, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N7);

            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N9);
            sudoku.setFixed(Sudoku.colIndex.C7, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N6);

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N5);
            sudoku.setFixed(Sudoku.colIndex.C5, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N4);
            sudoku.setFixed(Sudoku.colIndex.C7, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N1);
            sudoku.setFixed(Sudoku.colIndex.C9, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N3);

            sudoku.setFixed(Sudoku.colIndex.C2, Sudoku.rowIndex.R4, Sudoku.sudoNumber.N6);
            sudoku.setFixed(Sudoku.colIndex.C4, Sudoku.rowIndex.R4, Sudoku.sudoNumber.N2);
            sudoku.setFixed(Sudoku.colIndex.C9, Sudoku.rowIndex.R4, Sudoku.sudoNumber.N8);

            sudoku.setFixed(Sudoku.colIndex.C6, Sudoku.rowIndex.R5, Sudoku.sudoNumber.N6);
            sudoku.setFixed(Sudoku.colIndex.C9, Sudoku.rowIndex.R5, Sudoku.sudoNumber.N5);

            sudoku.setFixed(Sudoku.colIndex.C4, Sudoku.rowIndex.R6, Sudoku.sudoNumber.N3);
            sudoku.setFixed(Sudoku.colIndex.C5, Sudoku.rowIndex.R6, Sudoku.sudoNumber.N1);
            sudoku.setFixed(Sudoku.colIndex.C8, Sudoku.rowIndex.R6, Sudoku.sudoNumber.N7);

            sudoku.setFixed(Sudoku.colIndex.C2, Sudoku.rowIndex.R7, Sudoku.sudoNumber.N5);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R7, Sudoku.sudoNumber.N6);
            sudoku.setFixed(Sudoku.colIndex.C5, Sudoku.rowIndex.R7, Sudoku.sudoNumber.N7);

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R8, Sudoku.sudoNumber.N2);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R8, Sudoku.sudoNumber.N3);
            sudoku.setFixed(Sudoku.colIndex.C9, Sudoku.rowIndex.R8, Sudoku.sudoNumber.N9);

            sudoku.setFixed(Sudoku.colIndex.C2, Sudoku.rowIndex.R9, Sudoku.sudoNumber.N8);
            sudoku.setFixed(Sudoku.colIndex.C6, Sudoku.rowIndex.R9, Sudoku.sudoNumber.N4);

            // activate all possiblities
            showSolveHints = true;
            // The demo starts solving with Naked Single only and with candidate colours visible.
            solveMask = Sudoku.NS_MASK;
            // Checking this radio button runs its handler, so single-candidate cells show strategy
            // abbreviations from the first redraw.
            radioButtonShowStrategy.Checked = true;
            // Switching to solve mode copies solveMask into currentStrategies and re-runs the
            // engine with these settings.
            changeToSolveMode();    // widely reequips all solve params
            // Focus on the first cell refreshes the choice buttons and hint text for the loaded
            // puzzle.
            sudokuButton[0, 0].Focus();
        }

        /// <summary>
        /// Each sample resets the engine, places a few givens, switches to solve mode with only
        /// Naked Single and candidate colours on, focuses a cell and asks the user to toggle the
        /// named strategy.
        /// </summary>
        private void NS_Sample_Click(object sender, EventArgs e)
        {
            sudoku.resetSudoku();

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N1);
            sudoku.setFixed(Sudoku.colIndex.C2, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N2);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N3);

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N4);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N6);

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N7);
            sudoku.setFixed(Sudoku.colIndex.C2, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N8);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N9);


            // activate all possiblities
            showSolveHints = true;
            solveMask = Sudoku.NS_MASK;
            changeToSolveMode();                // widely reequips all solve params
            sudokuButton[3, 1].Focus();         // in box 2 

            // Shown after the focus change, so the board is already drawn behind the message box.
            MessageBox.Show(@"(De)Activate strategy ""Naked Single"" to see the difference.");

        }

        /// <summary>
        /// Four givens set up the Hidden Single example; cell [1, 0] (column 1, row 0) is focused.
        /// </summary>
        private void HS_Sample_Click(object sender, EventArgs e)
        {
            sudoku.resetSudoku();

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N1);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N3);
            
            sudoku.setFixed(Sudoku.colIndex.C4, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N2);
            
            sudoku.setFixed(Sudoku.colIndex.C7, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N2);
           
            // activate all possiblities
            showSolveHints = true;
            solveMask = Sudoku.NS_MASK;
            changeToSolveMode();                // widely reequips all solve params
            sudokuButton[1, 0].Focus();         // in box 2 

            MessageBox.Show(@"Activate strategy ""Hidden Single"" to see the difference.");
        }

        /// <summary>
        /// Five givens set up the Pointing Pair example; focus goes to column 1, row 3.
        /// </summary>
        private void PP_Sample_Click(object sender, EventArgs e)
        {
            sudoku.resetSudoku();

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N1);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N2);

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N3);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N4);

            sudoku.setFixed(Sudoku.colIndex.C4, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N5);

            // activate all possiblities
            showSolveHints = true;
            solveMask = Sudoku.NS_MASK;
            changeToSolveMode();                // widely reequips all solve params
            sudokuButton[1, 3].Focus();         // in box 2 

            MessageBox.Show(@"Activate strategy ""Pointing Pair"" to see the difference.");
        }

        /// <summary>
        /// Seven givens set up the Naked Pair example, with focus on column 1, row 0.
        /// </summary>
        private void NP_Sample_Click(object sender, EventArgs e)
        {
            sudoku.resetSudoku();

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N1);
            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N7);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N2);

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N3);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N4);
            sudoku.setFixed(Sudoku.colIndex.C4, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N5);
            sudoku.setFixed(Sudoku.colIndex.C5, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N6);

            // activate all possiblities
            showSolveHints = true;
            solveMask = Sudoku.NS_MASK;
            changeToSolveMode();                // widely reequips all solve params
            sudokuButton[1, 0].Focus();         // in box 2 

            MessageBox.Show(@"Activate strategy ""Naked Pair"" to see the difference.");
        }

        /// <summary>
        /// Six givens set up the Hidden Pair example, with focus on column 1, row 0.
        /// </summary>
        private void HP_Sample_Click(object sender, EventArgs e)
        {
            sudoku.resetSudoku();

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N1);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N2);

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N3);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N4);
            
            sudoku.setFixed(Sudoku.colIndex.C4, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N5);
            sudoku.setFixed(Sudoku.colIndex.C5, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N6);

            // activate all possiblities
            showSolveHints = true;
            solveMask = Sudoku.NS_MASK;
            changeToSolveMode();                // widely reequips all solve params
            sudokuButton[1, 0].Focus();         // in box 2 

            MessageBox.Show(@"Activate strategy ""Hidden Pair"" to see the difference.");
        }

        private void XW_Sample_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Places the same six givens as the Hidden Pair sample, then asks the user to switch on
        /// Naked Triple.
        /// </summary>
        private void NT_Sample_Click(object sender, EventArgs e)
        {

            sudoku.resetSudoku();

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N1);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N2);

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N3);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N4);
            
            sudoku.setFixed(Sudoku.colIndex.C4, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N5);
            sudoku.setFixed(Sudoku.colIndex.C5, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N6);

            // activate all possiblities
            showSolveHints = true;
            solveMask = Sudoku.NS_MASK;
            changeToSolveMode();                // widely reequips all solve params
            sudokuButton[1, 0].Focus();         // in box 2 

            MessageBox.Show(@"Activate strategy ""Naked Triple"" to see the difference.");

        }

        /// <summary>
        /// Places the same six givens again and asks the user to switch on Hidden Triple.
        /// </summary>
        private void HT_Sample_Click(object sender, EventArgs e)
        {
            sudoku.resetSudoku();

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N1);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N2);

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N3);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N4);
            
            sudoku.setFixed(Sudoku.colIndex.C4, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N5);
            sudoku.setFixed(Sudoku.colIndex.C5, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N6);

            // activate all possiblities
            showSolveHints = true;
            solveMask = Sudoku.NS_MASK;
            changeToSolveMode();                // widely reequips all solve params
            sudokuButton[1, 0].Focus();         // in box 2 

            MessageBox.Show(@"Activate strategy ""Hidden Triple"" to see the difference.");
        }

        private void SF_Sample_Click(object sender, EventArgs e)
        {
        }

        private void NQ_Sample_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Places the same six givens, focuses column 5, row 1 and asks the user to switch on
        /// Hidden Quad.
        /// </summary>
        private void HQ_Sample_Click(object sender, EventArgs e)
        {
            sudoku.resetSudoku();

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N1);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N2);

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N3);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N4);
            
            sudoku.setFixed(Sudoku.colIndex.C4, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N5);
            sudoku.setFixed(Sudoku.colIndex.C5, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N6);

            // activate all possiblities
            showSolveHints = true;
            solveMask = Sudoku.NS_MASK;
            changeToSolveMode();                // widely reequips all solve params
            sudokuButton[5, 1].Focus();         // in box 2 

            MessageBox.Show(@"Activate strategy ""Hidden Quad"" to see the difference.");
        }

        /// <summary>
        /// The Jelly-Fish sample loads the demo puzzle.
        /// </summary>
        private void JF_Sample_Click(object sender, EventArgs e)
        {
            demoSession();
        }



        /// <summary>
        /// Loads a puzzle of givens and solves it with every strategy, so the strategies alone
        /// leave open cells for the Backtracking button to work on.
        /// </summary>
        private void BT_Sample_Click(object sender, EventArgs e)
        {
            sudoku.resetSudoku();
            sudoku.setFixed(Sudoku.colIndex.C5, Sudoku.rowIndex.R1, Sudoku.sudoNumber.N8);

            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N1);
            sudoku.setFixed(Sudoku.colIndex.C4, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N7);
            sudoku.setFixed(Sudoku.colIndex.C6, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N6);
            sudoku.setFixed(Sudoku.colIndex.C7, Sudoku.rowIndex.R2, Sudoku.sudoNumber.N8);

            sudoku.setFixed(Sudoku.colIndex.C2, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N6);
            sudoku.setFixed(Sudoku.colIndex.C4, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N5);
            sudoku.setFixed(Sudoku.colIndex.C6, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N2);
            sudoku.setFixed(Sudoku.colIndex.C8, Sudoku.rowIndex.R3, Sudoku.sudoNumber.N3);

            sudoku.setFixed(Sudoku.colIndex.C2, Sudoku.rowIndex.R4, Sudoku.sudoNumber.N4);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R4, Sudoku.sudoNumber.N7);
            sudoku.setFixed(Sudoku.colIndex.C7, Sudoku.rowIndex.R4, Sudoku.sudoNumber.N3);
            sudoku.setFixed(Sudoku.colIndex.C8, Sudoku.rowIndex.R4, Sudoku.sudoNumber.N1);

            sudoku.setFixed(Sudoku.colIndex.C1, Sudoku.rowIndex.R5, Sudoku.sudoNumber.N1);
            sudoku.setFixed(Sudoku.colIndex.C9, Sudoku.rowIndex.R5, Sudoku.sudoNumber.N6);

            sudoku.setFixed(Sudoku.colIndex.C2, Sudoku.rowIndex.R6, Sudoku.sudoNumber.N8);
            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R6, Sudoku.sudoNumber.N5);
            sudoku.setFixed(Sudoku.colIndex.C7, Sudoku.rowIndex.R6, Sudoku.sudoNumber.N7);
            sudoku.setFixed(Sudoku.colIndex.C8, Sudoku.rowIndex.R6, Sudoku.sudoNumber.N2);

            sudoku.setFixed(Sudoku.colIndex.C2, Sudoku.rowIndex.R7, Sudoku.sudoNumber.N3);
            sudoku.setFixed(Sudoku.colIndex.C4, Sudoku.rowIndex.R7, Sudoku.sudoNumber.N9);
            sudoku.setFixed(Sudoku.colIndex.C6, Sudoku.rowIndex.R7, Sudoku.sudoNumber.N1);
            sudoku.setFixed(Sudoku.colIndex.C8, Sudoku.rowIndex.R7, Sudoku.sudoNumber.N4);

            sudoku.setFixed(Sudoku.colIndex.C3, Sudoku.rowIndex.R8, Sudoku.sudoNumber.N9);
            sudoku.setFixed(Sudoku.colIndex.C4, Sudoku.rowIndex.R8, Sudoku.sudoNumber.N8);
            sudoku.setFixed(Sudoku.colIndex.C6, Sudoku.rowIndex.R8, Sudoku.sudoNumber.N3);
            sudoku.setFixed(Sudoku.colIndex.C7, Sudoku.rowIndex.R8, Sudoku.sudoNumber.N2);

            sudoku.setFixed(Sudoku.colIndex.C5, Sudoku.rowIndex.R9, Sudoku.sudoNumber.N5);

            // activate all possiblities
            showSolveHints = true;
            // ALL_MASK replaces the Naked Single default used by the other samples.
            solveMask = Sudoku.ALL_MASK;
            changeToSolveMode();                // widely reequips all solve params
            sudokuButton[0, 1].Focus();         // in box 4 

            MessageBox.Show(@"Use the button ""Backtracking"" to see the difference.");
        }

        // function is triggered when start button is clicked
        private void buttonBacktracking_Click(object sender, EventArgs e)
        {
            // Mode and strategy controls are disabled during the search, but the grid stays
            // active; focusing a cell cancels the worker.
            panelMode.Enabled = false;
            panelStrategy.Enabled = false;
            panelProgressBar.Visible = true;

            // prepareBacktracking decides whether a background search is needed; when it returns
            // false the result is applied at once and the controls are restored on this thread.
            if (sudoku.prepareBacktracking() == true)
            {
                // initialize the progress bar: one step per cell
                progressBar1.Maximum = 81;
                progressBar1.Step = 1;
                progressBar1.Value = 0;
                // The worker runs DoWork on a pool thread; RunWorkerCompleted then runs back on
                // the UI thread and re-enables the controls.
                backtracker.RunWorkerAsync();
            }
            else
            {
                // Without a background run the result is applied right away and the grid redrawn
                // without re-running the strategies.
                sudoku.applyBacktrackingResult();
                redrawSudoku(false);     // no second doSudoku
                panelMode.Enabled = true;
                panelStrategy.Enabled = true;
                panelProgressBar.Visible = false;
            }
        }

        // backtracking as background process
        private void backtracker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The update delegate is built once and reused for all 81 cells; it captures row and
            // col as variables, not as values.
            Action UpdateSudokuButtonAction = null; 

            // the update action reads the current cell, so the
            // loop variables are shared with it
            int row, col;
            for (row = 0; row < 9; row++)
            {
                for (col = 0; col < 9; col++)
                {
                    // Cancellation is checked before each of the 81 cells; returning early still
                    // raises RunWorkerCompleted, which applies whatever result exists.
                    if (backtracker.CancellationPending == true)
                    {
                        return;
                    }
                    // Cells are searched in row-major order, one engine call per cell, on the
                    // worker thread.
                    sudoku.doBacktracking((Sudoku.colIndex)(col), (Sudoku.rowIndex)(row));

                    // Update the GUI via invoke
                    if (UpdateSudokuButtonAction == null)
                    {
                        // The lambda reads the shared row and col when it runs; Invoke waits for
                        // it to finish, so they still hold the cell just processed.
                        UpdateSudokuButtonAction = () =>
                        {
                            // progress: one step more
                            progressBar1.PerformStep();

                            playground.SuspendLayout();

                            // Same branch order as normalizePlayground, applied to a single cell
                            // so the grid fills in as the search advances.
                            if (sudoku.getFixed((Sudoku.colIndex)col, (Sudoku.rowIndex)row) != 0)
                            {
                                markFixed(col, row);
                            }
                            else if (sudokuMode == true)
                            {
                                if (showCreateHints == true)
                                {
                                    markOpenColored(col, row);
                                }
                                else
                                {
                                    markOpenGrey(col, row);
                                }
                            }
                            else if (sudoku.getTrial((Sudoku.colIndex)col, (Sudoku.rowIndex)row) != 0)
                            {
                                markTrial(col, row);
                            }
                            else if (showSolveHints == true)
                            {
                                markOpenColored(col, row);
                            }
                            else
                            {
                                markOpenGrey(col, row);
                            }

                            playground.ResumeLayout(false);
                            playground.PerformLayout();
                        };
                    }

                    // Invoke runs the update on the UI thread, which owns the controls, and blocks
                    // the worker until the cell is drawn.
                    this.Invoke(UpdateSudokuButtonAction);
                }
            }
        }

        private void backtracker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork returns, whether it finished all 81 cells or
            // stopped on cancellation.
            panelProgressBar.Visible = false;

            panelMode.Enabled = true;
            panelStrategy.Enabled = true;
            
            // The engine result is applied here rather than in DoWork, so the model change and the
            // final redraw both happen on the UI thread.
            sudoku.applyBacktrackingResult();

            // so a step-by-step back is not yet possible after backtracking
            stepByStepStep = -1;

            // Statistics shown afterwards include the backtracking counters read by showStatistic.
            redrawSudoku(false);     // no second doSudoku

        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Only requests cancellation; the worker stops at its next per-cell check and the
            // completed handler restores the form.
            backtracker.CancelAsync();
        }

        private void buttonInfo_Click(object sender, EventArgs e)
        {
            // A new about window is created and shown modeless on each click, and the field keeps
            // only the latest one.
            Author = new FormAbout();
            Author.Show();


        }

    } // end of class GUI	

} // end of namespace SudokuProject
