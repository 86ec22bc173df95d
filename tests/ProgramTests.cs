/*
 * Each test writes one turn to input.txt in a temporary folder, runs the built program there as a
 * separate process, and compares its whole standard output with an expected string. Turn builds
 * the board, writes the four header lines and the board rows, starts dotnet on NearShort.dll,
 * waits for exit and deletes the folder. The expected outputs have a direction on the first line,
 * then "done", a "row col" pair or a space-separated word list, the same forms the tests pass as
 * the fourth input line.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace NearShort.Tests
{
    public class ProgramTests
    {
        // Writes one turn into a fresh folder and runs the built program there, as the game's server
        // does. bot and bonus are input lines 1 and 2 as the file has them (column first); the board
        // has walls on its border, 0 inside, and the given (row, col, value) cells.
        private static string Turn(string bot, string bonus, int cycleLeft, string line4, params (int i, int j, int v)[] cells)
        {
            // Border cells, where i or j is 0 or 26, get -1, leaving rows and columns 1 to 25
            // open.
            var board = new int[27, 27];
            for (int i = 0; i < 27; i++)
                for (int j = 0; j < 27; j++)
                    board[i, j] = i == 0 || j == 0 || i == 26 || j == 26 ? -1 : 0;
            // Cells are applied in order, so a later duplicate overwrites an earlier one and
            // border cells can be replaced too.
            foreach (var c in cells)
                board[c.i, c.j] = c.v;
            // Each row is joined with single spaces and row i comes out as file row i, so cell (i,
            // j) sits at row i, column j of the board text.
            var rows = Enumerable.Range(0, 27).Select(i => string.Join(" ", Enumerable.Range(0, 27).Select(j => board[i, j])));
            var dir = Directory.CreateTempSubdirectory().FullName;
            // The file is 31 lines: bot, bonus, cycleLeft, line4, then the 27 board rows.
            File.WriteAllLines(Path.Combine(dir, "input.txt"), new[] { bot, bonus, cycleLeft.ToString(), line4 }.Concat(rows));
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "NearShort.dll"))
            {
                WorkingDirectory = dir,
                RedirectStandardOutput = true,
            };
            using var program = Process.Start(start);
            // The output is read to the end before WaitForExit so that a full output pipe cannot
            // keep the child from exiting.
            var output = program.StandardOutput.ReadToEnd();
            program.WaitForExit();
            Directory.Delete(dir, true);
            return output;
        }

        [Fact]
        public void BonusOnBoardHeadsForBestCoinWithinBudget()
        {
            Assert.Equal("right\nright right ", Turn("5 5", "10 10 30", 40, "done", (5, 8, 5), (5, 3, 1)));
            Assert.Equal("left\n ", Turn("5 5", "10 10 30", 98, "done", (5, 8, 5)));
        }

        [Fact]
        public void NoPlanTakesPositiveNeighbourElseChoosesTarget()
        {
            Assert.Equal("up\ndone\n", Turn("5 5", "0 0 0", 40, "done", (4, 5, 1), (5, 8, 5)));
            Assert.Equal("right\n5 8\n", Turn("5 5", "0 0 0", 40, "", (5, 8, 5)));
            Assert.Equal("right\n5 8\n", Turn("5 5", "0 0 0", 40, "right right ", (5, 8, 5)));
            // Range(9, 3) yields columns 9 to 11, giving six walls on rows 4 and 6 plus two at
            // (5,8) and (5,12), eight in all, enclosing cells (5,9) to (5,11).
            var box = Enumerable.Range(9, 3).SelectMany(j => new[] { (4, j, -1), (6, j, -1) }).Concat(new[] { (5, 8, -1), (5, 12, -1) });
            Assert.Equal("down\n7 5\n", Turn("5 5", "0 0 0", 40, "done", box.Concat(new[] { (5, 9, 5), (5, 10, 2), (5, 11, 2), (7, 5, 1) }).ToArray()));
            Assert.Equal("left\ndone\n", Turn("5 5", "0 0 0", 40, "done", box.Concat(new[] { (5, 9, 2), (5, 10, 1), (5, 11, 1) }).ToArray()));
        }

        [Fact]
        public void RememberedTargetKeptWhileTakingNeighbourOfTwoElseStepsToward()
        {
            Assert.Equal("left\n9 9\n", Turn("5 5", "0 0 0", 40, "9 9", (5, 4, 2)));
            Assert.Equal("right\n9 9\n", Turn("5 5", "0 0 0", 40, "9 9", (5, 4, 1)));
        }

        [Fact]
        public void OnRememberedTargetNeighbourNeededIsTwoOnEvenCycleOneOnOdd()
        {
            // The board and the remembered "5 5" are the same in the first two calls, and only
            // cycleLeft 41 (odd) versus 40 (even) changes the second line.
            Assert.Equal("right\ndone\n", Turn("5 5", "0 0 0", 41, "5 5", (5, 6, 1)));
            Assert.Equal("right\n5 6\n", Turn("5 5", "0 0 0", 40, "5 5", (5, 6, 1)));
            Assert.Equal("left\ndone\n", Turn("5 5", "0 0 0", 40, "5 5"));
        }

        [Fact]
        public void FivesOverTenMovesAwayGiveWayToNearerTwo()
        {
            // From (12,12), each 5 is 10 rows and 10 columns away, 20 steps, while the 2 at
            // (14,12) is 2 steps down.
            Assert.Equal("down\n14 12\n", Turn("12 12", "0 0 0", 5, "done", (2, 2, 5), (24, 24, 5), (14, 12, 2)));
            Assert.Equal("down\n14 12\n", Turn("12 12", "0 0 0", 5, "done", (2, 2, 5), (14, 12, 2)));
        }

        [Fact]
        public void SlowCellCanBeStartOrStepAndCostsFourExtraMovesToCross()
        {
            // Column 14 is walled on rows 1 to 25, except row 12, where a -2 cell is the only gap
            // in the bot's row.
            var wall = Enumerable.Range(1, 25).Select(i => (i, 14, i == 12 ? -2 : -1));
            Assert.Equal("right\n12 16\n", Turn("12 12", "0 0 0", 5, "done", wall.Concat(new[] { (12, 16, 5), (12, 18, 5) }).ToArray()));
            Assert.Equal("right\nright ", Turn("5 5", "10 10 30", 40, "done", (5, 5, -2), (5, 7, 2)));
            // Column 5 is walled except a -2 cell at row 5, beside the bot at "4 5".
            var wallWithSlowCell = Enumerable.Range(1, 25).Select(i => (i, 5, i == 5 ? -2 : -1));
            Assert.Equal("left\n ", Turn("4 5", "10 10 30", 95, "done", wallWithSlowCell.Append((5, 6, 5)).ToArray()));
        }
    }
}
