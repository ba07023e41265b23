/*
 * Picks a CPU move on a hexagon board. Play lists every open side in gsB and merges each side with
 * its GetOthersVector counterpart. It scores each candidate with EvalsVectorPoint on one shared
 * cHexagons, restoring gsB from a clone after each score. The scores are sorted from high to low
 * with the class's own Compare, and one of the top-scoring entries is picked at random. Scoring
 * reads both cells a side touches and may follow chains through the two CountHexagons methods.
 */
using System;
using System.Collections.Generic;
using Hexagon_Dots_and_Boxes;
using Hexagon_Dots_and_Boxes.BaseClasses;

namespace ExBot
{
    public class cCpuPlayerT : cPlayer, ICpuPlayer, IComparer<psVector>
    
    {
        public cCpuPlayerT(string tName, int tColor) : base(tName, tColor)
        {
        }

        /// <summary>
        /// Returns null when no side of gsB reads 0. Every candidate is scored on the same
        /// cHexagons, so gsB has to be restored between evaluations.
        /// </summary>
        public sVector Play(hgBoard GameBoard)
        {
            cHexagons hg = new cHexagons(GameBoard);

            List<sVector> playableVectors = GetPlayableVectors(hg, GameBoard);
            List<psVector> svPoints = new List<psVector>(playableVectors.Count);
            svRemoveDuplicates(playableVectors);
            if (playableVectors.Count == 0) return null;
            foreach (sVector v in playableVectors)
            {
                // Scoring writes 1s into gsB, so a clone is reassigned afterwards. Without it,
                // later candidates would be scored on a board that still holds earlier simulated
                // moves.
                int[,,] back = (int[,,])hg.gsB.Clone();
                int points = EvalsVectorPoint(hg, v);
                hg.gsB = back;
                svPoints.Add(new psVector(v, points));
            }
            svPoints.Sort(this);
            int coincidences;
            // Counts the leading entries whose score equals the top one. For example, scores 112,
            // 112, 25 give 2. After deduplication, playableVectors and svPoints hold the same
            // number of entries.
            for (coincidences = 0; playableVectors.Count > coincidences && svPoints[0].p == svPoints[coincidences].p; coincidences++) ;
            Random rn = new Random();
            // The upper bound of Next is exclusive, so the pick falls only among the tied entries.
            coincidences = rn.Next(0, coincidences);
            return svPoints[coincidences].v;
        }

        /// <summary>
        /// Scores a side from both cells it borders, the given cell and its GetOthersVector
        /// counterpart. A cell outside the hexagonal layout counts as 10.
        /// </summary>
        private int EvalsVectorPoint(cHexagons hg, sVector sv0)
        {

            sVector otherVec = cHexagons.GetOthersVector(sv0);
            // Row y allows x from max(0, y-realH+1) up to realW+y-1, or up to realW+realH-2 once
            // y>=realH. With realW=3 and realH=3, row 4 allows x 2..4.
            bool valF = sv0.x >= (sv0.y >= hg.realH ? sv0.y - hg.realH + 1 : 0) && sv0.x < (sv0.y >= hg.realH ? hg.realW + hg.realH - 1 : hg.realW + sv0.y) && sv0.y >= 0 && sv0.y < hg.nH;
            bool valOtherF = otherVec.x >= (otherVec.y >= hg.realH ? otherVec.y - hg.realH + 1 : 0) && otherVec.x < (otherVec.y >= hg.realH ? hg.realW + hg.realH - 1 : hg.realW + otherVec.y) && otherVec.y >= 0 && otherVec.y < hg.nH;
            int n1 = 0, n2 = 0;
            int nHg1 = valF ? hg.nhgV(sv0.x, sv0.y) : -1;
            int nHg2 = valOtherF ? hg.nhgV(otherVec.x, otherVec.y) : -1;
            if (valF && nHg1 == 5)
            {
                n1 += CountHexagonsF6(hg, sv0);
            }
            if (valOtherF && nHg2 == 5)
            {
                n2 += CountHexagonsF6(hg, otherVec);
            }
            // While either cell reads 4, its side is drawn and its n is replaced by the negated F5
            // chain score. Both cells are then read again, and the loop repeats until neither
            // reads 4.
            while (true)
            {
                if (valF && nHg1 == 4)
                {
                    hg.gsB[sv0.y, sv0.x, sv0.l] = 1;
                    n1 = -CountHexagonsF5(hg, sv0);
                    nHg1 = valF ? hg.nhgV(sv0.x, sv0.y) : -1;
                    nHg2 = valOtherF ? hg.nhgV(otherVec.x, otherVec.y) : -1;
                    continue;
                }
                if (valOtherF && nHg2 == 4)
                {
                    hg.gsB[otherVec.y, otherVec.x, otherVec.l] = 1;
                    n2 = -CountHexagonsF5(hg, otherVec);
                    nHg1 = valF ? hg.nhgV(sv0.x, sv0.y) : -1;
                    nHg2 = valOtherF ? hg.nhgV(otherVec.x, otherVec.y) : -1;
                    continue;
                }
                break;
            }
            // A cell reading 0 to 3 adds 10 plus that value. Readings 2 and 3 give 12 + 13 = 25,
            // and an off-board cell with a 3 gives 10 + 13 = 23.
            if (valF && nHg1 < 4 && nHg1 >= 0) n1 += 10 + nHg1;
            if (valOtherF && nHg2 < 4 && nHg2 >= 0) n2 += 10 + nHg2;
            return (valF ? n1 : 10) + (valOtherF ? n2 : 10);
        }

        /// <summary>
        /// Walks a chain while the current cell reads 5. Each step adds 100, draws the side from
        /// GetFEpos and its counterpart, and moves into the counterpart's cell, adding another 100
        /// if that cell is now full. The walk stops when the next cell is outside the nW by nH
        /// rectangle or no longer reads 5.
        /// </summary>
        private int CountHexagonsF6(cHexagons hg, sVector ss)
        {
            int ns = 0;
            int posx = ss.x;
            int posy = ss.y;
            while (posx >= 0 && posy >= 0 && posx < hg.nW && posy < hg.nH && hg.nhgV(posx, posy) == 5)
            {
                ns += 100;

                int fe = hg.GetFEpos(posx, posy);
                sVector svv = new sVector(posx, posy, fe);
                hg.gsB[svv.y, svv.x, svv.l] = 1;
                sVector sv1 = cHexagons.GetOthersVector(svv);
                if (sv1.x >= 0 && sv1.x < hg.nW && sv1.y >= 0 && sv1.y < hg.nH)
                {
                    hg.gsB[sv1.y, sv1.x, sv1.l] = 1;
                    posx = sv1.x;
                    posy = sv1.y;
                    if (hg.ishgFull(posx, posy)) ns += 100;
                }
                else return ns;
            }
            return ns;
        }

        /// <summary>
        /// Does the same walk as CountHexagonsF6, but without the extra 100 for a full cell; the
        /// caller negates the result.
        /// </summary>
        private int CountHexagonsF5(cHexagons hg, sVector ss)
        {
            int ns = 0;
            int posx = ss.x;
            int posy = ss.y;
            while (posx >= 0 && posy >= 0 && posx < hg.nW && posy < hg.nH && hg.nhgV(posx, posy) == 5)
            {
                ns += 100;
                int fe = hg.GetFEpos(posx, posy);
                sVector svv = new sVector(posx, posy, fe);
                hg.gsB[svv.y, svv.x, svv.l] = 1;
                sVector sv1 = cHexagons.GetOthersVector(svv);
                if (sv1.x >= 0 && sv1.x < hg.nW && sv1.y >= 0 && sv1.y < hg.nH)
                {
                    hg.gsB[sv1.y, sv1.x, sv1.l] = 1;
                    posx = sv1.x;
                    posy = sv1.y;
                }
                else return ns;
            }
            return ns;
        }

        /// <summary>
        /// Walks backwards so that RemoveAt does not shift entries not yet visited. An entry is
        /// dropped when the list still holds its counterpart, so only the earlier entry of each
        /// pair survives.
        /// </summary>
        private void svRemoveDuplicates(List<sVector> sv)
        {
            for (int c = sv.Count - 1; c >= 0; c--)
            {
                if (svHaveEqual(sv, sv[c])) sv.RemoveAt(c);
            }
        }

        private bool svHaveEqual(List<sVector> sv, sVector v)
        {

            foreach (sVector n in sv)
            {
                if (svAreEquals(n, v)) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when a equals the counterpart of b, not b itself.
        /// </summary>
        private bool svAreEquals(sVector a, sVector b)
        {
            sVector otherB = cHexagons.GetOthersVector(b);
            if ((a.x == otherB.x && a.y == otherB.y) && a.l == otherB.l) return true;

            return false;
        }

        /// <summary>
        /// Lists every side whose gsB value is 0 in rows 0 to 2h-2, using the same row shape as
        /// EvalsVectorPoint.
        /// </summary>
        private List<sVector> GetPlayableVectors(cHexagons hg, hgBoard gb)
        {

            int w = gb.bWidth;
            int h = gb.bHeight;


            List<sVector> retList = new List<sVector>(gb.notPlayedVectors * 2);

            for (int y = 0; y <= h * 2 - 2; y++)
            {

                for (int x = y < h ? 0 : y - h + 1; x < (y < h ? w + y : w + h - 1); x++)
                {
                    for (int l = 0; l < 6; l++)
                    {
                        if (hg.gsB[y, x, l] == 0) retList.Add(new sVector(x, y, l));
                    }
                }
            }



            return retList;
        }

        private List<psVector> GetsVectorPoints(List<sVector> pV, cHexagons phg, hgBoard gb)
        {

            List<psVector> VectorPoints = new List<psVector>(pV.Count);

            foreach (sVector n in pV)
            {
                sVector ot = cHexagons.GetOthersVector(n);
                // If the counterpart lies off the board, the score is the side's own gsB value
                // plus 10. Otherwise it is the sum of both gsB values.
                int vPoint =
                    ((ot.x < (ot.y >= gb.bHeight ? ot.y - gb.bHeight + 1 : 0)) ||
                    (ot.x >= (ot.y >= gb.bHeight ? gb.bWidth + gb.bHeight - 1 : gb.bWidth + ot.y)) ||
                    (ot.y < 0) ||
                    (ot.y >= phg.nH))
                    ? phg.gsB[n.y, n.x, n.l] + 10 : phg.gsB[n.y, n.x, n.l] + phg.gsB[ot.y, ot.x, ot.l];
                VectorPoints.Add(new psVector(n.x, n.y, n.l, vPoint));
            }


            return VectorPoints;
        }

        /// <summary>
        /// Returns y.p - x.p, so List.Sort orders entries by points from high to low.
        /// </summary>
        public int Compare(psVector x, psVector y)
        {
            return -x.p + y.p;
        }

    }
}
