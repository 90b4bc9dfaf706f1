/*
 * Tests the Sudoku engine without the GUI. Load enters a puzzle's givens with setFixed and renews
 * them, then each test calls exclusion, validity or backtracking methods and checks counters and
 * per-cell candidates. Puzzles holds boards shared with the GUI tests, written as nine-character
 * rows from the top; a digit is read by subtracting '0'.
 */
using Xunit;
using static SudokuProject.Sudoku;

namespace SudokuProject.Tests
{
    /// <summary>Puzzles as rows from the top, '|' between rows, '.' for an open cell</summary>
    internal static class Puzzles
    {
        /// <summary>A whole solution, the one of Strategies</summary>
        public const string Pattern = "123456789|456789123|789123456|234567891|567891234|891234567|345678912|678912345|912345678";

        /// <summary>Pattern with open cells, on which every strategy alone finds something</summary>
        public const string Strategies = "1..45.78.|.56789123|78.1..456|2.4.67.9.|....91234|8912.4..7|34567..1.|6...123.5|...345.78";

        /// <summary>The sample of the "BT Sample" button, which the strategies alone don't solve</summary>
        public const string Backtracking = "....8....|..17.68..|.6.5.2.3.|.47...31.|1.......6|.85...72.|.3.9.1.4.|..98.32..|....5....";

        /// <summary>The last cell of the first row has no candidate left</summary>
        public const string Conflict = "12345678.|........9";
    }

    public class SudokuTests
    {
        /// <summary>
        /// Every row string must hold nine characters, since each row is read up to column 8;
        /// missing rows stay open. renewAllFixed runs once, after all givens are set.
        /// </summary>
        private static Sudoku Load(string puzzle)
        {
            Sudoku sudoku = new Sudoku();
            string[] rows = puzzle.Split('|');
            for (int row = 0; row < rows.Length; row++)
            {
                for (int col = 0; col < 9; col++)
                {
                    if (rows[row][col] != '.')
                    {
                        // The cast relies on N1 to N9 having the values 1 to 9.
                        sudoku.setFixed((colIndex)col, (rowIndex)row, (sudoNumber)(rows[row][col] - '0'));
                    }
                }
            }
            sudoku.renewAllFixed();
            return sudoku;
        }

        private static bool IsCandidate(Sudoku sudoku, int col, int row, int number)
        {
            // getNumber yields NO_NUMBER for a number already excluded at that cell.
            return sudoku.getNumber((colIndex)col, (rowIndex)row, (sudoNumber)number) != sudoNumber.NO_NUMBER;
        }

        /// <summary>
        /// Each mask runs alone on the Strategies board and must return its own scan hint, applying
        /// exactly one scan that shrinks the candidates.
        /// </summary>
        [Theory]
        [InlineData(NS_MASK, (int)hint.NS_SCAN)]
        [InlineData(HS_MASK, (int)hint.HS_SCAN)]
        [InlineData(PP_MASK, (int)hint.PP_SCAN)]
        [InlineData(NP_MASK, (int)hint.NP_SCAN)]
        [InlineData(HP_MASK, (int)hint.HP_SCAN)]
        [InlineData(XW_MASK, (int)hint.XW_SCAN)]
        [InlineData(NT_MASK, (int)hint.NT_SCAN)]
        [InlineData(HT_MASK, (int)hint.HT_SCAN)]
        [InlineData(SF_MASK, (int)hint.SF_SCAN)]
        [InlineData(NQ_MASK, (int)hint.NQ_SCAN)]
        [InlineData(HQ_MASK, (int)hint.HQ_SCAN)]
        [InlineData(JF_MASK, (int)hint.JF_SCAN)]
        public void EachStrategyRemovesCandidatesButNoneOfTheSolution(int mask, int strategy)
        {
            Sudoku sudoku = Load(Puzzles.Strategies);
            int before = sudoku.gCandidateCount;

            Assert.Equal((hint)strategy, sudoku.doNextExclusion(mask, true));
            Assert.True(sudoku.gCandidateCount < before);
            Assert.Equal(1, sudoku.gSumOfAppliedScans);
            // No scan may remove a solution digit; Pattern's index row * 10 + col skips the
            // separators, so row 1, column 2 reads index 12.
            for (int row = 0; row < 9; row++)
            {
                for (int col = 0; col < 9; col++)
                {
                    Assert.True(IsCandidate(sudoku, col, row, Puzzles.Pattern[row * 10 + col] - '0'));
                }
            }
        }

        [Fact]
        public void ACellWithoutCandidatesIsAConflictAndStopsBacktracking()
        {
            // R1 holds 1 to 8 and R2 holds a 9 in C9, so C9, R1 has nothing left. That counts as
            // one conflict and makes prepareBacktracking refuse.
            Sudoku sudoku = Load(Puzzles.Conflict);

            Assert.Equal(0, sudoku.getNumberCount(colIndex.C9, rowIndex.R1));
            Assert.Equal(1, sudoku.gConflictCount);
            Assert.False(sudoku.prepareBacktracking());
        }

        [Fact]
        public void GivensAndTrialsOverExcludedNumbersAreInvalid()
        {
            // The given 1 at C1, R1 excludes 1 across row R1, so C9, R1 refuses it, while a 2 at
            // C1, R9 is accepted.
            Sudoku sudoku = Load("1........");
            Assert.Equal(sudoNumber.NO_NUMBER, sudoku.getNumber(colIndex.C9, rowIndex.R1, sudoNumber.N1));

            Assert.False(sudoku.setFixed(colIndex.C9, rowIndex.R1, sudoNumber.N1));
            Assert.False(sudoku.isFixedValid(colIndex.C9, rowIndex.R1));
            Assert.True(sudoku.setFixed(colIndex.C1, rowIndex.R9, sudoNumber.N2));
            Assert.True(sudoku.isFixedValid(colIndex.C1, rowIndex.R9));

            // Trials follow the same rule: C3, R3 shares the box of C1, R1 and refuses a 1, while
            // C5, R5 shares no row, column or box with it.
            Assert.False(sudoku.setTrial(colIndex.C3, rowIndex.R3, sudoNumber.N1));
            Assert.False(sudoku.isTrialValid(colIndex.C3, rowIndex.R3));
            Assert.True(sudoku.setTrial(colIndex.C5, rowIndex.R5, sudoNumber.N1));
            Assert.True(sudoku.isTrialValid(colIndex.C5, rowIndex.R5));
        }

        [Fact]
        public void RemovingAGivenOrATrialRebuildsTheCandidates()
        {
            Sudoku sudoku = Load("1........");
            // renewAllTrial applies the trial 9 at C9, R9 to its column, removing 9 from C9, R1.
            sudoku.setTrial(colIndex.C9, rowIndex.R9, sudoNumber.N9);
            sudoku.renewAllTrial();
            Assert.False(IsCandidate(sudoku, 8, 0, 9));

            sudoku.unsetFixed(colIndex.C1, rowIndex.R1);
            Assert.True(IsCandidate(sudoku, 8, 0, 1));
            Assert.Equal(0, sudoku.gFixedCount);

            // With the given gone and the trial unset, no exclusion remains: 9 × 81 = 729
            // candidates.
            sudoku.renewAllTrial();
            sudoku.unsetTrial(colIndex.C9, rowIndex.R9);
            Assert.Equal(9 * 81, sudoku.gCandidateCount);
            Assert.True(IsCandidate(sudoku, 8, 0, 9));
            Assert.Equal(sudoNumber.NO_NUMBER, sudoku.getTrial(colIndex.C9, rowIndex.R9));
        }

        [Fact]
        public void NextExclusionReturnsNoneAndKeepsTheCountsWhenNoStrategyHelps()
        {
            // None of these four strategies finds anything on the Backtracking board, so the call
            // returns NONE and leaves every count unchanged.
            Sudoku sudoku = Load(Puzzles.Backtracking);
            int before = sudoku.gCandidateCount;

            Assert.Equal(hint.NONE, sudoku.doNextExclusion(NS_MASK | XW_MASK | SF_MASK | JF_MASK, true));
            Assert.Equal(before, sudoku.gCandidateCount);
            Assert.Equal(0, sudoku.gSumOfAppliedScans);
            Assert.Equal(0, sudoku.gNakedSingleApplied);
        }

        [Fact]
        public void BacktrackingRemovesTheCandidatesThatLeadToNoSolution()
        {
            Sudoku sudoku = Load(Puzzles.Backtracking);
            // Applying all strategies still leaves C1, R1 undecided.
            sudoku.applyAdditionalExclusions(ALL_MASK);
            Assert.True(sudoku.getNumberCount(colIndex.C1, rowIndex.R1) > 1);

            Assert.True(sudoku.prepareBacktracking());
            // Backtracking at C1, R1 drops every number that leads to no solution, leaving only 3,
            // marked with BT_SCAN.
            sudoku.doBacktracking(colIndex.C1, rowIndex.R1);

            Assert.Equal(1, sudoku.getNumberCount(colIndex.C1, rowIndex.R1));
            Assert.True(IsCandidate(sudoku, 0, 0, 3));
            Assert.Equal(hint.BT_SCAN, sudoku.getHint(colIndex.C1, rowIndex.R1));
            Assert.True(sudoku.gBacktrackingVictims > 0);
        }
    }
}
