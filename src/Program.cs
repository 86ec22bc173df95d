/*
 * Reads a 27 by 27 board and the player's state from input.txt, then prints one move word and a
 * second line that records the plan. Positive cells are the values worth collecting, -1 cells
 * block movement, and -2 cells can be crossed at extra cost. Main parses the input and builds the
 * board with GetBoard. It then picks a target in one of two ways: through findTarget, which scores
 * cells by value, nearby density and BFS distance, or through a check of the four neighbours
 * followed by the nearestFive, nearestTwo and nearestOne fallbacks. Distances come from countDist
 * and routes from calcPath, and both rebuild the same string-keyed graph on every call; findPath
 * turns a route into move words, and countSteps walks a route one move at a time. The second
 * printed line uses the same "row col" or "done" form that Main reads as lastMove.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NearShort
{
    /// <summary>
    /// All members are static and share no fields, so every call to countDist or calcPath rebuilds
    /// its graph from the board it is given; callers that loop over cells or steps pay for a full
    /// rebuild and BFS each time.
    /// </summary>
    internal class Program
    {
        private static int[,] GetBoard(string[] input)
        {
            // The size is fixed at 27 by 27, and the other methods also hard-code 27 and the
            // interior range 1..25.
            var board = new int[27, 27];
            for (int i = 0; i < 27; i++)
            {
                var row = input[i + 4].Split();
                for (int j = 0; j < 27; j++)
                    board[i, j] = int.Parse(row[j]);
            }
            return board;
        }
        /// <summary>
        /// Sums the positive values in a 5 by 5 box around (i, j). The centre is first clamped to
        /// 3..23 so the box stays inside rows and columns 1..25; a cell at (1, 25), for example, is
        /// scored over rows 1..5 and columns 21..25. The int sum is returned as a double, so the
        /// caller's division by distance is not integer division.
        /// </summary>
        private static double CalcDensity(int[,] board, int i, int j)
        {
            if (i < 3)
                i = 3;
            else if (i > 23)
                i = 23;
            if (j < 3)
                j = 3;
            else if (j > 23)
                j = 23;
            var sum = 0;
            // The box includes the cell itself, so a target's own value also counts toward its
            // density, while walls and slow cells add nothing.
            for (int x = i - 2; x <= i + 2; x++)
            {
                for (int y = j - 2; y <= j + 2; y++)
                {
                    if (board[x, y] > 0)
                        sum += board[x, y];
                }
            }
            return sum;
        }
        /// <summary>
        /// Scans every cell in row-major order. Each positive cell reachable within budget BFS
        /// layers gets a score of value / dist + boxSum / dist, and the highest score is kept.
        /// Because the comparison is strict, a later cell with an equal score never replaces an
        /// earlier one. For example, a value 5 cell at distance 2 whose 5 by 5 box sums to 12
        /// scores 2.5 + 6 = 8.5.
        /// </summary>
        private static int[] findTarget(int[,] board, int myi, int myj, int budget)
        {
            var N = board.GetLength(0);
            int bestDist = 0;
            int bestValue = 0;
            int bestI = 0;
            int bestJ = 0;
            double bestDensity = 0;
            var hasAny = false;
            for (int i = 0; i < N; i++)
            {
                for (int j = 0; j < N; j++)
                {
                    if (board[i, j] > 0)
                    {
                        hasAny = true;
                        // Each positive cell triggers its own graph build and BFS through
                        // countDist, so the cost grows with the number of positive cells on the
                        // board.
                        int dist = countDist(board, myi, myj, new int[]{ i, j });
                        // density is computed before the reachability test and is negative when
                        // dist is -1; the condition below discards such a cell anyway.
                        var density = CalcDensity(board, i, j) / dist;
                        // A bestDist of 0 means nothing has been kept yet, which lets the first
                        // qualifying cell in without comparing it against an empty score.
                        if (dist != -1 && budget >= dist && (bestDist == 0 || ((double)board[i, j] / dist) + density > ((double)bestValue / bestDist) + bestDensity))
                        {
                            bestDist = dist;
                            bestValue = board[i, j];
                            bestDensity = density;
                            bestI = i;
                            bestJ = j;
                        }
                    }
                }
            }
            // bestDist stays 0 when no positive cell is reachable within the budget, so the caller
            // receives a single-element array with -1 as the sentinel.
            if (!hasAny || bestDist == 0)
                return new int[] { -1 };

            return new[] { bestI, bestJ };
        }
        /// <summary>
        /// Turns the cell list from calcPath into move words by comparing each cell with the
        /// previous position. A larger row gives "down" and a smaller row gives "up"; otherwise a
        /// larger column gives "right" and anything else gives "left". For example, from (5, 5) the
        /// cells 6,5 then 6,6 give "down right ". An empty cell list yields "", so callers
        /// splitting it see an empty first word.
        /// </summary>
        private static string findPath(int[,] board, int myi, int myj, int[] target)
        {
            var cells = calcPath(board, myi, myj, target);
            var pos = new { i = myi, j = myj };
            var moves = "";
            foreach (var cell in cells)
            {
                // Cells arrive as "row,col" strings, the comma form calcPath writes, not the space
                // form used for graph keys.
                var ni = int.Parse(cell.Split(',')[0]);
                var nj = int.Parse(cell.Split(',')[1]);
                if (ni > pos.i)
                    moves += "down ";
                else if (ni < pos.i)
                    moves += "up ";
                else if (nj > pos.j)
                    moves += "right ";
                else
                    moves += "left ";
                // The anonymous position is replaced rather than mutated, because anonymous type
                // properties are read-only.
                pos = new { i = ni, j = nj };
            }
            return moves;
        }
        /// <summary>
        /// Builds a graph keyed by "row col" over every cell that is not -1, runs a breadth-first
        /// search from the start, and rebuilds the route by following parent links back from the
        /// target. The result lists the cells after the start up to and including the target, as
        /// "row,col" strings. Edges only lead to cells inside rows and columns 1..25, so border
        /// cells in row or column 0 or 26 get nodes but are never entered.
        /// </summary>
        private static string[] calcPath(int[,] board, int myi, int myj, int[] target)
        {
            IDictionary<string, LinkedList<string>> neighbours = new Dictionary<string, LinkedList<string>>();
            IDictionary<string, bool> visitedNodes = new Dictionary<string, bool>();
            IDictionary<string, string> parent = new Dictionary<string, string>();
            // The paired offsets give up, down, right and left in that order. AddFirst below
            // reverses them, so each neighbour list is stored as left, right, down, up, and BFS
            // discovers nodes in that order, which decides which of several equally short routes
            // is kept.
            int[] xcoords = new int[] { -1, 1, 0, 0 };
            int[] ycoords = new int[] { 0, 0, 1, -1 };

            for (int i = 0; i < 27; ++i)
            {
                for (int j = 0; j < 27; j++)
                {
                    if (board[i, j] == -1)
                        continue;
                    // A -2 cell expands into a chain of nodes "i j 0" through "i j 3", each
                    // linking only to the next and the last to "i j"; entering the cell costs four
                    // extra BFS layers before its own key "i j" leads outward.
                    if (board[i, j] == -2)
                    {
                        for (int d = 0; d < 4; d++)
                        {
                            neighbours.Add(i + " " + j + " " + d, new LinkedList<string>(new[] { i + " " + j + (d < 3 ? " " + (d + 1) : "") }));
                            visitedNodes.Add(i + " " + j + " " + d, false);
                        }
                    }
                    var temp = new LinkedList<string>();
                    var str = i + " " + j;
                    for (int cd = 0; cd < 4; cd++)
                    {
                        // The strict bounds keep every edge inside the 1..25 interior, whatever
                        // cell the edge starts from.
                        if (i + xcoords[cd] > 0 && i + xcoords[cd] < 26 && j + ycoords[cd] > 0 && j + ycoords[cd] < 26)
                        {
                            if (board[i + xcoords[cd], j + ycoords[cd]] != -1)
                            {
                                // A -2 neighbour is linked through its entry node "r c 0" rather
                                // than its own key, so every route into it walks the whole chain.
                                if (board[i + xcoords[cd], j + ycoords[cd]] == -2)
                                    temp.AddFirst((i + xcoords[cd]) + " " + (j + ycoords[cd]) + " " + 0);
                                else
                                    temp.AddFirst((i + xcoords[cd]) + " " + (j + ycoords[cd]));
                            }
                        }
                    }
                    neighbours.Add(str, temp);
                    visitedNodes.Add(str, false);
                }
            }

            // The List is used as a first-in first-out queue: items are appended at the end and
            // RemoveAt(0) takes them from the front.
            var queue = new List<string>();
            // current counts nodes still to process in the present BFS layer, and next counts
            // nodes queued for the following layer. Each time current reaches zero a layer is
            // finished and result grows by one. For a target two steps away, finishing the start
            // makes result 1, finishing its neighbours makes it 2, and the target is then dequeued
            // with result 2.
            var result = 0;
            var current = 1;
            var next = 0;
            // The start node is never marked visited, so a neighbour can queue it again, and
            // parent.Add would then throw on a duplicate key if that happened twice.
            queue.Add(myi + " " + myj);

            while (queue.Count > 0)
            {
                var item = queue.First();
                queue.RemoveAt(0);

                // Breaking here leaves result equal to the route length. If the target never
                // appears, the queue drains and result counts every layer explored, but the
                // ContainsKey check below returns before res is filled.
                if (item == target[0] + " " + target[1])
                    break;

                // The start must not be a -1 cell: such cells get no node, so this lookup would
                // throw KeyNotFoundException.
                for (int i = 0; i < neighbours[item].Count(); i++)
                {
                    if (visitedNodes[neighbours[item].ElementAt(i)])
                        continue;

                    queue.Add(neighbours[item].ElementAt(i));
                    visitedNodes[neighbours[item].ElementAt(i)] = true;
                    parent.Add(neighbours[item].ElementAt(i), item);
                    next++;
                }
                current--;
                if (current == 0)
                {
                    current = next;
                    next = 0;
                    result++;
                }
            }

            // res has one slot per layer walked, which equals the number of parent links from the
            // target back to the start, including the chain nodes of any -2 cell passed through.
            var res = new string[result];
            int I = target[0], J = target[1];
            var key = I + " " + J;
            // An unreachable target has no parent, so the path is empty.
            if (!parent.ContainsKey(key))
                return new string[0];
            int n = 0;
            while (true)
            {
                // A chain node key "r c d" parses to its cell r, c, so a route through a -2 cell
                // writes that cell once per chain node.
                res[n] = I + "," + J;
                n++;

                // The walk ends at the node whose parent is the start, so the start cell itself
                // never enters res.
                if (String.IsNullOrEmpty(parent[key]) || parent[key] == myi + " " + myj)
                    break;

                I = int.Parse(parent[key].Split()[0]);
                J = int.Parse(parent[key].Split()[1]);
                key = parent[key];
            }
            // Cells were collected from the target back toward the start; reversing them puts the
            // first step first, which is the order findPath reads them in.
            Array.Reverse(res);
            return res;
        }
        /// <summary>
        /// Returns the number of BFS layers from (myi, myj) to target over the same graph calcPath
        /// builds, or -1 when the queue empties without reaching the target; a target equal to the
        /// start gives 0. Stepping onto an ordinary cell costs 1, and entering a -2 cell costs 5
        /// because of its chain, so a -2 cell next to the start is at distance 5.
        /// </summary>
        private static int countDist(int[,] board, int myi, int myj, int[] target)
        {
            IDictionary<string, LinkedList<string>> neighbours = new Dictionary<string, LinkedList<string>>();
            IDictionary<string, bool> visitedNodes = new Dictionary<string, bool>();
            int[] xcoords = new int[] { -1, 1, 0, 0 };
            int[] ycoords = new int[] { 0, 0, 1, -1 };

            for (int i = 0; i < 27; ++i)
            {
                for (int j = 0; j < 27; j++)
                {
                    if (board[i, j] == -1)
                        continue;
                    // The -2 chain and the neighbour linking below repeat calcPath exactly, so
                    // both methods measure the same graph.
                    if (board[i, j] == -2)
                    {
                        for (int d = 0; d < 4; d++)
                        {
                            neighbours.Add(i + " " + j + " " + d, new LinkedList<string>(new[] { i + " " + j + (d < 3 ? " " + (d + 1) : "") }));
                            visitedNodes.Add(i + " " + j + " " + d, false);
                        }
                    }
                    var temp = new LinkedList<string>();
                    var str = i + " " + j;
                    for (int cd = 0; cd < 4; cd++)
                    {
                        if (i + xcoords[cd] > 0 && i + xcoords[cd] < 26 && j + ycoords[cd] > 0 && j + ycoords[cd] < 26)
                        {
                            if (board[i + xcoords[cd], j + ycoords[cd]] != -1)
                            {
                                if (board[i + xcoords[cd], j + ycoords[cd]] == -2)
                                    temp.AddFirst((i + xcoords[cd]) + " " + (j + ycoords[cd]) + " " + 0);
                                else
                                    temp.AddFirst((i + xcoords[cd]) + " " + (j + ycoords[cd]));
                            }
                        }
                    }
                    neighbours.Add(str, temp);
                    visitedNodes.Add(str, false);
                }
            }

            var queue = new List<string>();
            var reach = false;
            var result = 0;
            // Layer counting works as in calcPath, with result growing by one each time current is
            // used up.
            var current = 1;
            var next = 0;
            queue.Add(myi + " " + myj);

            while (queue.Count > 0)
            {
                var item = queue.First();
                queue.RemoveAt(0);

                if (item == target[0] + " " + target[1])
                {
                    reach = true;
                    break;
                }
                for (int i = 0; i < neighbours[item].Count(); i++)
                {
                    if (visitedNodes[neighbours[item].ElementAt(i)])
                        continue;

                    queue.Add(neighbours[item].ElementAt(i));
                    visitedNodes[neighbours[item].ElementAt(i)] = true;
                    next++;
                }
                current--;
                if (current == 0)
                {
                    current = next;
                    next = 0;
                    result++;
                }
            }
            // reach tells a found target apart from an emptied queue, because result also holds a
            // count after a failed search.
            if (reach)
                return result;
            return -1;
        }

        /// <summary>
        /// Counts how many single moves it takes to walk from (myi, myj) to target by recomputing
        /// the path each step; an unreachable target, whose path is empty, counts as int.MaxValue.
        /// </summary>
        private static int countSteps(int myi, int myj, int[] target, int[,] board)
        {
            // Each loop iteration asks findPath for a fresh route from the current cell and
            // applies only its first word. The count therefore equals the route length whenever
            // the same route is found each time. For example, a target three cells to the right
            // gives "right right right ", three iterations and a steps value of 3.
            int steps = 0;
            int row = myi;
            int col = myj;
            while (true)
            {


                if (row == target[0] && col == target[1])
                {

                    break;
                }
                // A full graph build and BFS run on every iteration, so walking a route of k cells
                // costs k searches.
                string path = findPath(board, row, col, target);

                string[] moves = path.Split(' ');
                if (moves[0] == "right")
                {

                    steps = steps + 1;
                    col = col + 1;

                }
                else if (moves[0] == "left")
                {

                    steps = steps + 1;
                    col = col - 1;

                }
                else if (moves[0] == "up")
                {

                    steps = steps + 1;
                    row = row - 1;

                }
                else if (moves[0] == "down")
                {

                    steps = steps + 1;
                    row = row + 1;

                }
                else
                {
                    // steps is overwritten rather than added to, so any moves already counted are
                    // discarded and callers see only the int.MaxValue marker.
                    steps = int.MaxValue;
                    break;
                }


            }
            return steps;

        }
        /// <summary>
        /// Counts moves from (myi, myj) and then from (i2, j2) to the same target, with the
        /// countSteps walk written out once for each start. It returns "t" only when the second
        /// count is strictly larger; equal counts, including two int.MaxValue results, give "f".
        /// </summary>
        private static string secondIsFarther(int myi, int myj, int i2, int j2, int[] target, int[,] board)
        {
            int steps1 = 0;
            int steps2 = 0;
            int row1 = myi;
            int col1 = myj;
            int row2 = i2;
            int col2 = j2;
            while (true)
            {
                if (row1 == target[0] && col1 == target[1])
                {

                    break;
                }
                string path = findPath(board, row1, col1, target);

                string[] moves = path.Split(' ');
                if (moves[0] == "right")
                {

                    steps1 = steps1 + 1;
                    col1 = col1 + 1;

                }
                else if (moves[0] == "left")
                {

                    steps1 = steps1 + 1;
                    col1 = col1 - 1;

                }
                else if (moves[0] == "up")
                {

                    steps1 = steps1 + 1;
                    row1 = row1 - 1;

                }
                else if (moves[0] == "down")
                {

                    steps1 = steps1 + 1;
                    row1 = row1 + 1;

                }
                else
                {
                    steps1 = int.MaxValue;
                    break;
                }


            }
            // The second walk repeats the first with its own row, column and counter, so the two
            // counts do not affect each other.
            while (true)
            {


                if (row2 == target[0] && col2 == target[1])
                {

                    break;
                }
                string path = findPath(board, row2, col2, target);

                string[] moves = path.Split(' ');
                if (moves[0] == "right")
                {

                    steps2 = steps2 + 1;
                    col2 = col2 + 1;

                }
                else if (moves[0] == "left")
                {

                    steps2 = steps2 + 1;
                    col2 = col2 - 1;

                }
                else if (moves[0] == "up")
                {

                    steps2 = steps2 + 1;
                    row2 = row2 - 1;

                }
                else if (moves[0] == "down")
                {

                    steps2 = steps2 + 1;
                    row2 = row2 + 1;

                }
                else
                {
                    steps2 = int.MaxValue;
                    break;
                }


            }
            if (steps2 > steps1)
            {
                return "t";
            }
            else
            {
                return "f";
            }

        }

        /// <summary>
        /// Returns "t" if some interior cell (1..25) holds value and is not listed in the paired
        /// exclusion lists excludedRows/excludedCols.
        /// </summary>
        private static string hasValue(int[,] board, int value, List<int> excludedRows, List<int> excludedCols)
        {
            int found = 0;
            for (int ii = 1; ii < 26; ii++)
            {
                for (int jj = 1; jj < 26; jj++)
                {
                    int excluded = 0;
                    // The exclusion lists are paired by index, so excludedCols must be at least as
                    // long as excludedRows. Main passes the single pair (-10, -10), which matches
                    // no interior cell, so nothing is excluded in practice.
                    for (int kk = 0; kk < excludedRows.Count; kk++)
                    {
                        if (ii == excludedRows[kk] && jj == excludedCols[kk])
                        {
                            excluded = 1;
                        }
                    }
                    if (board[ii, jj] == value && excluded == 0)
                    {
                        found = 1;
                        // This break leaves only the inner loop; the outer loop keeps scanning,
                        // which does not change the result once found is 1.
                        break;
                    }
                }
            }
            if (found == 0)
            {
                return "f";
            }
            else
            {
                return "t";
            }
        }
        /// <summary>
        /// Finds a cell of value 1 not in the exclusion lists; with several candidates it picks the
        /// one whose walk to (x, y) counted by countSteps is shortest, and the first found wins
        /// ties; "str" means none is reachable.
        /// </summary>
        private static string nearestOne(int x, int y, int[,] board, List<int> excludedRows, List<int> excludedCols)
        {
            List<int> candidateRows = new List<int>();
            List<int> candidateCols = new List<int>();
            int[] start = new[] { x, y };
            int refused = 0;
            // hasValue scans the same interior cells with the same exclusions as the loop below,
            // so refused is 1 exactly when the candidate list would come out empty; the check only
            // skips that loop.
            if (hasValue(board, 1, excludedRows, excludedCols) == "f")
            {
                refused = 1;
            }
            if (refused == 0)
            {
                for (int ii = 1; ii <= 25; ii++)
                {

                    for (int jj = 1; jj <= 25; jj++)
                    {
                        if (board[ii, jj] == 1)
                        {
                            int excluded = 0;
                            for (int kk = 0; kk < excludedRows.Count; kk++)
                            {
                                if (ii == excludedRows[kk] && jj == excludedCols[kk])
                                {
                                    excluded = 1;
                                }
                            }
                            if (excluded == 0)
                            {
                                candidateRows.Add(ii);
                                candidateCols.Add(jj);
                            }

                        }
                    }
                }

                // With exactly one candidate it is returned if reachable; unlike nearestFive, no
                // 10-step limit applies here.
                if (candidateRows.Count() == 1)
                {
                    return countDist(board, x, y, new[] { candidateRows[0], candidateCols[0] }) != -1 ? candidateRows[0].ToString() + " " + candidateCols[0].ToString() : "str";
                }
                else
                {
                    if (candidateRows.Count >= 2)
                    {
                        List<int> steps = new List<int>();
                        for (int jj = 0; jj < candidateRows.Count(); jj++)
                        {
                            // Each walk runs from the candidate toward start, the reverse of the
                            // player's direction, so candidates are ranked by candidate-to-player
                            // move counts.
                            steps.Add(countSteps(candidateRows[jj], candidateCols[jj], start, board));
                        }
                        // The first candidate seeds the minimum, and later candidates replace it
                        // only with a strictly smaller count.
                        int best = 0;
                        int bestSteps = 0;
                        for (int jj = 0; jj < steps.Count(); jj++)
                        {
                            if (jj == 0)
                            {
                                best = jj;
                                bestSteps = steps[jj];
                            }
                            else
                            {
                                if (steps[jj] < bestSteps)
                                {
                                    bestSteps = steps[jj];
                                    best = jj;
                                }
                            }

                        }
                        // If even the smallest count is int.MaxValue, every candidate is
                        // unreachable and "str" is returned.
                        return bestSteps == int.MaxValue ? "str" : candidateRows[best].ToString() + " " + candidateCols[best].ToString();
                    }
                }

            }
            return "str";
        }
        /// <summary>
        /// Same selection as nearestOne but for cells of value 2.
        /// </summary>
        private static string nearestTwo(int x, int y, int[,] board, List<int> excludedRows, List<int> excludedCols)
        {
            List<int> candidateRows = new List<int>();
            List<int> candidateCols = new List<int>();
            int[] start = new[] { x, y };
            int refused = 0;
            // Apart from searching for value 2 here and in the loop below, this method works the
            // same way as nearestOne, and "str" has the same meaning.
            if (hasValue(board, 2, excludedRows, excludedCols) == "f")
            {
                refused = 1;
            }
            if (refused == 0)
            {
                for (int ii = 1; ii <= 25; ii++)
                {

                    for (int jj = 1; jj <= 25; jj++)
                    {
                        if (board[ii, jj] == 2)
                        {
                            int excluded = 0;
                            for (int kk = 0; kk < excludedRows.Count; kk++)
                            {
                                if (ii == excludedRows[kk] && jj == excludedCols[kk])
                                {
                                    excluded = 1;
                                }
                            }
                            if (excluded == 0)
                            {
                                candidateRows.Add(ii);
                                candidateCols.Add(jj);
                            }

                        }
                    }
                }

                if (candidateRows.Count() == 1)
                {
                    // A lone candidate only needs to be reachable by countDist, with no limit on
                    // the number of moves.
                    return countDist(board, x, y, new[] { candidateRows[0], candidateCols[0] }) != -1 ? candidateRows[0].ToString() + " " + candidateCols[0].ToString() : "str";
                }
                else
                {
                    if (candidateRows.Count >= 2)
                    {
                        List<int> steps = new List<int>();
                        for (int jj = 0; jj < candidateRows.Count(); jj++)
                        {
                            steps.Add(countSteps(candidateRows[jj], candidateCols[jj], start, board));
                        }
                        int best = 0;
                        int bestSteps = 0;
                        for (int jj = 0; jj < steps.Count(); jj++)
                        {
                            if (jj == 0)
                            {
                                best = jj;
                                bestSteps = steps[jj];
                            }
                            else
                            {
                                if (steps[jj] < bestSteps)
                                {
                                    bestSteps = steps[jj];
                                    best = jj;
                                }
                            }

                        }
                        return bestSteps == int.MaxValue ? "str" : candidateRows[best].ToString() + " " + candidateCols[best].ToString();
                    }
                }

            }
            return "str";
        }



        /// <summary>
        /// Picks a cell of value 5 outside the exclusion lists, as nearestOne does, but accepts it
        /// only if countSteps from the player to it is at most 10; otherwise, or when there is no
        /// such cell, it returns "str". For example, a best candidate 12 moves away is refused even
        /// if it is the only 5 on the board.
        /// </summary>
        private static string nearestFive(int x, int y, int[,] board, List<int> excludedRows, List<int> excludedCols)
        {
            List<int> candidateRows = new List<int>();
            List<int> candidateCols = new List<int>();
            int[] start = new[] { x, y };
            int refused = 0;
            if (hasValue(board, 5, excludedRows, excludedCols) == "f")
            {
                refused = 1;
            }
            if (refused == 0)
            {
                for (int ii = 1; ii <= 25; ii++)
                {

                    for (int jj = 1; jj <= 25; jj++)
                    {
                        if (board[ii, jj] == 5)
                        {
                            int excluded = 0;
                            for (int kk = 0; kk < excludedRows.Count; kk++)
                            {
                                if (ii == excludedRows[kk] && jj == excludedCols[kk])
                                {
                                    excluded = 1;
                                }
                            }
                            if (excluded == 0)
                            {
                                candidateRows.Add(ii);
                                candidateCols.Add(jj);
                            }

                        }
                    }
                }

                if (candidateRows.Count() == 1)
                {
                    // An unreachable lone candidate counts as int.MaxValue, which fails the
                    // 10-move test and leads to "str".
                    return countSteps(x, y, new[] { candidateRows[0], candidateCols[0] }, board) <= 10 ? candidateRows[0].ToString() + " " + candidateCols[0].ToString() : "str";
                }
                else
                {
                    if (candidateRows.Count >= 2)
                    {
                        List<int> steps = new List<int>();
                        for (int jj = 0; jj < candidateRows.Count(); jj++)
                        {
                            // Ranking uses walks from each candidate to the player, while the
                            // limit check below walks again from the player to the chosen cell.
                            steps.Add(countSteps(candidateRows[jj], candidateCols[jj], start, board));
                        }
                        int best = 0;
                        int bestSteps = 0;
                        for (int jj = 0; jj < steps.Count(); jj++)
                        {
                            if (jj == 0)
                            {
                                best = jj;
                                bestSteps = steps[jj];
                            }
                            else
                            {
                                if (steps[jj] < bestSteps)
                                {
                                    bestSteps = steps[jj];
                                    best = jj;
                                }
                            }

                        }
                        // Only the nearest candidate is tested against the limit; if it needs more
                        // than 10 moves, no other candidate is tried.
                        if (countSteps(x, y, new[] { candidateRows[best], candidateCols[best] }, board) > 10)
                        {
                            refused = 2;
                        }
                        if (refused != 2)
                        {
                            return candidateRows[best].ToString() + " " + candidateCols[best].ToString();
                        }

                    }
                }

            }
            return "str";
        }
        static void Main(string[] args)
        {
            var input = File.ReadAllLines("input.txt");
            int myi, myj, timeLeft, bonusI, bonusJ, cycleLeft;
            string lastMove;
            var parts = input[0].Split();
            // Coordinates are swapped on reading: parts[1] becomes the row index i and parts[0]
            // the column j, matching board[i, j].
            myi = int.Parse(parts[1]);
            myj = int.Parse(parts[0]);
            parts = input[1].Split();
            bonusI = int.Parse(parts[1]);
            bonusJ = int.Parse(parts[0]);
            timeLeft = int.Parse(parts[2]);
            cycleLeft = int.Parse(input[2]);
            lastMove = input[3];
            var board = GetBoard(input);
            // This branch runs when the bonus row or column lies outside 1..25; otherwise control
            // goes to the findTarget branch at the end.
            if (!(bonusI >= 1 && bonusJ >= 1 && bonusI <= 25) || bonusJ > 25)
            {
                var needed = 0;
                var noNeighbour = 0;
                var noTarget = 0;
                // needed is 2 on even cycleLeft and 1 on odd, and is the minimum neighbour value
                // needed to take it directly after reaching the remembered target.
                if (cycleLeft % 2 == 0)
                {
                    needed = 2;
                }
                else
                {
                    needed = 1;
                }


                // "done", an empty line, the rest of a path printed on a bonus turn, or cycleLeft of
                // zero means no target is remembered, so a fresh choice is made below.
                if (lastMove == "done" || cycleLeft == 0 || lastMove == "" || !char.IsDigit(lastMove[0]))
                    noTarget = 1;
                else
                {
                    // Here lastMove holds a remembered target as "row col", the same form printed
                    // as the second line whenever a new target is chosen.
                    var rememberedParts = lastMove.Split(' ');
                    int[] remembered = new int[2];
                    remembered[0] = int.Parse(rememberedParts[0]);
                    remembered[1] = int.Parse(rememberedParts[1]);
                    int[] target = new int[2];
                    // While away from the remembered target, a neighbour worth 2 or more is taken
                    // at once; otherwise the route toward the remembered cell continues.
                    if (!(myi == remembered[0] && myj == remembered[1]))
                    {
                        // The four candidates are up, down, left and right, and only those inside
                        // rows and columns 1..25 count. The first in-range neighbour seeds best,
                        // and later ones replace it only when strictly larger, so ties keep the
                        // earlier direction. If no neighbour is in range, target stays at (0, 0).
                        int[] rows = new[] { myi - 1, myi + 1, myi, myi };
                        int[] cols = new[] { myj, myj, myj - 1, myj + 1 };
                        // -10 marks that no neighbour has been taken yet.
                        int best = -10;
                        for (int i = 0; i < 4; i++)
                        {
                            if (rows[i] > 0 && rows[i] < 26 && (cols[i] > 0 && cols[i] < 26))
                            {

                                if (i == 0)
                                {


                                    best = board[rows[i], cols[i]];

                                    target[0] = rows[i];
                                    target[1] = cols[i];

                                }
                                else
                                {

                                    if (best == -10)
                                    {

                                        best = board[rows[i], cols[i]];
                                        target[0] = rows[i];
                                        target[1] = cols[i];

                                    }
                                    else
                                    {

                                        if (board[rows[i], cols[i]] > best)
                                        {
                                            best = board[rows[i], cols[i]];
                                            target[0] = rows[i];
                                            target[1] = cols[i];


                                        }
                                    }
                                }
                            }
                        }
                        // A fixed threshold of 2 applies while travelling; needed is used only
                        // once the remembered target is reached.
                        if (board[target[0], target[1]] < 2)
                        {
                            noNeighbour = 1;
                        }
                        else
                        {

                            var path = findPath(board, myi, myj, target);
                            var moves = path.Split(' ');
                            Console.WriteLine(moves[0]);
                            // The remembered target is printed back unchanged, so the plan stays
                            // in force after the detour step.
                            Console.WriteLine(lastMove);
                        }

                        if (noNeighbour == 1)
                        {
                            // With no worthwhile neighbour, the move is the next step of the route
                            // toward the remembered cell.
                            target[0] = remembered[0];
                            target[1] = remembered[1];
                            var path = findPath(board, myi, myj, target);
                            var moves = path.Split(' ');
                            Console.WriteLine(moves[0]);
                            Console.WriteLine(lastMove);

                        }


                    }
                    else
                    {

                        // The same neighbour selection as above, now made while standing on the
                        // remembered target.
                        int[] rows = new[] { myi - 1, myi + 1, myi, myi };
                        int[] cols = new[] { myj, myj, myj - 1, myj + 1 };
                        int best = -10;
                        for (int i = 0; i < 4; i++)
                        {
                            if (rows[i] > 0 && rows[i] < 26 && (cols[i] > 0 && cols[i] < 26))
                            {
                                if (i == 0)
                                {
                                    best = board[rows[i], cols[i]];
                                    target[0] = rows[i];
                                    target[1] = cols[i];
                                }
                                else
                                {
                                    if (best == -10)
                                    {
                                        best = board[rows[i], cols[i]];
                                        target[0] = rows[i];
                                        target[1] = cols[i];
                                    }
                                    else
                                    {
                                        if (board[rows[i], cols[i]] > best)
                                        {
                                            best = board[rows[i], cols[i]];
                                            target[0] = rows[i];
                                            target[1] = cols[i];
                                        }
                                    }
                                }
                            }
                        }
                        // On arriving at the target, a neighbour of at least needed ends the plan
                        // with "done"; else a new target is chosen.
                        if (board[target[0], target[1]] < needed)
                        {

                            noNeighbour = 1;
                        }
                        else
                        {


                            var path = findPath(board, myi, myj, target);
                            var moves = path.Split(' ');
                            Console.WriteLine(moves[0]);
                            Console.WriteLine("done");

                        }

                        if (noNeighbour == 1)
                        {
                            // The single (-10, -10) pair gives the searches a non-empty exclusion
                            // list that excludes no interior cell.
                            List<int> excludedRows = new List<int>();
                            List<int> excludedCols = new List<int>();
                            excludedRows.Add(-10);
                            excludedCols.Add(-10);
                            // The search tries value 5 cells within reach first, then any 2, then
                            // any 1; if all give "str", no coin is reachable and "left" and "done"
                            // are printed.
                            var choice = nearestFive(myi, myj, board, excludedRows, excludedCols);
                            if (choice == "str")
                                choice = nearestTwo(myi, myj, board, excludedRows, excludedCols);
                            if (choice == "str")
                                choice = nearestOne(myi, myj, board, excludedRows, excludedCols);
                            if (choice == "str")
                            {
                                Console.WriteLine("left");
                                Console.WriteLine("done");
                                return;
                            }

                            var choiceParts = choice.Split(' ');
                            target[0] = int.Parse(choiceParts[0]);
                            target[1] = int.Parse(choiceParts[1]);

                            var path = findPath(board, myi, myj, target);
                            var moves = path.Split(' ');
                            Console.WriteLine(moves[0]);
                            // The chosen cell is printed as "row col", the form Main parses from
                            // lastMove, so it becomes the remembered target.
                            Console.WriteLine(target[0].ToString() + " " + target[1].ToString());
                        }

                    }


                }

                // With no remembered target, any neighbour worth 1 or more is taken; otherwise the
                // same search for a 5, then a 2, then a 1 runs as in the arrival case.
                if (noTarget == 1)
                {

                    int[] target = new int[2];
                    int[] rows = new[] { myi - 1, myi + 1, myi, myi };
                    int[] cols = new[] { myj, myj, myj - 1, myj + 1 };
                    int best = -10;
                    for (int i = 0; i < 4; i++)
                    {
                        if (rows[i] > 0 && rows[i] < 26 && (cols[i] > 0 && cols[i] < 26))
                        {
                            if (i == 0)
                            {
                                best = board[rows[i], cols[i]];
                                target[0] = rows[i];
                                target[1] = cols[i];
                            }
                            else
                            {
                                if (best == -10)
                                {
                                    best = board[rows[i], cols[i]];
                                    target[0] = rows[i];
                                    target[1] = cols[i];
                                }
                                else
                                {
                                    if (board[rows[i], cols[i]] > best)
                                    {
                                        best = board[rows[i], cols[i]];
                                        target[0] = rows[i];
                                        target[1] = cols[i];
                                    }
                                }
                            }
                        }
                    }
                    if (board[target[0], target[1]] < 1)
                    {
                        noNeighbour = 1;
                    }
                    else
                    {
                        var path = findPath(board, myi, myj, target);
                        var moves = path.Split(' ');
                        Console.WriteLine(moves[0]);
                        Console.WriteLine("done");
                    }


                    if (noNeighbour == 1)
                    {
                        List<int> excludedRows = new List<int>();
                        List<int> excludedCols = new List<int>();
                        excludedRows.Add(-10);
                        excludedCols.Add(-10);
                        var choice = nearestFive(myi, myj, board, excludedRows, excludedCols);

                        if (choice == "str")
                            choice = nearestTwo(myi, myj, board, excludedRows, excludedCols);
                        if (choice == "str")
                            choice = nearestOne(myi, myj, board, excludedRows, excludedCols);
                        if (choice == "str")
                        {
                            Console.WriteLine("left");
                            Console.WriteLine("done");
                            return;
                        }


                        var choiceParts = choice.Split(' ');
                        target[0] = int.Parse(choiceParts[0]);
                        target[1] = int.Parse(choiceParts[1]);



                        var path = findPath(board, myi, myj, target);
                        var moves = path.Split(' ');
                        Console.WriteLine(moves[0]);
                        Console.WriteLine(target[0].ToString() + " " + target[1].ToString());

                    }




                }
            }
            else
            {
                // findTarget gets a budget of 100 - cycleLeft BFS layers, for example 70 when
                // cycleLeft is 30.
                var target = findTarget(board, myi, myj, 100 - cycleLeft);
                if (target[0] == -1)
                    Console.Write("left\n ");
                else
                {
                    var path = findPath(board, myi, myj, target);

                    var move = path.Split(' ')[0];
                    // Prints the first move on one line and the remaining move words on the next,
                    // where Substring skips the first word and its trailing space. For example,
                    // "down right right " prints "down" and then "right right ".
                    Console.Write(move + "\n" + path.Substring(move.Length + 1));
                }
            }
        }
    }
}
