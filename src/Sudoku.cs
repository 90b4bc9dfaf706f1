/*
 * Holds one sudoku as a cube of layers per cell and narrows its candidates with logic strategies
 * and backtracking. Each cell has nine candidate layers plus layers for a candidate count, a hint
 * code, a unique value, a trial number and a fixed number. Givens and trials are placed through
 * setSingle, which strikes the number from the cell's column, row and box. The unset methods
 * rebuild the grid by replaying fixed numbers before trials. doNextExclusion tries the strategies
 * in a fixed order; each one reads the cube, gathers eliminations in the shared tempCube, and
 * sometimes routes them through the shared workArray before copying them back. Backtracking uses
 * preparedCube and workCube as scratch copies, and the public g-counters carry counts and
 * statistics out to callers.
 */
using System.Windows.Forms;

namespace SudokuProject {
    /// <summary>
    /// Every cube here is indexed as [column, row, layer]. The layers follow zIndex, and all
    /// positions run from 0 to 8.
    /// </summary>
    class Sudoku {
        /// <summary>
        /// The live puzzle. Its third dimension is zIndex.LAST (14): layers 0 to 8 are candidates,
        /// then NUMBER_COUNT, HINT, UNIQUE, TRIAL and FIXED.
        /// </summary>
        private sudoNumber[,,] mainCube = new sudoNumber[ 9, 9, (int)zIndex.LAST ];
        /// <summary>
        /// Scratch copy used by every strategy. It has only the nine candidate layers, and
        /// temp2cube copies only those back, so HINT marks written into the real cube during a scan
        /// are kept.
        /// </summary>
        private sudoNumber[,,] tempCube = new sudoNumber[ 9, 9, 9 ];
        /// <summary>
        /// Copy of mainCube that prepareBacktracking runs all strategies on. doBacktracking then
        /// uses it as the starting point for each candidate test.
        /// </summary>
        private sudoNumber[,,] preparedCube = new sudoNumber[ 9, 9, (int)zIndex.LAST ];
        /// <summary>
        /// Throwaway cube for doBacktracking. It is refilled from preparedCube before each
        /// candidate of the chosen cell is tried.
        /// </summary>
        private sudoNumber[,,] workCube = new sudoNumber[ 9, 9, (int)zIndex.LAST ];
        /// <summary>
        /// Nine-by-nine slice of one unit. For the subset scans the first index is the cell's
        /// position in a column, row or box and the second is the number layer. For the fish scans
        /// the first index is a line and the second a crossing line, for one fixed number.
        /// </summary>
        private sudoNumber[,] workArray = new sudoNumber[ 9, 9 ];

        /// <summary>
        /// R1 to R9 carry the values 0 to 8, so a cast gives the array index directly; loops step
        /// them with ++ and += 3.
        /// </summary>
        public enum rowIndex : int {
            R1, R2, R3, R4, R5, R6, R7, R8, R9
        }

        public enum colIndex : int {
            C1, C2, C3, C4, C5, C6, C7, C8, C9
        }

        /// <summary>
        /// NO_NUMBER is 0 and N1 to N9 are 1 to 9. A candidate layer z holds z + 1 while that
        /// number is still possible and NO_NUMBER once it is ruled out. The same type also carries
        /// counts and hint codes by casting.
        /// </summary>
        public enum sudoNumber : int {
            NO_NUMBER, N1, N2, N3, N4, N5, N6, N7, N8, N9
        }

        /// <summary>
        /// N1 to N9 are 0 to 8, the candidate layer indices. NUMBER_COUNT is 9, HINT 10, UNIQUE 11,
        /// TRIAL 12 and FIXED 13. LAST (14) only sizes the third dimension.
        /// </summary>
        public enum zIndex : int {
            N1, N2, N3, N4, N5, N6, N7, N8,  N9, NUMBER_COUNT,
            HINT, UNIQUE, TRIAL, FIXED,
            LAST
        }

        /// <summary>
        /// The values are stored in the HINT layer cast to sudoNumber, so getHint casts them back.
        /// </summary>
        public enum hint : int {
            /// <summary>
            /// NONE is 0, the same value as NO_NUMBER, so a HINT layer that was never marked reads
            /// back as NONE. BT_SCAN is 17, past the named sudoNumber values, which the cast still
            /// allows.
            /// </summary>
            NONE, YOUR_TRIAL, NS_SCAN, HS_SCAN, COL_SCAN, ROW_SCAN, BOX_SCAN,
            PP_SCAN, NP_SCAN, HP_SCAN, XW_SCAN,
            NT_SCAN, HT_SCAN, SF_SCAN,
            NQ_SCAN, HQ_SCAN, JF_SCAN,
            BT_SCAN
        }

        /// <summary>
        /// One bit per strategy for the strategies argument of doNextExclusion. ALL_MASK, 4095 or
        /// 2^12 - 1, sets all twelve bits from NS_MASK to JF_MASK. No bit exists for backtracking,
        /// which runs only through its own methods.
        /// </summary>
        public const int NONE     =    0;
        public const int NS_MASK  =    1;        // for range tests
        public const int HS_MASK  =    2;
        public const int PP_MASK  =    4;
        public const int NP_MASK  =    8;
        public const int HP_MASK  =   16;
        public const int XW_MASK  =   32;
        public const int NT_MASK  =   64;
        public const int HT_MASK  =  128;
        public const int SF_MASK  =  256;
        public const int NQ_MASK  =  512;
        public const int HQ_MASK  = 1024;
        public const int JF_MASK  = 2048;
        public const int ALL_MASK = 4095;

        private const int NOT_FOUND = 0;
        private const int FOUND = 1;

        /// <summary>
        /// Recomputed from scratch on every countCandidates call. gUniqueCount covers fixed cells
        /// plus every unfixed cell with exactly one candidate, gCandidateCount sums candidates of
        /// unfixed cells only, and gConflictCount counts unfixed cells with none left.
        /// </summary>
        public int gFixedCount;
        public int gTrialCount;
        public int gUniqueCount;
        public int gCandidateCount;
        public int gConflictCount;

        /// <summary>
        /// Raised at the start of each doNextExclusion call with statistic set and lowered again
        /// when that call finds nothing. It ends up counting the successful calls only.
        /// </summary>
        public int gSumOfAppliedScans;

        /// <summary>
        /// Each strategy has three counters. Count adds up what its scan method returned, whether
        /// or not candidates fell. Applied counts the statistic calls in which this strategy was
        /// the one that cut the candidate total. Victims adds up the candidates removed in those
        /// calls.
        /// </summary>
        public int gNakedSingleCount;
        public int gNakedSingleApplied;
        public int gNakedSingleVictims;

        public int gHiddenSingleCount;
        public int gHiddenSingleApplied;
        public int gHiddenSingleVictims;

        public int gPointingPairCount;
        public int gPointingPairApplied;
        public int gPointingPairVictims;

        public int gNakedPairCount;
        public int gNakedPairApplied;
        public int gNakedPairVictims;

        public int gHiddenPairCount;
        public int gHiddenPairApplied;
        public int gHiddenPairVictims;

        public int gXWingCount;
        public int gXWingApplied;
        public int gXWingVictims;

        public int gNakedTripleCount;
        public int gNakedTripleApplied;
        public int gNakedTripleVictims;

        public int gHiddenTripleCount;
        public int gHiddenTripleApplied;
        public int gHiddenTripleVictims;

        public int gSwordFishCount;
        public int gSwordFishApplied;
        public int gSwordFishVictims;

        public int gNakedQuadCount;
        public int gNakedQuadApplied;
        public int gNakedQuadVictims;

        public int gHiddenQuadCount;
        public int gHiddenQuadApplied;
        public int gHiddenQuadVictims;

        public int gJellyFishCount;
        public int gJellyFishApplied;
        public int gJellyFishVictims;

        /// <summary>
        /// prepareBacktracking sets Applied to 1. Victims adds up candidates removed both there and
        /// in doBacktracking.
        /// </summary>
        public int gBacktrackingApplied;
        public int gBacktrackingVictims;

        /// <summary>
        /// Starts with every cell holding all nine candidates and no fixed or trial number. The
        /// counters keep the zero that C# gives int fields.
        /// </summary>
        public Sudoku() {
            this.resetSudoku();
        }

        /// <summary>
        /// Layer z gets the number z + 1. For example, layer 4 holds N5, so a fresh cell has every
        /// number possible. The NUMBER_COUNT, HINT, UNIQUE, TRIAL and FIXED layers are left alone.
        /// </summary>
        private void resetNumberField( sudoNumber[,,] cube ) {
            
            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                    for ( int z = 0; z < 9; z++ ) {
                        cube[ (int)c, (int)r, z ] = (sudoNumber)(z + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Clears only the FIXED layer. The candidates that earlier givens struck stay struck until
        /// the number layers are reset.
        /// </summary>
        private void resetFixedField( sudoNumber[,,] cube ) {
           
            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                    cube[ (int)c, (int)r, (int)zIndex.FIXED ] = sudoNumber.NO_NUMBER;
                }
            }
        }

        /// <summary>
        /// Clears only the TRIAL layer of the given cube. Candidates and HINT marks left by earlier
        /// trials are not touched.
        /// </summary>
        private void resetTrialField( sudoNumber[,,] cube ) {
            
            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                    cube[ (int)c, (int)r, (int)zIndex.TRIAL ] = sudoNumber.NO_NUMBER;
                }
            }
        }

        /// <summary>
        /// Drops every trial mark in mainCube without rebuilding the candidates. Numbers already
        /// struck by those trials stay struck until renewAllFixed or unsetTrial rebuilds the grid.
        /// </summary>
        public void resetTrialField() {
            resetTrialField( this.mainCube );
        }

        /// <summary>
        /// Puts NUMBER_COUNT back to 9 (N9 cast) and empties HINT and UNIQUE. Hints and unique
        /// values from earlier analysis are discarded, so countCandidates and the strategies mark
        /// cells afresh.
        /// </summary>
        private void resetNumberCountFields( sudoNumber[,,] cube ) {
            
            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                    cube[ (int)c, (int)r, (int)zIndex.NUMBER_COUNT ] = sudoNumber.N9;
                    cube[ (int)c, (int)r, (int)zIndex.HINT         ] = sudoNumber.NO_NUMBER;
                    cube[ (int)c, (int)r, (int)zIndex.UNIQUE       ] = sudoNumber.NO_NUMBER;
                }
            }
        }

        /// <summary>
        /// Zeroes the per-strategy and backtracking statistics. The five g-counts of candidates are
        /// left alone because countCandidates rebuilds them itself.
        /// </summary>
        private void resetStrategyCounter() {
            this.gSumOfAppliedScans = 0;

            this.gNakedSingleCount  = 0;
            this.gNakedSingleApplied = 0;
            this.gNakedSingleVictims = 0;

            this.gHiddenSingleCount = 0;
            this.gHiddenSingleApplied = 0;
            this.gHiddenSingleVictims = 0;

            this.gPointingPairCount = 0;
            this.gPointingPairApplied = 0;
            this.gPointingPairVictims = 0;

            this.gNakedPairCount = 0;
            this.gNakedPairApplied = 0;
            this.gNakedPairVictims = 0;

            this.gHiddenPairCount = 0;
            this.gHiddenPairApplied = 0;
            this.gHiddenPairVictims = 0;

            this.gXWingCount = 0;
            this.gXWingApplied = 0;
            this.gXWingVictims = 0;

            this.gNakedTripleCount = 0;
            this.gNakedTripleApplied = 0;
            this.gNakedTripleVictims = 0;

            this.gHiddenTripleCount = 0;
            this.gHiddenTripleApplied = 0;
            this.gHiddenTripleVictims = 0;

            this.gSwordFishCount = 0;
            this.gSwordFishApplied = 0;
            this.gSwordFishVictims = 0;

            this.gNakedQuadCount = 0;
            this.gNakedQuadApplied = 0;
            this.gNakedQuadVictims = 0;

            this.gHiddenQuadCount = 0;
            this.gHiddenQuadApplied = 0;
            this.gHiddenQuadVictims = 0;

            this.gJellyFishCount = 0;
            this.gJellyFishApplied = 0;
            this.gJellyFishVictims = 0;

            this.gBacktrackingApplied = 0;
            this.gBacktrackingVictims = 0;
        }

        /// <summary>
        /// Rebuilds mainCube as an empty grid. No counters are reset and countCandidates is not
        /// run, so the g-fields keep their old values until a renew or strategy call recounts.
        /// </summary>
        public void resetSudoku() {
            this.resetNumberField( this.mainCube );
            this.resetFixedField( this.mainCube );
            this.resetTrialField( this.mainCube );
            this.resetNumberCountFields( this.mainCube );
        }

        // ------------------------------------------------------------------
        // temporary machinery, used by calculation methods

        private void cube2temp( sudoNumber[,,] cube ) {
           
            // Copies the nine candidate layers of cube into tempCube. Strategies then read the
            // unchanged cube while writing their eliminations into tempCube, so every find in one
            // pass is judged against the state from before the pass.
            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                    for ( int z = 0; z < 9; z++ ) {
                        this.tempCube[ (int)c, (int)r, z ] = cube[ (int)c, (int)r, z ];
                    }
                }
            }
        }

        private void temp2cube( sudoNumber[,,] cube ) {
            
            // Writes tempCube's candidate layers back over cube. The count, hint, unique, trial
            // and fixed layers are outside the copied range and keep what was written into cube
            // directly.
            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                    for ( int z = 0; z < 9; z++ ) {
                        cube[ (int)c, (int)r, z ] = this.tempCube[ (int)c, (int)r, z ];
                    }
                }
            }
        }

        // ------------------------------------------------------------------
        // analyzing the sudoku, number of candidates and strategies to do

        private void countCandidates( sudoNumber[,,] cube, hint strategy ) {
            // Walks all 81 cells, refreshes the g-counts, and records each unfixed cell's
            // candidate count and, if single, its value. Fixed cells add to the fixed and unique
            // counts, and their NUMBER_COUNT and UNIQUE layers are not rewritten. The strategy
            // argument is written into HINT for newly single cells; hint.NONE writes 0, which
            // leaves HINT empty.
            int z, count;
            sudoNumber v = sudoNumber.NO_NUMBER;

            // The counts are zeroed on every call, so they always describe the cube last counted,
            // whichever cube that was.
            this.gFixedCount     = 0;
            this.gTrialCount     = 0;
            this.gUniqueCount    = 0;
            this.gCandidateCount = 0;
            this.gConflictCount  = 0;

            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                    // A fixed cell counts as solved and is skipped for candidates. setSingle has
                    // already left its one number in place.
                    if ( cube[ (int)c, (int)r, (int)zIndex.FIXED ] != sudoNumber.NO_NUMBER ) {
                        this.gFixedCount++;
                        this.gUniqueCount++;
                    }
                    else {
                        // Trial cells are still counted as candidate cells below. After setSingle
                        // they hold one candidate, so they also count as unique.
                        if ( cube[ (int)c, (int)r, (int)zIndex.TRIAL ] != sudoNumber.NO_NUMBER ) {
                            this.gTrialCount++;
                        }
                        count = 0;
                        // The limit is NUMBER_COUNT (9), so only the candidate layers are read.
                        for ( z = 0; z < (int)zIndex.NUMBER_COUNT; z++ ) {
                            if ( cube[ (int)c, (int)r, z ] != sudoNumber.NO_NUMBER ) {
                                count++;
                                // v ends on the highest surviving number, which is the only one
                                // when count is 1. For candidates {2, 7}, count is 2 and v is N7,
                                // but v is then not used.
                                v = (sudoNumber)( z + 1 );
                            }
                        }
                        this.gCandidateCount += count;
                        // An unfixed cell with no candidate left counts as a conflict.
                        // hasASolution and prepareBacktracking use that to give up on the current
                        // grid.
                        if ( count == 0 ) {
                            this.gConflictCount++;
                        }
                        // A single candidate makes the cell unique. Its value goes to UNIQUE, and
                        // HINT is written only if no earlier step marked it, so the first reason
                        // given for a cell is kept.
                        if ( count == 1 ) {
                            this.gUniqueCount++;
                            cube[ (int)c, (int)r, (int)zIndex.UNIQUE ] = v;
                            if ( cube[ (int)c,  (int)r, (int)zIndex.HINT ] == sudoNumber.NO_NUMBER ) {
                                cube[ (int)c, (int)r, (int)zIndex.HINT ] = (sudoNumber)strategy;
                            }
                        }
                        // The count is stored cast to sudoNumber, for example 3 as N3.
                        // getNumberCount and the backtracking cell choice read it back as an int.
                        cube[ (int)c, (int)r, (int)zIndex.NUMBER_COUNT ] = (sudoNumber)count;
                    }
                }
            }
        }

        // ------------------------------------------------------------------
        // setting fixed and trials

        private void setSingle( sudoNumber[,,] cube, colIndex col, rowIndex row, sudoNumber sudokuNumber ) {
            // Places one number in a cell by striking it from the column, row and box, then
            // emptying the cell except for that number. Callers mark FIXED or TRIAL themselves;
            // this method touches only the candidate layers.
            int deltaRow, deltaCol;
            int z, index;

            // the sudoNumber cannot belongs to this field
            index = (int)sudokuNumber - 1;
            // If the number is already ruled out here, nothing changes. This keeps repeated finds
            // in one scan pass from acting twice on tempCube.
            if ( cube[ (int)col, (int)row, index ] == sudoNumber.NO_NUMBER ) {
                return;
            }

            // clear in the column
            for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                // These three clears also remove the number from this cell. The final assignment
                // puts it back once the rest of the cell is emptied.
                cube[ (int)col, (int)r, index ] = sudoNumber.NO_NUMBER;
            }
            // clear in the row
            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                cube[ (int)c, (int)row, index ] = sudoNumber.NO_NUMBER;
            }

            // clear in the box
            deltaCol = (int)col / 3 * 3;
            // Rounding down to a multiple of three gives the box origin. For column 4 and row 7
            // this gives 3 and 6, so columns 3 to 5 and rows 6 to 8 are cleared.
            deltaRow = (int)row / 3 * 3;
            for ( int c = 0; c < 3; c++ ) {
                for ( int r = 0; r < 3; r++ ) {
                    cube[ deltaCol + c, deltaRow + r, index ] = sudoNumber.NO_NUMBER;
                }
            }

            // clear this field
            for ( z = 0; z < (int)zIndex.NUMBER_COUNT; z++ ) {
                // Every other candidate of the placed cell is removed, leaving it with exactly
                // one.
                cube[ (int)col, (int)row, z ] = sudoNumber.NO_NUMBER;
            }

            // set sudoNumber in this field
            cube[ (int)col, (int)row, (int)sudokuNumber - 1 ] = sudokuNumber;
        }

        /// <summary>
        /// Marks the cell as a given and drops any trial there. It returns false when the number is
        /// no longer a candidate, in which case the FIXED mark stays set but the grid is not
        /// changed.
        /// </summary>
        private bool setFixed( sudoNumber[,,] cube, colIndex col, rowIndex row, sudoNumber sudokuNumber ) {

            // mark fixed field
            cube[ (int)col, (int)row, (int)zIndex.FIXED ] = sudokuNumber;
            // A fixed cell carries no trial, so later replay loops treat the cell only as a given.
            cube[ (int)col, (int)row, (int)zIndex.TRIAL ] = sudoNumber.NO_NUMBER;

            // check if = valid
            if ( cube[ (int)col, (int)row, (int)sudokuNumber - 1 ] == sudoNumber.NO_NUMBER ) {
                // No candidate is struck in this case. isFixedValid can then report that the given
                // conflicts.
                return false;
            }

            // set single
            this.setSingle( cube, col, row, sudokuNumber );
            return true;
        }

        /// <summary>
        /// Works on mainCube and does not recount. Callers need renewAllFixed or a strategy step
        /// before reading counts.
        /// </summary>
        public bool setFixed( colIndex col, rowIndex row, sudoNumber sudokuNumber ) {
            return this.setFixed( this.mainCube, col, row, sudokuNumber );
        }

        /// <summary>
        /// Compares the cell's fixed number with its own candidate layer. setSingle leaves the
        /// placed number at layer n - 1, and a rejected given finds NO_NUMBER there. For example, a
        /// fixed N5 checks layer 4.
        /// </summary>
        public bool isFixedValid( colIndex col, rowIndex row ) {
            sudoNumber n;

            n = this.mainCube[ (int)col, (int)row, (int)zIndex.FIXED ];
            // The index (int)n - 1 expects n to be one of N1 to N9.
            if ( n == this.mainCube[ (int)col, (int)row, (int)n - 1 ] ) {
                return true;
            } else {
                return false;
            }

        }

        /// <summary>
        /// Removing a given cannot un-strike candidates in place, so the whole grid is rebuilt from
        /// the remaining FIXED layer.
        /// </summary>
        public void unsetFixed( colIndex col, rowIndex row ) {
            this.mainCube[ (int)col, (int)row, (int)zIndex.FIXED ] = sudoNumber.NO_NUMBER;
            this.renewAllFixed();
        }

        /// <summary>
        /// Rebuilds mainCube from its givens alone. Candidates, counts, HINT and UNIQUE are reset
        /// and every fixed number is replayed. Trial marks remain in the TRIAL layer but are not
        /// replayed here; renewAllTrial does that on top of this result.
        /// </summary>
        public void renewAllFixed() {
            sudoNumber n;
            // Fixed layers survive this reset, so they serve as the list of givens to replay.
            this.resetNumberField( this.mainCube );
            this.resetNumberCountFields( this.mainCube );
            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                    // Cells are replayed in column-major order. A given that clashes with an
                    // earlier one makes setFixed return false and leaves that cell's candidates as
                    // they were.
                    if ( ( n = this.mainCube[ (int)c, (int)r, (int)zIndex.FIXED ] ) != sudoNumber.NO_NUMBER ) {
                        this.setFixed( this.mainCube, c, r, n );
                    }
                }
            }
            // Statistics restart here because the grid they described has changed.
            resetStrategyCounter();
            this.countCandidates( this.mainCube, hint.NONE );
        }

        /// <summary>
        /// HINT is set to YOUR_TRIAL, so the cell is shown as the user's own entry. As in setFixed,
        /// the mark stays even when false is returned.
        /// </summary>
        private bool setTrial( sudoNumber[,,] cube, colIndex col, rowIndex row, sudoNumber sudokuNumber ) {
            
            // mark trial field
            cube[ (int)col, (int)row, (int)zIndex.TRIAL ] = sudokuNumber;
            // HINT is marked before the validity check, as the summary above says.
            cube[ (int)col, (int)row, (int)zIndex.HINT  ] = (sudoNumber)hint.YOUR_TRIAL;

            // check if = valid
            if ( cube[ (int)col, (int)row, (int)sudokuNumber - 1 ] == sudoNumber.NO_NUMBER ) {
                return false;
            }

            // set single
            this.setSingle( cube, col, row, sudokuNumber );
            return true;
        }

        /// <summary>
        /// Works on mainCube and does not recount. renewAllTrial or a strategy step refreshes the
        /// counts.
        /// </summary>
        public bool setTrial( colIndex col, rowIndex row, sudoNumber sudokuNumber ) {
            return this.setTrial( this.mainCube, col, row, sudokuNumber );
        }

        /// <summary>
        /// Same test as isFixedValid but against the TRIAL layer. A trial N3 is valid while layer 2
        /// still holds N3.
        /// </summary>
        public bool isTrialValid( colIndex col, rowIndex row ) {
            sudoNumber n;

            n = this.mainCube[ (int)col, (int)row, (int)zIndex.TRIAL ];
            if ( n == this.mainCube[ (int)col, (int)row, (int)n - 1 ] ) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch, after the removed cell's trial is cleared. All fixed
        /// numbers are applied before the trials, as in renewAllFixed and renewAllTrial, so a
        /// given keeps precedence over a conflicting trial. The cube is then counted again.
        /// </summary>
        private void unsetTrial( sudoNumber[,,] cube, colIndex col, rowIndex row ) {
           
            // Starts from a full grid, because struck candidates cannot be restored one by one.
            this.resetNumberField( cube );
            this.resetNumberCountFields( cube );
            // The trial is cleared after the reset and before the replay loops, so the replay
            // skips the removed cell.
            cube[ (int)col, (int)row, (int)zIndex.TRIAL ] = sudoNumber.NO_NUMBER;
            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                    sudoNumber n;
                    if ( ( n = cube[ (int)c, (int)r, (int)zIndex.FIXED ] ) != sudoNumber.NO_NUMBER ) {
                        this.setFixed( cube, c, r, n );
                    }
                }
            }
            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                    sudoNumber n;
                    // A cell that has both marks is replayed as fixed only. setFixed has already
                    // cleared its trial, so this test mainly guards cells marked by other paths.
                    if ( cube[ (int)c, (int)r, (int)zIndex.FIXED ] == sudoNumber.NO_NUMBER &&
                         ( n = cube[ (int)c, (int)r, (int)zIndex.TRIAL ] ) != sudoNumber.NO_NUMBER ) {
                        this.setTrial( cube, c, r, n );
                    }
                }
            }
            this.countCandidates( cube, hint.NONE );
        }

        /// <summary>
        /// Recounts mainCube through the private overload. The strategy statistics are left as they
        /// are.
        /// </summary>
        public void unsetTrial( colIndex col, rowIndex row ) {
            this.unsetTrial( this.mainCube, col, row );
        }

        /// <summary>
        /// Replays every trial on the current mainCube without resetting candidates first. Trials
        /// already applied act again only if their number is still a candidate. HINT is set to
        /// YOUR_TRIAL for each, the statistics restart, and the grid is recounted.
        /// </summary>
        public void renewAllTrial() {
            sudoNumber n;
            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                    if ( ( n = this.mainCube[ (int)c, (int)r, (int)zIndex.TRIAL ] ) != sudoNumber.NO_NUMBER ) {
                        this.setTrial( this.mainCube, c, r, n );
                    }
                }
            }
            // Statistics are cleared before the recount, as in renewAllFixed.
            resetStrategyCounter();
            this.countCandidates( this.mainCube, hint.NONE );
        }

        /// <summary>
        /// Returns NO_NUMBER for a cell without a given.
        /// </summary>
        public sudoNumber getFixed( colIndex col, rowIndex row ) {
            return this.mainCube[ (int)col, (int)row, (int)zIndex.FIXED ];
        }

        public sudoNumber getTrial( colIndex col, rowIndex row ) {
            return this.mainCube[ (int)col, (int)row, (int)zIndex.TRIAL ];
        }

        /// <summary>
        /// UNIQUE is written by countCandidates and doBacktracking only when a cell has one
        /// candidate. It is never cleared except by resetNumberCountFields, so read it together
        /// with getNumberCount.
        /// </summary>
        public sudoNumber getUnique( colIndex col, rowIndex row ) {
            return this.mainCube[ (int)col, ( int )row, ( int )zIndex.UNIQUE ];
        }

        /// <summary>
        /// An unmarked cell reads as hint.NONE because both values are 0.
        /// </summary>
        public hint getHint( colIndex col, rowIndex row ) {
            return (hint)this.mainCube[ (int)col, (int)row, (int)zIndex.HINT ];
        }

        /// <summary>
        /// countCandidates does not update this layer for fixed cells. After a rebuild they keep
        /// the 9 that resetNumberCountFields wrote.
        /// </summary>
        public int getNumberCount( colIndex col, rowIndex row ) {
            return (int)this.mainCube[ (int)col, (int)row, (int)zIndex.NUMBER_COUNT ];
        }

        public sudoNumber getNumber( colIndex col, rowIndex row, sudoNumber number ) {
            // The number sits in layer number - 1, as in setSingle.
            return this.mainCube[ (int)col, (int)row, (int)number - 1 ];
        }

        // ------------------------------------------------------------------
        // private methods, strategies

        private int nakedSingle( sudoNumber[,,] cube, hint strategy ) {
            /*
             *  Search all free fields for exact one single number candidates
             */

            int found = 0;
            colIndex c;
            rowIndex r;
            int n, num;
            sudoNumber v = sudoNumber.NO_NUMBER;

            // Eliminations go into tempCube while candidates are counted in cube, so every single
            // in the pass is found from the same starting grid.
            this.cube2temp( cube );

            for ( c = colIndex.C1; c <= colIndex.C9; c++ ) {
                for ( r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                    num = 0;
                    // Counts the candidate layers only. v ends on the highest remaining number,
                    // which is the only one when num is 1.
                    for ( n = 0; n < (int)zIndex.NUMBER_COUNT; n++ ) {
                        if ( cube[ (int)c, (int)r, n ] != sudoNumber.NO_NUMBER ) {
                            num++;
                            v = (sudoNumber)( n + 1 );
                        }
                    }
                    // Fixed and trial cells also hold exactly one candidate after setSingle, so
                    // found counts them too. doNextExclusion therefore judges success by the drop
                    // in gCandidateCount, not by this return value.
                    if ( num == 1 ) {
                        found++;
                        // Strikes the single number from the cell's column, row and box in
                        // tempCube. If an earlier single in this pass already struck it there,
                        // setSingle returns unchanged.
                        this.setSingle( this.tempCube, c, r, v );
                        // The hint is written into cube, not tempCube, and temp2cube copies only
                        // candidate layers, so the mark survives. Cells already hinted, given or
                        // trialled keep their marks.
                        if ( cube[ ( int )c, ( int )r, ( int )zIndex.HINT ]  == sudoNumber.NO_NUMBER &&
                             cube[ ( int )c, ( int )r, ( int )zIndex.FIXED ] == sudoNumber.NO_NUMBER &&
                             cube[ ( int )c, ( int )r, ( int )zIndex.TRIAL ] == sudoNumber.NO_NUMBER ) {
                            cube[ (int)c, (int)r, (int)zIndex.HINT ] = (sudoNumber)strategy;
                        }
                    }
                }
            }

            // Writes back all eliminations gathered in this pass at once.
            this.temp2cube( cube );

            // The total of single-candidate cells, including solved ones.
            return found;
        }

        private int hiddenSingle( sudoNumber[,,] cube ) {
            /*
             *  Search all columns, rows and boxes for a single candidate of m sudoNumber
             */

            int found = 0;
            colIndex c, offsetCol;
            rowIndex r, offsetRow;
            colIndex boxCol;
            rowIndex boxRow;
            int n;
            int num;
            int addr = 0, addrCol = 0;

            // All three unit scans read the unchanged cube. Eliminations from the column scan do
            // not feed the row or box scans in the same call.
            this.cube2temp( cube );

            /*
             *  scan all columns:
             */

            for ( c = colIndex.C1; c <= colIndex.C9; c++ ) {
                // n runs over layer indices 0 to 8. The placed number is n + 1.
                for ( n = (int)zIndex.N1; n <= (int)zIndex.N9; n++ ) {
                    num = 0;
                    for ( r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                        if ( cube[ (int)c, (int)r, n ] != sudoNumber.NO_NUMBER ) {
                            addr = (int)r;
                            num++;
                        }
                    }
                    // A number with one place in the column is placed there, even if that cell is
                    // already its given or trial. Such cases add to found but remove nothing new.
                    if ( num == 1 ) {
                        found++;
                        // When two scans in one pass find the same number for the same unit, the
                        // second setSingle returns unchanged.
                        this.setSingle( this.tempCube, c, (rowIndex)addr, (sudoNumber)( n + 1 ) );
                        
                        // Only unfixed cells with no hint yet are marked. Trial cells carry
                        // YOUR_TRIAL, so they are skipped as well.
                        if ( cube[ ( int )c, ( int )addr, ( int )zIndex.HINT  ] == sudoNumber.NO_NUMBER &&
                             cube[ ( int )c, ( int )addr, ( int )zIndex.FIXED ] == sudoNumber.NO_NUMBER ) {
                             cube[ (int)c, (int)addr, (int)zIndex.HINT ] = (sudoNumber)hint.COL_SCAN;
                        }
                    }
                }
            }

            /*
            *  scan all rows:
            */

            for ( r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                for ( n = (int)zIndex.N1; n <= (int)zIndex.N9; n++ ) {
                    num = 0;
                    for ( c = colIndex.C1; c <= colIndex.C9; c++ ) {
                        if ( cube[ (int)c, (int)r, n ] != sudoNumber.NO_NUMBER ) {
                            addr = (int)c;
                            num++;
                        }
                    }
                    if ( num == 1 ) {
                        this.setSingle( this.tempCube, (colIndex)addr, r, (sudoNumber)( n + 1 ) );
                        found++;
                        
                        // Same marking rule as the column scan, but with hint.ROW_SCAN.
                        if ( cube[ addr, ( int )r, ( int )zIndex.HINT  ] == sudoNumber.NO_NUMBER &&
                             cube[ addr, ( int )r, ( int )zIndex.FIXED ] == sudoNumber.NO_NUMBER ) {
                             cube[ addr, (int)r, (int)zIndex.HINT ] = (sudoNumber)hint.ROW_SCAN;
                        }
                    }
                }
            }


            /*
            *  scan all boxes:
            */

            for ( boxCol = colIndex.C1; boxCol < colIndex.C9; boxCol += 3 ) {
                for ( boxRow = rowIndex.R1; boxRow < rowIndex.R9; boxRow += 3 ) {
                    for ( n = (int)zIndex.N1; n <= (int)zIndex.N9; n++ ) {
                        num = 0;
                        for ( offsetCol = colIndex.C1; offsetCol <= colIndex.C3; offsetCol++ ) {
                            for ( offsetRow = rowIndex.R1; offsetRow <= rowIndex.R3; offsetRow++ ) {
                                // The offsets run from 0 to 2, giving the nine cells of the box.
                                // addrCol and addr keep the position of the last occurrence, which
                                // is the only one when num is 1.
                                if ( cube[ (int)boxCol + (int)offsetCol, (int)boxRow + (int)offsetRow, n ] != sudoNumber.NO_NUMBER ) {
                                    addrCol = (int)boxCol + (int)offsetCol;
                                    addr = (int)boxRow + (int)offsetRow;
                                    num++;
                                }
                            }
                        }
                        // A number with exactly one place in the box is placed there and marked
                        // BOX_SCAN when the cell has no hint and no given.
                        if ( num == 1 ) {
                            this.setSingle( this.tempCube, (colIndex)addrCol, (rowIndex)addr, (sudoNumber)( n + 1 ) );
                            found++;

                            if ( cube[ addrCol, addr, ( int )zIndex.HINT  ] == sudoNumber.NO_NUMBER &&
                                 cube[ addrCol, addr, ( int )zIndex.FIXED ] == sudoNumber.NO_NUMBER ) {
                                cube[ addrCol, addr, (int)zIndex.HINT ] = (sudoNumber)hint.BOX_SCAN;
                            }
                        }
                    }
                }
            }

            this.temp2cube( cube );

            return found;
        }

        /// <summary>
        /// For each box and each number, checks whether all the box's candidates for that number
        /// lie in one column or one row. If they do, the number is struck from the rest of that
        /// line outside the box. It reads cube, writes tempCube, and returns how many lines lost at
        /// least one candidate.
        /// </summary>
        private int pointingPair( sudoNumber[,,] cube ) {
            /*
             *  Search all boxes for the same sudoNumbers in only one column or row,
             *       if found:
             *       erase this sudoNumber in remaining columns or rows
             */

            int points = 0;
            int deltarow, deltacol, boxcol, searchrow;
            int n, searchcol, delcol, delrow;
            int count;
            // cCount and rCount count the occurrences of the current number per column and per row
            // inside the box. They are cleared for every number.
            int[] cCount = new int[ 3 ];
            int[] rCount = new int[ 3 ];

            this.cube2temp( cube );

            for ( deltacol = 0; deltacol < 9; deltacol += 3 ) {
                for ( deltarow = 0; deltarow < 9; deltarow += 3 ) {
                    for ( n = 0; n < 9; n++ ) {
                        for ( int i = 0; i < 3; i++ ) {
                            cCount[ i ] = 0;   // reset counters
                            rCount[ i ] = 0;
                        }
                        count = 0;
                        for ( boxcol = 0; boxcol < 3; boxcol++ ) {
                            for ( searchrow = 0; searchrow < 3; searchrow++ ) {
                                // Reads the unchanged cube, so eliminations from other boxes in
                                // this pass do not change these counts.
                                if ( cube[ deltacol + boxcol, deltarow + searchrow, n ] != sudoNumber.NO_NUMBER ) {
                                    count++;
                                    cCount[ boxcol ]++;            // count in this column
                                    rCount[ searchrow ]++;      // count in this row
                                }
                            }
                        }
                        // A single occurrence is left to the hidden single scan. With two or three
                        // occurrences, all of them lie in one line exactly when that line's count
                        // equals the total.
                        if ( count > 1 ) {          // only for more than 1 occurence
                            for ( int i = 0; i < 3; i++ ) {
                                // Example: box at deltacol 3, deltarow 6, number index 4 present
                                // at column 4 in rows 6 and 8. Then count is 2, cCount is [0, 2,
                                // 0] and rCount is [1, 0, 1], so only column 4 qualifies.
                                if ( cCount[ i ] == count ) {
                                    int i2 = 0;
                                    delcol = deltacol + i;
                                    for ( searchcol = 0; searchcol < 9; searchcol += 3 ) {
                                        // searchcol walks the three bands of rows (0, 3, 6) along
                                        // column delcol. The band matching the box's own rows is
                                        // skipped, so only cells outside the box lose the number.
                                        if ( searchcol != deltarow ) { 
                                            for ( delrow = 0; delrow < 3; delrow++ ) {
                                                if ( cube[ delcol, searchcol + delrow, n ] != sudoNumber.NO_NUMBER ) {
                                                    this.tempCube[ delcol, searchcol + delrow, n ] = sudoNumber.NO_NUMBER;
                                                    i2++;   // count
                                                }
                                            }
                                        }
                                    }
                                    // A line counts once if it removed anything. Lines that were
                                    // already clear add nothing.
                                    if ( i2 != 0 ) {
                                        points++;
                                    }
                                }
                            }
                            // Same test along rows. searchrow walks the column bands 0, 3 and 6
                            // and skips the box's own band.
                            for ( int i = 0; i < 3; i++ ) {
                                if ( rCount[ i ] == count ) {
                                    int i2 = 0;
                                    delrow = deltarow + i;
                                    for ( searchrow = 0; searchrow < 9; searchrow += 3 ) {
                                        if ( searchrow != deltacol ) { 
                                            for ( delcol = 0; delcol < 3; delcol++ ) {
                                                if ( cube[ searchrow + delcol, delrow, n ] != sudoNumber.NO_NUMBER ) {
                                                    this.tempCube[ searchrow + delcol, delrow, n ] = sudoNumber.NO_NUMBER;
                                                    i2++;   // count
                                                }
                                            }
                                        }
                                    }
                                    if ( i2 != 0 ) {
                                        points++;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            this.temp2cube( cube );
            return points;
        }

        /*
         *  For the following algorithmus we need an extra work matrix
         *  - copy the scanning area into this matrix
         *  - modify this matrix
         */
        private void copyCol2WorkArray( sudoNumber[,,] cube, colIndex col ) {
            // Loads one column into workArray as [row, number] for the subset scans. Only layers
            // N1 to N9 are copied.
            for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                for ( zIndex z = zIndex.N1; z <= zIndex.N9; z++ ) {
                    this.workArray[ (int)r, (int)z ] = cube[ (int)col, (int)r, (int)z ];
                }
            }
        }

        /// <summary>
        /// Writes back only removals: a number absent from workArray is cleared in the target, and
        /// nothing is ever set. Removals from several units therefore add up in tempCube without
        /// undoing each other.
        /// </summary>
        private void copyWorkArray2Col( sudoNumber[,,] cube, colIndex col ) {
            for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                for ( zIndex z = zIndex.N1; z <= zIndex.N9; z++ ) {
                    if ( this.workArray[ (int)r, (int)z ] == sudoNumber.NO_NUMBER ) {
                        cube[ (int)col, (int)r, (int)z ] = sudoNumber.NO_NUMBER;
                    }
                }
            }
        }

        /// <summary>
        /// Loads one row as [column, number], the same layout the column copy uses. One scan method
        /// can serve columns, rows and boxes alike.
        /// </summary>
        private void copyRow2WorkArray( sudoNumber[,,] cube, rowIndex row ) {
            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                for ( zIndex z = zIndex.N1; z <= zIndex.N9; z++ ) {
                    this.workArray[ (int)c, (int)z ] = cube[ (int)c, (int)row, (int)z ];
                }
            }
        }

        /// <summary>
        /// Removal-only write-back for one row, like copyWorkArray2Col.
        /// </summary>
        private void copyWorkArray2Row( sudoNumber[,,] cube, rowIndex row ) {
            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                for ( zIndex z = zIndex.N1; z <= zIndex.N9; z++ ) {
                    if ( this.workArray[ (int)c, (int)z ] == sudoNumber.NO_NUMBER ) {
                        cube[ (int)c, (int)row, (int)z ] = sudoNumber.NO_NUMBER;
                    }
                }
            }
        }

        private void copyBox2WorkArray( sudoNumber[,,] cube, colIndex col, rowIndex row ) {
            int c, r;
            // The box origin is rounded down, so any cell of the box selects it. Callers pass C1,
            // C4 and C7 and R1, R4 and R7.
            int deltacol = ((int)col / 3) * 3;
            int deltarow = ((int)row / 3) * 3;

            for ( c = 0; c < 3; c++ ) {
                for ( r = 0; r < 3; r++ ) {
                    for ( zIndex z = zIndex.N1; z <= zIndex.N9; z++ ) {
                        // Cell (c, r) of the box goes to slot c * 3 + r. For example, c 1 and r 2
                        // give slot 5. copyWorkArray2Box uses the same mapping on the way back.
                        this.workArray[ c * 3 + r, (int)z ] = cube[ deltacol + c, deltarow + r, (int)z ];
                    }
                }
            }
        }

        /// <summary>
        /// Removal-only write-back for one box, using the c * 3 + r slot order.
        /// </summary>
        private void copyWorkArray2Box( sudoNumber[,,] cube, colIndex col, rowIndex row ) {
            int c, r;
            int deltacol = ((int)col / 3) * 3;
            int deltarow = ((int)row / 3) * 3;

            for ( c = 0; c < 3; c++ ) {
                for ( r = 0; r < 3; r++ ) {
                    for ( zIndex z = zIndex.N1; z <= zIndex.N9; z++ ) {
                        if ( this.workArray[ c * 3 + r, (int)z ] == sudoNumber.NO_NUMBER ) {
                            cube[ deltacol + c, deltarow + r, (int)z ] = sudoNumber.NO_NUMBER;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks for two cells of one unit whose candidates together make exactly two numbers.
        /// Those two numbers must fill those two cells, so they are struck from the other seven
        /// cells. It works only on workArray and returns how many pairs removed something.
        /// </summary>
        private int scan4NakedPairs() {
            /*
             *  search for naked pairs and
             *      erase antagonists in work array
             */

            int i = 0;
            colIndex maxcol = colIndex.C9;
            rowIndex  maxrow = rowIndex.R9;
            int likes = 0;
            int cell1, cell2, number;

            int[] v = new int[ 9 ];       // flags the numbers in the union of the compared cells
            int likeCounter;

            // Cell indices run over every pair of the nine slots: cell1 from 0 to 7 and cell2 from
            // cell1 + 1 to 8. maxrow (8) serves as the top number index.
            for ( cell1 = 0; cell1 < (int)maxcol; cell1++ ) {
                for ( cell2 = cell1 + 1; cell2 <= (int)maxcol; cell2++ ) {   // compare each number
                    for ( number = 0; number <= (int)maxrow; number++ ) {
                        v[ number ] = 0;
                    }
                    likeCounter = 0;
                    // v flags each number in the union of the two cells, and likeCounter counts
                    // them.
                    for ( number = 0; number <= (int)maxrow; number++ ) {
                        if ( this.workArray[ cell1, number ] != sudoNumber.NO_NUMBER ||
                             this.workArray[ cell2, number ] != sudoNumber.NO_NUMBER ) {
                            v[ number ] = 1;
                            likeCounter++;
                        }
                    }
                    // Example: cells {3, 8} and {3, 8} give a union of 2, and so do {3} and {3,
                    // 8}. Either way, 3 and 8 are removed from the other cells.
                    if ( likeCounter == 2 ) {
                        int i2 = 0;
                        for ( number = 0; number <= (int)maxrow; number++ ) {
                            if ( v[ number ] == 1 ) {
                                for ( i = 0; i <= (int)maxcol; i++ ) {
                                    // Removals go straight into workArray, so later pairs in the
                                    // same unit are tested against the reduced candidates.
                                    if ( i != cell1 && i != cell2 && this.workArray[ i, number ] != sudoNumber.NO_NUMBER ) {
                                        this.workArray[ i, number ] = sudoNumber.NO_NUMBER;
                                        i2++;     // count
                                    }
                                }
                            }
                        }
                        // A pair whose numbers were already gone from the rest of the unit is not
                        // counted.
                        if ( i2 != 0 ) {
                            likes++;
                        }
                    }
                }
            }

            return likes;
        }

        private int nakedPair( sudoNumber[,,] cube ) {
            /*
             *  1. copy a cub into WorkCub
             *  2. test all rows
             *  3. test all columns
             *  4. test all cubs
             */

            int nPairs = 0;

            this.cube2temp( cube );

            // Every unit is copied from the unchanged cube and its result is merged into tempCube.
            // Pairs found in columns do not feed the row and box scans of the same call.
            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                this.copyCol2WorkArray( cube, c );
                nPairs += this.scan4NakedPairs();
                this.copyWorkArray2Col( this.tempCube, c );
            }

            for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                this.copyRow2WorkArray( cube, r );
                nPairs += this.scan4NakedPairs();
                this.copyWorkArray2Row( this.tempCube, r );
            }

            // Columns and rows C1, C4 and C7 by R1, R4 and R7 select the nine boxes.
            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c += 3 ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r += 3 ) {
                    this.copyBox2WorkArray( cube, c, r );
                    nPairs += this.scan4NakedPairs();
                    this.copyWorkArray2Box( this.tempCube, c, r );
                }
            }

            this.temp2cube( cube );

            return nPairs;
        }

        /// <summary>
        /// The indices are the other way round from naked pairs. number1 and number2 are numbers,
        /// cell is a cell. If two numbers can go in exactly two cells, those cells lose every other
        /// candidate.
        /// </summary>
        private int scan4HiddenPairs() {
            colIndex maxcol = colIndex.C9;
            rowIndex maxrow = rowIndex.R9;
            int found = 0;
            int number1, number2, number;      // compare-vars for columns
            int cell;
            int[] v = new int[ 9 ];
            int remain;

            // number1 and number2 run over every pair of the nine numbers. cell runs over the nine
            // slots of the unit.
            for ( number1 = 0; number1 < (int)maxcol; number1++ ) {
                for ( number2 = number1 + 1; number2 <= (int)maxcol; number2++ ) {   // compare each number
                    for ( cell = 0; cell <= (int)maxrow; cell++ ) {
                        v[ cell ] = 0;
                    }
                    remain = 0;
                    // v flags the cells that hold either number, and remain counts them.
                    for ( cell = 0; cell <= (int)maxrow; cell++ ) {
                        if ( this.workArray[ cell, number1 ] != sudoNumber.NO_NUMBER ||
                             this.workArray[ cell, number2 ] != sudoNumber.NO_NUMBER ) {
                            v[ cell ] = 1;
                            remain++;
                        }
                    }
                    // Example: numbers 4 and 7 (indices 3 and 6) appear only in slots 2 and 5.
                    // Both cells then lose every candidate except 4 and 7.
                    if ( remain == 2 ) {
                        int pair = 0;
                        for ( cell = 0; cell <= (int)maxrow; cell++ ) {
                            if ( v[ cell ] == 1 ) {
                                for ( number = 0; number <= (int)maxcol; number++ ) {
                                    // Removals go into workArray at once, so later number pairs
                                    // see the reduced cells.
                                    if ( number != number1 && number != number2 && this.workArray[ cell, number ] != sudoNumber.NO_NUMBER ) {
                                        this.workArray[ cell, number ] = sudoNumber.NO_NUMBER;
                                        pair++;
                                    }
                                }
                            }
                        }
                        if ( pair != 0 ) {
                            found++;
                        }
                    }
                }
            }

            return found;
        }

        private int hiddenPair( sudoNumber[,,] cube ) {
            /*
             * similar to nakedPair
             */

            int nPairs = 0;

            // Same unit walk as nakedPair. Each unit is loaded from cube and its removals are
            // merged into tempCube.
            this.cube2temp( cube );

            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                this.copyCol2WorkArray( cube, c );
                nPairs += this.scan4HiddenPairs();
                this.copyWorkArray2Col( this.tempCube, c );
            }

            for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                this.copyRow2WorkArray( cube, r );
                nPairs += this.scan4HiddenPairs();
                this.copyWorkArray2Row( this.tempCube, r );
            }

            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c += 3 ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r += 3 ) {
                    this.copyBox2WorkArray( cube, c, r );
                    nPairs += this.scan4HiddenPairs();
                    this.copyWorkArray2Box( this.tempCube, c, r );
                }
            }

            this.temp2cube( cube );

            return nPairs;
        }

        /// <summary>
        /// The naked pair test widened to three cells. With maxcol = C8 (7), cell1 &lt; 7, cell2
        /// &lt; 8 and cell3 &lt; 9 cover every set of three of the nine positions, and number still
        /// runs from 0 to 8.
        /// </summary>
        private int scan4NakedTriples() {
            /*
             *  search for naked triples and
             *      erase antagonists in work array
             */

            int i = 0;
            colIndex maxcol = colIndex.C8;
            rowIndex maxrow = rowIndex.R8;
            int triple = 0;
            int cell1, cell2, cell3, number;

            int[] v = new int[ 9 ];       // flags the numbers in the union of the compared cells
            int sameNumber;

            // Walks every set of three cells. v flags the numbers in their union and sameNumber
            // counts them.
            for ( cell1 = 0; cell1 < (int)maxcol; cell1++ ) {
                for ( cell2 = cell1 + 1; cell2 < (int)maxcol + 1; cell2++ ) {   // compare each number
                    for ( cell3 = cell2 + 1; cell3 < (int)maxcol + 2; cell3++ ) {   // compare each number
                        for ( number = 0; number <= (int)maxrow + 1; number++ ) {
                            v[ number ] = 0;
                        }
                        sameNumber = 0;
                        for ( number = 0; number <= (int)maxrow + 1; number++ ) {
                            if ( this.workArray[ cell1, number ] != sudoNumber.NO_NUMBER ||
                                 this.workArray[ cell2, number ] != sudoNumber.NO_NUMBER ||
                                 this.workArray[ cell3, number ] != sudoNumber.NO_NUMBER ) {
                                v[ number ] = 1;
                                sameNumber++;
                            }
                        }
                        // Three cells sharing exactly three numbers between them must hold those
                        // numbers, so the numbers go from the other six cells. For example, {1,
                        // 5}, {5, 9} and {1, 9} qualify.
                        if ( sameNumber == 3 ) {
                            int i2 = 0;
                            for ( number = 0; number <= (int)maxrow + 1; number++ ) {
                                if ( v[ number ] == 1 ) {
                                    // i runs over all nine slots, since maxcol + 1 is 8.
                                    for ( i = 0; i <= (int)maxcol + 1; i++ ) {
                                        if ( i != cell1 && i != cell2 && i != cell3 && 
                                                this.workArray[ i, number ] != sudoNumber.NO_NUMBER ) {
                                            this.workArray[ i, number ] = sudoNumber.NO_NUMBER;
                                            i2++;     // count
                                        }
                                    }
                                }
                            }
                            if ( i2 != 0 ) {
                                triple++;
                            }
                        }
                    }
                }
            }

            return triple;
        }

        private int nakedTriple( sudoNumber[,,] cube ) {
            /*
             *  tests a sudoku for naked triples:
             *      
             *  1. copy a cub into WorkCub
             *  2. test all rows
             *  3. test all columns
             *  4. test all cubs
             */

            int nTriples = 0;

            // Same unit walk as nakedPair, using the triple scan.
            this.cube2temp( cube );

            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                this.copyCol2WorkArray( cube, c );
                nTriples += this.scan4NakedTriples();
                this.copyWorkArray2Col( this.tempCube, c );
            }

            for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                this.copyRow2WorkArray( cube, r);
                nTriples += this.scan4NakedTriples();
                this.copyWorkArray2Row( this.tempCube, r );
            }

            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c += 3 ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r += 3 ) {
                    this.copyBox2WorkArray( cube, c, r );
                    nTriples += this.scan4NakedTriples();
                    this.copyWorkArray2Box( this.tempCube, c, r );
                }
            }

            this.temp2cube( cube );

            return nTriples;
        }

        /// <summary>
        /// Hidden triple search: three numbers confined to three cells of a unit let those cells
        /// drop every other candidate. With maxcol C8 (7), number1 &lt; 7, number2 &lt; 8 and
        /// number3 &lt; 9 cover every set of three numbers, while cell runs from 0 to 8.
        /// </summary>
        private int scan4HiddenTriples() {
            int i = 0;
            colIndex maxcol = colIndex.C8;
            rowIndex maxrow = rowIndex.R8;
            int found = 0;
            int number1, number2, number3;      // compare-vars for columns
            int cell;
            int[] v = new int[ 9 ];
            int remain;

            for ( number1 = 0; number1 < (int)maxcol; number1++ ) {                   // compare each number
                for ( number2 = number1 + 1; number2 < (int)maxcol + 1; number2++ ) {
                    for ( number3 = number2 + 1; number3 < (int)maxcol + 2; number3++ ) {
                        for ( cell = 0; cell <= (int)maxrow + 1; cell++ ) {
                            v[ cell ] = 0;
                        }
                        remain = 0;
                        for ( cell = 0; cell <= (int)maxrow + 1; cell++ ) {
                            if ( this.workArray[ cell, number1 ] != sudoNumber.NO_NUMBER ||
                                 this.workArray[ cell, number2 ] != sudoNumber.NO_NUMBER ||
                                 this.workArray[ cell, number3 ] != sudoNumber.NO_NUMBER ) {
                                v[ cell ] = 1;
                                remain++;
                            }
                        }
                        // Example: numbers 2, 4 and 6 appear only in slots 0, 3 and 7. Those three
                        // cells keep only 2, 4 and 6.
                        if ( remain == 3 ) {
                            int triple = 0;
                            for ( cell = 0; cell <= (int)maxrow + 1; cell++ ) {
                                if ( v[ cell ] == 1 ) {
                                    for ( i = 0; i <= (int)maxcol + 1; i++ ) {
                                        if ( i != number1 && i != number2 && i != number3 && this.workArray[ cell, i ] != sudoNumber.NO_NUMBER ) {
                                            this.workArray[ cell, i ] = sudoNumber.NO_NUMBER;
                                            triple++;
                                        }
                                    }
                                }
                            }
                            if ( triple > 0 ) {
                                found++;
                            }
                        }
                    }
                }
            }

            return found;
        }

        private int hiddenTriple( sudoNumber[,,] cube ) {
            /*
             *  similar to nakedTriple
             */

            int nTriples = 0;

            // Same unit walk as nakedTriple, using the hidden triple scan.
            this.cube2temp( cube );

            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                this.copyCol2WorkArray( cube, c );
                nTriples += this.scan4HiddenTriples();
                this.copyWorkArray2Col( this.tempCube, c );
            }

            for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                this.copyRow2WorkArray( cube, r );
                nTriples += this.scan4HiddenTriples();
                this.copyWorkArray2Row( this.tempCube, r );
            }

            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c += 3 ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r += 3 ) {
                    this.copyBox2WorkArray( cube, c, r );
                    nTriples += this.scan4HiddenTriples();
                    this.copyWorkArray2Box( this.tempCube, c, r );
                }
            }

            this.temp2cube( cube );

            return nTriples;
        }

        /// <summary>
        /// The naked pair test widened to four cells. maxcol = C7 (6) gives cell1 &lt; 6, cell2 &lt;
        /// 7, cell3 &lt; 8 and cell4 &lt; 9.
        /// </summary>
        private int scan4NakedQuads() {
            /*
             *  Search for naked quads and erase antagonists in work array.
             *  Result: number of found naked quads.
             */

            int i = 0;
            colIndex maxcol = colIndex.C7;
            rowIndex maxrow = rowIndex.R7;
            int quad = 0;
            int cell1, cell2, cell3, cell4;		// compare-vars for columns
            int number;

            int[] v = new int[ 9 ];
            int sameNumber;

            // Walks every set of four cells. v flags the numbers in their union and sameNumber
            // counts them.
            for ( cell1 = 0; cell1 < (int)maxcol; cell1++ ) {
                for ( cell2 = cell1 + 1; cell2 < (int)maxcol + 1; cell2++ ) {
                    for ( cell3 = cell2 + 1; cell3 < (int)maxcol + 2; cell3++ ) {
                        for ( cell4 = cell3 + 1; cell4 < (int)maxcol + 3; cell4++ ) {
                            for ( number = 0; number <= (int)maxrow + 2; number++ ) {
                                v[ number ] = 0;
                            }
                            sameNumber = 0;
                            for ( number = 0; number <= (int)maxrow + 2; number++ ) {
                                if ( this.workArray[ cell1, number ] != sudoNumber.NO_NUMBER ||
                                     this.workArray[ cell2, number ] != sudoNumber.NO_NUMBER ||
                                     this.workArray[ cell3, number ] != sudoNumber.NO_NUMBER ||
                                     this.workArray[ cell4, number ] != sudoNumber.NO_NUMBER ) {
                                    v[ number ] = 1;       // this sudoNumber is unique at this position
                                    sameNumber++;
                                }
                            }
                            // Four cells whose union is exactly four numbers must hold those
                            // numbers, so the numbers are struck from the other five cells.
                            if ( sameNumber == 4 ) {
                                int i2 = 0;
                                for ( number = 0; number <= (int)maxrow + 2; number++ ) {
                                    if ( v[ number ] == 1 ) {
                                        for ( i = 0; i <= (int)maxcol + 2; i++ ) {
                                            if ( i != cell1 && i != cell2 && i != cell3 && i != cell4 && this.workArray[ i, number ] != sudoNumber.NO_NUMBER ) {
                                                this.workArray[ i, number ] = sudoNumber.NO_NUMBER;
                                                i2++;
                                            }
                                        }
                                    }
                                }
                                if ( i2 != 0 ) {
                                    quad++;
                                }
                            }
                        }
                    }
                }
            }

            return quad;
        }

        private int nakedQuad( sudoNumber[,,] cube ) {
            /*
             *  tests a sudoku for naked quads:
             *  1. copy a cub into WorkCub
             *  2. test all rows
             *  3. test all columns
             *  4. test all cubs
             */

            int nQuads = 0;

            // Same unit walk as nakedPair, using the quad scan.
            this.cube2temp( cube );

            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                this.copyCol2WorkArray( cube, c );
                nQuads += this.scan4NakedQuads();
                this.copyWorkArray2Col( this.tempCube, c );
            }

            for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                this.copyRow2WorkArray( cube, r );
                nQuads += this.scan4NakedQuads();
                this.copyWorkArray2Row( this.tempCube, r );
            }

            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c += 3 ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r += 3 ) {
                    this.copyBox2WorkArray( cube, c, r );
                    nQuads += this.scan4NakedQuads();
                    this.copyWorkArray2Box( this.tempCube, c, r );
                }
            }

            this.temp2cube( cube );

            return nQuads;
        }

        /// <summary>
        /// Hidden quad search: four numbers confined to four cells of a unit leave those cells with
        /// only those numbers. maxcol C7 (6) bounds number1 &lt; 6, number2 &lt; 7, number3 &lt; 8
        /// and number4 &lt; 9; cell runs from 0 to 8.
        /// </summary>
        private int scan4HiddenQuads() {

            int i;
            colIndex maxcol = colIndex.C7;
            rowIndex maxrow = rowIndex.R7;
            int found = 0;
            int number1, number2, number3, number4;		// compare-vars for columns
            int cell;
            int[] v = new int[ 9 ];
            int remain;

            for ( number1 = 0; number1 < (int)maxcol; number1++ ) {           // compare each number
                for ( number2 = number1+1; number2 < (int)maxcol + 1; number2++ ) {
                    for ( number3 = number2 + 1; number3 < (int)maxcol + 2; number3++ ) {
                        for ( number4 = number3 + 1; number4 < (int)maxcol + 3; number4++ ) {
                            for ( cell = 0; cell <= (int)maxrow + 2; cell++ ) {
                                v[ cell ] = 0;
                            }
                            remain = 0;
                            for ( cell = 0; cell <= (int)maxrow + 2; cell++ ) {
                                if ( this.workArray[ cell, number1 ] != sudoNumber.NO_NUMBER ||
                                     this.workArray[ cell, number2 ] != sudoNumber.NO_NUMBER ||
                                     this.workArray[ cell, number3 ] != sudoNumber.NO_NUMBER ||
                                     this.workArray[ cell, number4 ] != sudoNumber.NO_NUMBER ) {
                                    v[ cell ] = 1;       // this sudoNumber is unique at this position
                                    remain++;
                                }
                            }
                            // remain counts the cells holding any of the four numbers. When it is
                            // exactly four, every other candidate in those cells is removed.
                            if ( remain == 4 ) {
                                int quad = 0;
                                for ( cell = 0; cell <= (int)maxrow + 2; cell++ ) {
                                    if ( v[ cell ] == 1 ) {
                                        for ( i = 0; i <= (int)maxcol + 2; i++ ) {
                                            if ( i != number1 && i != number2 && i != number3 && i != number4 && this.workArray[ cell, i ] != sudoNumber.NO_NUMBER ) {
                                                this.workArray[ cell, i ] = sudoNumber.NO_NUMBER;
                                                quad++;
                                            }
                                        }
                                    }
                                }
                                if ( quad > 0 ) {
                                    found++;
                                }
                            }
                        }
                    }
                }
            }

            return found;
        }

        private int hiddenQuad( sudoNumber[,,] cube ) {
            /*
             *  similar to nakedQuad
             */

            int nQuads = 0;

            // Same unit walk as nakedQuad, using the hidden quad scan.
            this.cube2temp( cube );

            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                this.copyCol2WorkArray( cube, c );
                nQuads += this.scan4HiddenQuads();
                this.copyWorkArray2Col( this.tempCube, c );
            }

            for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                this.copyRow2WorkArray( cube, r );
                nQuads += this.scan4HiddenQuads();
                this.copyWorkArray2Row( this.tempCube, r );
            }

            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c += 3 ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r += 3 ) {
                    this.copyBox2WorkArray( cube, c, r );
                    nQuads += this.scan4HiddenQuads();
                    this.copyWorkArray2Box( this.tempCube, c, r );
                }
            }

            this.temp2cube( cube );

            return nQuads;
        }

        /// <summary>
        /// Loads one number's layer for the whole grid as [row, column]. The fish scans then treat
        /// each row as a line and each column as a crossing line.
        /// </summary>
        private void copyCols2WorkArray( sudoNumber[,,] cube, zIndex number ) {
            for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9;r++ ) {
                for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                    this.workArray[ (int)r, (int)c ] = cube[ (int)c, (int)r, (int)number ];
                }
            }
        }

        /// <summary>
        /// Removal-only write-back of one number layer, mirroring copyCols2WorkArray.
        /// </summary>
        private void copyWorkArray2Cols( sudoNumber[,,] cube, zIndex number ) {
            for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                    if ( this.workArray[ (int)r, (int)c ] == sudoNumber.NO_NUMBER ) {
                        cube[ (int)c, (int)r, (int)number ] = sudoNumber.NO_NUMBER;
                    }
                }
            }
        }

        /// <summary>
        /// Loads one number's layer as [column, row], so the fish scans treat columns as lines and
        /// rows as crossing lines.
        /// </summary>
        private void copyRows2WorkArray( sudoNumber[,,] cube, zIndex number ) {
            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                    this.workArray[ (int)c, (int)r ] = cube[ (int)c, (int)r, (int)number ];
                }
            }
        }

        /// <summary>
        /// Removal-only write-back for the column-as-line layout.
        /// </summary>
        private void copyWorkArray2Rows( sudoNumber[,,] cube, zIndex number ) {
            for ( colIndex c = colIndex.C1; c <= colIndex.C9; c++ ) {
                for ( rowIndex r = rowIndex.R1; r <= rowIndex.R9; r++ ) {
                    if ( this.workArray[ (int)c, (int)r ] == sudoNumber.NO_NUMBER ) {
                        cube[ (int)c, (int)r, (int)number ] = sudoNumber.NO_NUMBER;
                    }
                }
            }
        }

        /// <summary>
        /// X-wing search on one number's layer: two lines whose candidates lie in exactly two
        /// crossing lines between them. The number must take those two crossings inside the two
        /// lines, so it is struck from the crossings everywhere else. It returns how many such line
        /// pairs removed something.
        /// </summary>
        private int scan4xWings() {
            /*
             *  search for xWings and erase antagonists in work array
             */

            int i;
            rowIndex maxrow = rowIndex.R9;
            int num, kicks = 0;
            int line1, line2, crossLine;
            int[] v = new int[ 9 ];

            // line1 and line2 run over every pair of the nine lines. v flags the crossing lines
            // used by either.
            for ( line1 = 0; line1 < (int)maxrow; line1++ ) {
                for ( line2 = line1 + 1; line2 <= (int)maxrow; line2++ ) {
                    for ( crossLine = 0; crossLine <= (int)maxrow; crossLine++ ) {
                        v[ crossLine ] = 0;
                    }
                    num = 0;
                    for ( crossLine = 0; crossLine <= (int)maxrow; crossLine++ ) {
                        if ( this.workArray[ line1, crossLine ] != sudoNumber.NO_NUMBER || this.workArray[ line2, crossLine ] != sudoNumber.NO_NUMBER ) {
                            v[ crossLine ] = 1;
                            num++;
                        }
                    }
                    // Example in the row layout: number 6 appears in row 1 only at columns 2 and
                    // 7, and in row 4 only at columns 2 and 7. Then num is 2, and 6 is removed
                    // from columns 2 and 7 in the other seven rows.
                    if ( num == 2 ) {
                        int kicks2 = 0;
                        for ( crossLine = 0; crossLine <= (int)maxrow; crossLine++ ) {
                            if ( v[ crossLine ] == 1 ) {
                                for ( i = 0; i <= (int)maxrow; i++ ) {
                                    // Removals go into workArray at once, so later line pairs see
                                    // the reduced layer.
                                    if ( i != line1 && i != line2 && this.workArray[ i, crossLine ] != sudoNumber.NO_NUMBER ) {
                                        this.workArray[ i, crossLine ] = sudoNumber.NO_NUMBER;
                                        kicks2++;
                                    }
                                }
                            }
                        }
                        if ( kicks2 != 0 ) {
                            kicks++;
                        }
                    }
                }
            }

            return kicks;
        }

        private int xWing( sudoNumber[,,] cube ) {
            /*
             *  tests a sudoku for xWings:
             *  1. test all sudoNumbers
             *  2. copy row to Col2WorkArray
             *  3. test all columns
             *  4. copy Col to row2WorkArray
             *  5. do the same for rows:
             */

            int nXWings = 0;

            this.cube2temp( cube );

            // The first loop uses rows as lines for each number, and the second uses columns. Both
            // read the unchanged cube and merge removals into tempCube.
            for ( zIndex z = zIndex.N1; z <= zIndex.N9; z++ ) {
                this.copyCols2WorkArray( cube, z );
                nXWings += this.scan4xWings();
                this.copyWorkArray2Cols( this.tempCube, z );
            }

            for ( zIndex z = zIndex.N1; z <= zIndex.N9; z++ ) {
                this.copyRows2WorkArray( cube, z );
                nXWings += this.scan4xWings();
                this.copyWorkArray2Rows( this.tempCube, z );
            }

            this.temp2cube( cube );

            return nXWings;
        }

        /// <summary>
        /// Swordfish: the X-wing test widened to three lines. The number is struck from the three
        /// crossing lines in the other six lines when the three lines use exactly three crossings
        /// between them.
        /// </summary>
        private int scan4swordFishs() {
            /*
             *  search for swordFish and erase antagonists in work array
             */

            int i;
            rowIndex maxrow = rowIndex.R8;
            int swords = 0;
            int line1, line2, line3, crossLine;

            int[] v = new int[ 9 ];
            int triple;

            // maxrow R8 (7) bounds line1 < 7, line2 < 8 and line3 < 9. crossLine runs from 0 to 8.
            for ( line1 = 0; line1 < (int)maxrow; line1++ ) {                   // compare each number
                for ( line2 = line1 + 1; line2 < (int)maxrow + 1; line2++ ) {
                    for ( line3 = line2 + 1; line3 < (int)maxrow + 2; line3++ ) {
                        for ( crossLine = 0; crossLine <= (int)maxrow + 1; crossLine++ ) {
                            v[ crossLine ] = 0;
                        }
                        triple = 0;
                        for ( crossLine = 0; crossLine <= (int)maxrow + 1; crossLine++ ) {
                            if ( this.workArray[ line1, crossLine ] != sudoNumber.NO_NUMBER ||
                                 this.workArray[ line2, crossLine ] != sudoNumber.NO_NUMBER ||
                                 this.workArray[ line3, crossLine ] != sudoNumber.NO_NUMBER ) {
                                v[ crossLine ] = 1;       // this sudoNumber is unique at this position
                                triple++;
                            }
                        }
                        // Example: rows 0, 4 and 8 hold the number only in columns 1, 5 and 6
                        // between them. The number is then removed from those columns in the other
                        // rows.
                        if ( triple == 3 ) {
                            int swords2 = 0;
                            for ( crossLine = 0; crossLine <= (int)maxrow + 1; crossLine++ ) {
                                if ( v[ crossLine ] == 1 ) {
                                    for ( i = 0; i <= (int)maxrow + 1; i++ ) {
                                        if ( i != line1 && i != line2 && i != line3 && this.workArray[ i, crossLine ] != sudoNumber.NO_NUMBER ) {
                                            this.workArray[ i, crossLine ] = sudoNumber.NO_NUMBER;
                                            swords2++;
                                        }
                                    }
                                }
                            }
                            if ( swords2 != 0 ) {
                                swords++;
                            }
                        }
                    }
                }
            }

            return swords;
        }

        private int swordFish( sudoNumber[,,] cube ) {
            /*
             *  similar to xWing
             */

            int nSwordFishs = 0;

            // Same two-layout walk as xWing, using the swordfish scan.
            this.cube2temp( cube );

            for ( zIndex z = zIndex.N1; z <= zIndex.N9; z++ ) {
                this.copyCols2WorkArray( cube, z );
                nSwordFishs += this.scan4swordFishs();
                this.copyWorkArray2Cols( this.tempCube, z );
            }

            for ( zIndex z = zIndex.N1; z <= zIndex.N9; z++ ) {
                this.copyRows2WorkArray( cube, z );
                nSwordFishs += this.scan4swordFishs();
                this.copyWorkArray2Rows( this.tempCube, z );
            }

            this.temp2cube( cube );

            return nSwordFishs;
        }

        /// <summary>
        /// Jellyfish: the X-wing test widened to four lines and four crossing lines. The number is
        /// struck from the four crossings in the other five lines.
        /// </summary>
        private int scan4jellyFishs() {
            /*
             *  search for jellyFish and erase antagonists in work array
             */

            int i;
            rowIndex maxrow = rowIndex.R7;
            int jelly = 0;
            int likeCounter;
            int line1, line2, line3, line4, crossLine;

            int[] v = new int[ 9 ];

            for ( line1 = 0; line1 < (int)maxrow; line1++ ) {                   // compare each number
                for ( line2 = line1 + 1; line2 < (int)maxrow + 1; line2++ ) {
                    for ( line3 = line2 + 1; line3 < (int)maxrow + 2; line3++ ) {
                        // maxrow R7 (6) bounds line1 < 6, line2 < 7, line3 < 8 and line4 <= 8.
                        // crossLine runs from 0 to 8.
                        for ( line4 = line3 + 1; line4 <= (int)maxrow + 2; line4++ ) {
                            for ( crossLine = 0; crossLine <= (int)maxrow + 2; crossLine++ ) {
                                v[ crossLine ] = 0;
                            }

                            likeCounter = 0;
                            for ( crossLine = 0; crossLine <= (int)maxrow + 2; crossLine++ ) {
                                if ( this.workArray[ line1, crossLine ] != sudoNumber.NO_NUMBER ||
                                        this.workArray[ line2, crossLine ] != sudoNumber.NO_NUMBER ||
                                        this.workArray[ line3, crossLine ] != sudoNumber.NO_NUMBER ||
                                        this.workArray[ line4, crossLine ] != sudoNumber.NO_NUMBER ) {
                                    v[ crossLine ] = 1;       // this sudoNumber is unique at this position
                                    likeCounter++;
                                }
                            }
                            if ( likeCounter == 4 ) {
                                int i2 = 0;
                                for ( crossLine = 0; crossLine <= (int)maxrow + 2; crossLine++ ) {
                                    if ( v[ crossLine ] == 1 ) {
                                        for ( i = 0; i <= (int)maxrow + 2; i++ ) {
                                            if ( i != line1 && i != line2 && i != line3 && i != line4 &&
                                                    this.workArray[ i, crossLine ] != sudoNumber.NO_NUMBER ) {
                                                this.workArray[ i, crossLine ] = sudoNumber.NO_NUMBER;
                                                i2++;
                                            }
                                        }
                                    }
                                }
                                if ( i2 != 0 ) {
                                    jelly++;
                                }
                            }
                        }
                    }
                }
            }

            return jelly;
        }

        private int jellyFish( sudoNumber[,,] cube ) {
            /*
             *  similar to xWing
             */

            int nJellyFishs = 0;

            // Same two-layout walk as xWing, using the jellyfish scan.
            this.cube2temp( cube );

            for ( zIndex z = zIndex.N1; z <= zIndex.N9; z++ ) {
                this.copyCols2WorkArray( cube, z );
                nJellyFishs += this.scan4jellyFishs();
                this.copyWorkArray2Cols( this.tempCube, z );
            }

            for ( zIndex z = zIndex.N1; z <= zIndex.N9; z++ ) {
                this.copyRows2WorkArray( cube, z );
                nJellyFishs += this.scan4jellyFishs();
                this.copyWorkArray2Rows( this.tempCube, z );
            }

            this.temp2cube( cube );

            return nJellyFishs;
        }

        /// <summary>
        /// Tries the strategies allowed by the strategies bitmask in a fixed order, from naked
        /// single to jellyfish. It returns the first one that lowers the candidate total and stops
        /// there. A strategy that finds patterns but removes nothing falls through to the next, and
        /// its scan has still run on the cube.
        /// </summary>
        private hint doNextExclusion( sudoNumber[,,] cube, int strategies, bool statistic ) {
            // The baseline is the gCandidateCount left by the most recent countCandidates call, so
            // each step's gain is measured against that count.
            int candidatesBefore = this.gCandidateCount;
            int s, foundCount;

            // The call is counted in advance and taken back at the end if no strategy succeeds.
            if ( statistic ) {
                this.gSumOfAppliedScans++;
            }

            // Naked singles mark their own hints during the scan. The recount therefore uses
            // hint.NONE, which writes nothing.
            if ( ( strategies & NS_MASK ) != 0 ) {
                if ( ( foundCount = this.nakedSingle( cube, hint.NS_SCAN ) ) > 0 ) {
                    this.gNakedSingleCount += foundCount;
                    this.countCandidates( cube, hint.NONE );
                    // Example: 200 candidates before and 194 after the recount give s = 6. Victims
                    // then grows by 6 and the hint is returned.
                    s = candidatesBefore - this.gCandidateCount;
                    if ( s > 0 ) {
                        if ( statistic ) {
                            this.gNakedSingleApplied++;
                            this.gNakedSingleVictims += s;
                        }
                        return hint.NS_SCAN;
                    }
                }
            }

            if ( ( strategies & HS_MASK ) != 0 ) {
                if ( ( foundCount = this.hiddenSingle( cube ) ) > 0 ) {
                    this.gHiddenSingleCount += foundCount;
                    this.countCandidates( cube, hint.NONE );
                    s = candidatesBefore - this.gCandidateCount;
                    if ( s > 0 ) {
                        if ( statistic ) {
                            this.gHiddenSingleApplied++;
                            this.gHiddenSingleVictims += s;
                        }
                        return hint.HS_SCAN;
                    }
                }
            }

            if ( ( strategies & PP_MASK ) != 0 ) {
                if ( ( foundCount = this.pointingPair( cube ) ) > 0 ) {
                    this.gPointingPairCount += foundCount;
                    // From here on, each strategy is followed by a naked single pass with
                    // hint.NONE, so singles the strategy created are placed at once. The recount
                    // then marks newly unique cells with this strategy's hint.
                    this.nakedSingle( cube, hint.NONE );
                    this.countCandidates( cube, hint.PP_SCAN );
                    s = candidatesBefore - this.gCandidateCount;
                    if ( s > 0 ) {
                        if ( statistic ) {
                            this.gPointingPairApplied++;
                            this.gPointingPairVictims += s;
                        }
                        return hint.PP_SCAN;
                    }
                }
            }

            if ( ( strategies & NP_MASK ) != 0 ) {
                if ( ( foundCount = this.nakedPair( cube ) ) > 0 ) {
                    this.gNakedPairCount += foundCount;
                    this.nakedSingle( cube, hint.NONE );
                    this.countCandidates( cube, hint.NP_SCAN );
                    s = candidatesBefore - this.gCandidateCount;
                    if ( s > 0 ) {
                        if ( statistic ) {
                            this.gNakedPairApplied++;
                            this.gNakedPairVictims += s;
                        }
                        return hint.NP_SCAN;
                    }
                }
            }

            if ( ( strategies & HP_MASK ) != 0 ) {
                if ( ( foundCount = this.hiddenPair( cube ) ) > 0 ) {
                    this.gHiddenPairCount += foundCount;
                    this.nakedSingle( cube, hint.NONE );
                    this.countCandidates( cube, hint.HP_SCAN );
                    s = candidatesBefore - this.gCandidateCount;
                    if ( s > 0 ) {
                        if ( statistic ) {
                            this.gHiddenPairApplied++;
                            this.gHiddenPairVictims += s;
                        }
                        return hint.HP_SCAN;
                    }
                }
            }

            if ( ( strategies & XW_MASK ) != 0 ) {
                if ( ( foundCount = this.xWing( cube ) ) > 0 ) {
                    this.gXWingCount += foundCount;
                    this.nakedSingle( cube, hint.NONE );
                    this.countCandidates( cube, hint.XW_SCAN );
                    s = candidatesBefore - this.gCandidateCount;
                    if ( s > 0 ) {
                        if ( statistic ) {
                            this.gXWingApplied++;
                            this.gXWingVictims += s;
                        }
                        return hint.XW_SCAN;
                    }
                }
            }

            if ( ( strategies & NT_MASK ) != 0 ) {
                if ( ( foundCount = this.nakedTriple( cube ) ) > 0 ) {
                    this.gNakedTripleCount += foundCount;
                    this.nakedSingle( cube, hint.NONE );
                    this.countCandidates( cube, hint.NT_SCAN );
                    s = candidatesBefore - this.gCandidateCount;
                    if ( s > 0 ) {
                        if ( statistic ) {
                            this.gNakedTripleApplied++;
                            this.gNakedTripleVictims += s;
                        }
                        return hint.NT_SCAN;
                    }
                }
            }

            if ( ( strategies & HT_MASK ) != 0 ) {
                if ( ( foundCount = this.hiddenTriple( cube ) ) > 0 ) {
                    this.gHiddenTripleCount += foundCount;
                    this.nakedSingle( cube, hint.NONE );
                    this.countCandidates( cube, hint.HT_SCAN );
                    s = candidatesBefore - this.gCandidateCount;
                    if ( s > 0 ) {
                        if ( statistic ) {
                            this.gHiddenTripleApplied++;
                            this.gHiddenTripleVictims += s;
                        }
                        return hint.HT_SCAN;
                    }
                }
            }

            if ( ( strategies & SF_MASK ) != 0 ) {
                if ( ( foundCount = this.swordFish( cube ) ) > 0 ) {
                    this.gSwordFishCount += foundCount;
                    this.nakedSingle( cube, hint.NONE );
                    this.countCandidates( cube, hint.SF_SCAN );
                    s = candidatesBefore - this.gCandidateCount;
                    if ( s > 0 ) {
                        if ( statistic ) {
                            this.gSwordFishApplied++;
                            this.gSwordFishVictims += s;
                        }
                        return hint.SF_SCAN;
                    }
                }
            }

            if ( ( strategies & NQ_MASK ) != 0 ) {
                if ( ( foundCount = this.nakedQuad( cube ) ) > 0 ) {
                    this.gNakedQuadCount += foundCount;
                    this.nakedSingle( cube, hint.NONE );
                    this.countCandidates( cube, hint.NQ_SCAN );
                    s = candidatesBefore - this.gCandidateCount;
                    if ( s > 0 ) {
                        if ( statistic ) {
                            this.gNakedQuadApplied++;
                            this.gNakedQuadVictims += s;
                        }
                        return hint.NQ_SCAN;
                    }
                }
            }

            if ( ( strategies & HQ_MASK ) != 0 ) {
                if ( ( foundCount = this.hiddenQuad( cube ) ) > 0 ) {
                    this.gHiddenQuadCount += foundCount;
                    this.nakedSingle( cube, hint.NONE );
                    this.countCandidates( cube, hint.HQ_SCAN );
                    s = candidatesBefore - this.gCandidateCount;
                    if ( s > 0 ) {
                        if ( statistic ) {
                            this.gHiddenQuadApplied++;
                            this.gHiddenQuadVictims += s;
                        }
                        return hint.HQ_SCAN;
                    }
                }
            }

            if ( ( strategies & JF_MASK ) != 0 ) {
                if ( ( foundCount = this.jellyFish( cube ) ) > 0 ) {
                    this.gJellyFishCount += foundCount;
                    this.nakedSingle( cube, hint.NONE );
                    this.countCandidates( cube, hint.JF_SCAN );
                    s = candidatesBefore - this.gCandidateCount;
                    if ( s > 0 ) {
                        if ( statistic ) {
                            this.gJellyFishApplied++;
                            this.gJellyFishVictims += s;
                        }
                        return hint.JF_SCAN;
                    }
                }
            }

            // no new knowledge found, leave this puzzle untouched
            if ( statistic ) {
                // Nothing changed, so the counter raised on entry is taken back.
                this.gSumOfAppliedScans--;
            }

            return hint.NONE;
        }

        /// <summary>
        /// Runs one step on mainCube. The return value names the strategy used, or NONE when no
        /// allowed strategy helped.
        /// </summary>
        public hint doNextExclusion( int strategies, bool statistic ) {
            return this.doNextExclusion( this.mainCube, strategies, statistic );
        }

        /// <summary>
        /// Repeats steps until one returns NONE. After a success the baseline is the current count,
        /// and each later success must lower it further; since the count cannot fall below zero,
        /// the loop ends.
        /// </summary>
        private void applyAdditionalExclusions( sudoNumber[,,] cube, int strategies, bool statistic ) {
            
            while ( this.doNextExclusion( cube, strategies, statistic ) != hint.NONE );
        }

        /// <summary>
        /// Runs the allowed strategies on mainCube to exhaustion, with statistics recorded.
        /// </summary>
        public void applyAdditionalExclusions( int strategies ) {
            this.applyAdditionalExclusions( this.mainCube, strategies, true );
        }

        private bool hasASolution( sudoNumber[,,] cube ) {
            /*
             *  First apply all available strategies ( except BackTracking, this
             *  is the recursive call -- infinite loop! ). Then search the sudoku
             *  with the least candidates, fill one of this candidates in and
             *  build a new one.
             *
             *  If the new sudoku is solved - true, else false.
             *  Make a backtracking if no solution is found.
             */

            int c, r, z;
            sudoNumber n, min;
            int mincol = 0, minrow = 0;
            // A new backup cube is allocated at each recursion level. It holds all fourteen
            // layers, so trials and hints travel with each guess.
            sudoNumber[,,] backup = new sudoNumber[ 9, 9, (int)zIndex.LAST ];

            /*
             *  Step 1: Apply all known strategies
             */

            this.applyAdditionalExclusions( cube, ALL_MASK, false);
            // The g-counts come from the last recount inside the strategy loop. 81 unique cells
            // means every cell is fixed or down to one candidate.
            if ( this.gUniqueCount == 81 ) {
                return true;
            }
            if ( this.gConflictCount > 0 ) {
                return false;
            }

            /*
             *  Step 2: Search for the field with least candidates.
             */

            min = sudoNumber.N9;
            // Picks the unfixed, untrialled cell with the fewest candidates, taking the first in
            // column-major order on ties. Because the comparison is a strict < against 9, a cell
            // with all nine candidates is never chosen. For example, counts of 2 at (1, 4) and at
            // (6, 0) select (1, 4).
            for ( c = 0; c < 9; c++ ) {
                for ( r = 0; r < 9; r++ ) {
                    if ( cube[ c, r, (int)zIndex.FIXED ] == sudoNumber.NO_NUMBER && cube[ c, r, (int)zIndex.TRIAL ] == sudoNumber.NO_NUMBER ) {
                        if ( ( n = cube[ c, r, (int)zIndex.NUMBER_COUNT ] ) < min ) {
                            min = n;
                            mincol = c;
                            minrow = r;
                        }
                    }
                }
            }

            /* 
             *  Step 3: Set one candidate,
             *          recursive call hasASolution 
             *          delete candidate
             */

            for ( z = 0; z < 9; z++ ) {
                // The backup is refilled from cube for each number, so every guess starts from the
                // same grid and earlier failed guesses leave no trace.
                for ( c = 0; c < 9; c++ ) {
                    for ( r = 0; r < 9; r++ ) {
                        for ( int s = 0; s < (int)zIndex.LAST; s++ ) {
                            backup[ c, r, s ] = cube[ c, r, s ];
                        }
                    }
                }
                // Numbers already ruled out in the chosen cell are skipped.
                if ( backup[ mincol, minrow, z ] != sudoNumber.NO_NUMBER ) {
                    // The guess is placed as a trial, which strikes it from its units. The
                    // recursive call then applies all strategies again to the smaller grid.
                    if ( this.setTrial( backup, (colIndex)mincol, (rowIndex)minrow, (sudoNumber)( z + 1 ) ) ) {
                        // The first guess that leads to a full grid ends the search. The solved
                        // grid is not copied back to cube.
                        if ( this.hasASolution( backup ) ) {
                            return true;
                        }
                    }
                }
            }

            // Every remaining candidate of the chosen cell led to a conflict.
            return false;
        }

        /// <summary>
        /// Removes from mainCube every candidate that all strategies together rule out, so later
        /// per-cell backtracking starts from that reduced grid. It returns false when the puzzle is
        /// already solved or in conflict, either before or after that step, and true when work
        /// remains. doBacktracking reads the preparedCube filled here.
        /// </summary>
        public bool prepareBacktracking() {
            /*
             *  Apply backtracking to erase all candidates in each cell for which
             *  no solution exists.
             */

            if ( this.gConflictCount > 0 || this.gUniqueCount == 81 ) {
                // no need to....
                return false;
            }

            // Statistics for backtracking start over on each call.
            this.gBacktrackingApplied = 1;     // only for statistic 
            this.gBacktrackingVictims = 0;

            // backup the mainCube and calculate info with round / backtracking
            for ( int c = 0; c < 9; c++ ) {
                for ( int r = 0; r < 9; r++ ) {
                    for ( int z = 0; z < (int)zIndex.LAST; z++ ) {
                        this.preparedCube[ c, r, z ] = this.mainCube[ c, r, z ];
                    }
                }
            }

            // Strategies run on the copy without statistics, so the strategy counters keep
            // describing mainCube's own steps.
            this.applyAdditionalExclusions( this.preparedCube, ALL_MASK, false );

            for ( int c = 0; c < 9; c++ ) {
                for ( int r = 0; r < 9; r++ ) {
                    for ( int z = 0; z <= 8; z++ ) {
                        // Only candidates that the copy lost are cleared in mainCube. mainCube's
                        // counts, HINT and UNIQUE are not updated here; applyBacktrackingResult
                        // recounts.
                        if ( this.preparedCube[ c, r, z ] == sudoNumber.NO_NUMBER && this.mainCube[ c, r, z ] != sudoNumber.NO_NUMBER ) {
                            this.mainCube[ c, r, z ] = sudoNumber.NO_NUMBER;    // Food for backtracking
                            this.gBacktrackingVictims++;
                        }
                    }
                }
            }

            // These counts now come from the last recount of preparedCube, the reduced copy.
            if ( this.gConflictCount > 0 || this.gUniqueCount == 81 ) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tests each remaining candidate of one cell by placing it as a trial in a fresh copy of
        /// preparedCube and searching for a full solution. Candidates with no solution are removed
        /// from both preparedCube and mainCube. The cell's count and, if single, its unique value
        /// and BT_SCAN hint are then written into mainCube.
        /// </summary>
        public void doBacktracking( colIndex col, rowIndex row ) {
          
            int z, count = 0;
            sudoNumber v = sudoNumber.NO_NUMBER;

            // Fixed cells skip the candidate tests but still fall through to the count below.
            // Their one remaining candidate makes them unique there.
            if ( this.preparedCube[ (int)col, (int)row, (int)zIndex.FIXED ] == sudoNumber.NO_NUMBER ) {
                for ( z = 0; z <= 8; z++ ) {
                    // 
                    // count for each candidate
                    //  
                    if ( this.preparedCube[ (int)col, (int)row, z ] != sudoNumber.NO_NUMBER ) {
                        for ( int c = 0; c < 9; c++ ) {
                            for ( int r = 0; r < 9; r++ ) {
                                for ( int s = 0; s < (int)zIndex.LAST; s++ ) {
                                    // workCube is reset from preparedCube for every candidate. A
                                    // removal made earlier in this loop is therefore already
                                    // present in the next test's starting grid.
                                    this.workCube[ c, r, s ] = this.preparedCube[ c, r, s ];
                                }
                            }
                        }
                        // The result of setTrial is not checked. The candidate was tested above,
                        // so placing it finds it present.
                        this.setTrial( this.workCube, col, row, (sudoNumber)( z + 1 ) );
                        // hasASolution overwrites the shared g-counts. applyBacktrackingResult
                        // recounts mainCube to restore them.
                        if ( !this.hasASolution( this.workCube ) ) {
                            // this candidate in the mainCube is generating a conflict,
                            // erase it !!!
                            this.gBacktrackingVictims++;
                            // The removal goes into both cubes, so later cells tested from
                            // preparedCube also start without this candidate.
                            this.preparedCube[ (int)col, (int)row, z ] = sudoNumber.NO_NUMBER;
                            this.mainCube[ (int)col, (int)row, z ] = sudoNumber.NO_NUMBER;
                        }
                    }
                }
            }
            // 
            // count remaining numbers in each field 
            //  
            count = 0;
            // Counts what is left in preparedCube, which at this cell matches mainCube after the
            // removals above.
            for ( z = 0; z <= 8; z++ ) {
                if ( this.preparedCube[ (int)col, (int)row, z ] != sudoNumber.NO_NUMBER ) {
                    count++;
                    v = (sudoNumber)( z + 1 );
                }
            }
            // A cell left with one candidate gets that value in UNIQUE. HINT becomes BT_SCAN only
            // if the cell had no hint yet.
            if ( count == 1 ) {
                this.mainCube[ (int)col, (int)row, (int)zIndex.UNIQUE ] = v;
                if ( this.mainCube[ (int)col, (int)row, (int)zIndex.HINT ] == sudoNumber.NO_NUMBER ) {
                    this.mainCube[ (int)col, (int)row, (int)zIndex.HINT ] = (sudoNumber)( hint.BT_SCAN );
                }
            }
            // Stored as sudoNumber, as countCandidates does. getNumberCount returns it as an int.
            this.mainCube[ (int)col, (int)row, (int)zIndex.NUMBER_COUNT ] = (sudoNumber)count;
        }

        /// <summary>
        /// Recounts mainCube after the per-cell tests, which restores the g-counts that
        /// hasASolution changed. Cells that became unique and still have no hint are marked
        /// BT_SCAN.
        /// </summary>
        public void applyBacktrackingResult() {
            this.countCandidates( this.mainCube, hint.BT_SCAN );
        }
    }
}
